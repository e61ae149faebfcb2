/*
 * Tracks enabled and locked flags for every CubeCategory plus the selected category. It raises
 * CategoryChanged when flags change and CategorySelected when the selection moves; both are
 * invoked without a null check, so they must be assigned first.
 */
using System;

internal sealed class CubeCategoryToggles
{
	public Action<CubeCategory> CategorySelected;
	public Action<CubeCategory, CategoryState> CategoryChanged;
	/// <summary>
	/// Indexed by (int)category, so the enum values must run from 0 to the member count minus one.
	/// </summary>
	private CategoryState[] _states = new CategoryState[Enum.GetNames(typeof(CubeCategory)).Length];
	public CubeCategory selectedCategory = CubeCategory.Chassis;

	public CubeCategoryToggles()
	{
		for (int i = 0; i < _states.Length; i++)
		{
			_states[i].enabled = true;
			_states[i].locked = false;
		}
	}

	public bool IsEnabled(CubeCategory category)
	{
		return _states[(int)category].enabled;
	}

	public void SetEnabled(CubeCategory category, bool enabled, bool locked)
	{
		if (enabled != _states[(int)category].enabled || locked != _states[(int)category].locked)
		{
			_states[(int)category].enabled = enabled;
			_states[(int)category].locked = locked;
			Utility.Console.Log(StringTable2.GetString(302652668) + category.ToString() + StringTable2.GetString(302652565) + (enabled ? StringTable2.GetString(302652570) : StringTable2.GetString(302652586)));
			CategoryChanged(category, new CategoryState(enabled, locked));
		}
		// Runs even if the flags were unchanged. For example, disabling selected category 1 while
		// 0 is enabled selects 0; if no category is enabled, the selection stays.
		if (!enabled && selectedCategory == category)
		{
			for (int i = 0; i < _states.Length; i++)
			{
				if (_states[i].enabled)
				{
					selectedCategory = (CubeCategory)i;
					CategorySelected((CubeCategory)i);
					return;
				}
			}
		}
	}

	public bool TrySelect(CubeCategory category)
	{
		if (_states[(int)category].enabled)
		{
			selectedCategory = category;
			CategorySelected(category);
			return true;
		}
		return false;
	}

	internal struct CategoryState
	{
		public bool enabled;
		public bool locked;

		public CategoryState(bool enabled, bool locked)
		{
			this.enabled = enabled;
			this.locked = locked;
		}
	}
}

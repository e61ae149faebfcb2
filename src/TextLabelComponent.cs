/*
 * Shows either the data source's string at the data key or a string sent with SetData, and updates
 * when that key changes.
 */
using Robocraft.GUI;

internal sealed class TextLabelComponent : GenericComponentBase
{
	private GenericTextLabelComponentView _view;
	private int _dataKey;

	public override IGenericComponentView GetView()
	{
		return _view;
	}

	public override void HandleMessage(GenericComponentMessage message)
	{
		switch (message.Message)
		{
			case MessageType.RefreshData:
				// Nothing changes without a data source; an empty source clears the label.
				if (GetDataSource() != null)
				{
					if (GetDataSource().GetCount() != 0)
					{
						SetText(GetDataSource().GetItem<string>(_dataKey));
					}
					else
					{
						SetText(string.Empty);
					}
				}
				break;
			case MessageType.SetData:
				SetText(message.Data.UnpackData<string>());
				break;
		}
		base.HandleMessage(message);
	}

	private void SetText(string text)
	{
		_view.SetTextLabel(text);
	}

	public void SetDataKey(int dataKey)
	{
		_dataKey = dataKey;
	}

	public override void SetView(IGenericComponentView view)
	{
		// A view of another type is stored as null, and the next SetText throws.
		_view = view as GenericTextLabelComponentView;
	}

	protected override void OnDataChanged(int dataKey)
	{
		if (dataKey == _dataKey)
		{
			SetText(GetDataSource().GetItem<string>(_dataKey));
		}
	}

	protected override void OnRefresh()
	{
		OnDataChanged(_dataKey);
	}
}

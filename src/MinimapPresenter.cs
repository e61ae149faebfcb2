/*
 * Holds minimap state that callers set into plain fields and dictionaries. Of all these setters,
 * only a zoom change reaches anyone else, through the zoom delegate that SetZoom and
 * RefreshMinimap invoke. SetView must be called before ShowMinimap or HideMinimap, which
 * dereference the view. Every keyed setter overwrites any earlier entry for the same key, so
 * repeated calls keep the last value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps what the minimap shows: its zoom, the map and its bounds, the markers by index and the
/// positions marked visible or not.
/// </summary>
internal sealed class MinimapPresenter : IMinimapPresenter
{
	internal readonly Dictionary<int, Vector3> markerPositions = new Dictionary<int, Vector3>();
	/// <summary>
	/// Keyed by the exact Vector3 value, so a position matches an entry only when all three
	/// components are equal.
	/// </summary>
	internal readonly Dictionary<Vector3, bool> visiblePositions = new Dictionary<Vector3, bool>();
	private readonly Dictionary<int, bool> _markersShown = new Dictionary<int, bool>();
	private readonly Dictionary<int, int> _markerIndices = new Dictionary<int, int>();
	private readonly Dictionary<int, bool> _iconStates = new Dictionary<int, bool>();
	/// <summary>
	/// Starts with a no-op handler that no caller can remove, so invoking it never finds it null,
	/// even after every listener has been removed.
	/// </summary>
	private Action<float> _onZoom = delegate { };
	private MinimapView _view;
	private Simulation.SimulationCamera _camera;
	private Texture _mapTexture;
	private Vector3 _min;
	private Vector3 _max;
	private Vector3 _center;
	/// <summary>
	/// Starts at 1, so calling RefreshMinimap before any SetZoom sends listeners a zoom of 1.
	/// </summary>
	private float _zoom = 1f;
	private bool _interactable;

	public void AddZoomListener(Action<float> listener)
	{
		_onZoom += listener;
	}

	public void RemoveZoomListener(Action<float> listener)
	{
		_onZoom -= listener;
	}

	public void SetView(MinimapView view)
	{
		_view = view;
	}

	public void ShowMinimap()
	{
		_view.gameObject.SetActive(true);
	}

	public void HideMinimap()
	{
		_view.gameObject.SetActive(false);
	}

	public void SetZoom(float zoom)
	{
		_zoom = zoom;
		_onZoom(zoom);
	}

	public void SetMarkerVisible(int markerIndex, bool visible)
	{
		_markersShown[markerIndex] = visible;
	}

	public void SetMarkerIndex(int markerIndex, int index)
	{
		_markerIndices[markerIndex] = index;
	}

	public void SetBounds(Vector3 min, Vector3 max)
	{
		_min = min;
		_max = max;
	}

	public void SetMapTexture(Texture texture)
	{
		_mapTexture = texture;
	}

	public void SetIconState(bool state, int index)
	{
		_iconStates[index] = state;
	}

	public bool IsMarkerShown(int markerIndex)
	{
		bool shown;
		// A marker never set through SetMarkerVisible counts as hidden; for example, index 5 with
		// no entry returns false.
		return _markersShown.TryGetValue(markerIndex, out shown) && shown;
	}

	public void SetCamera(Simulation.SimulationCamera camera)
	{
		_camera = camera;
	}

	public void MoveMarker(Vector3 position, int markerIndex)
	{
		markerPositions[markerIndex] = position;
	}

	public void SetPositionVisible(Vector3 position, bool visible)
	{
		visiblePositions[position] = visible;
	}

	public void SetMapCenter(Vector3 center)
	{
		_center = center;
	}

	public void SetInteractable(bool interactable)
	{
		_interactable = interactable;
	}

	/// <summary>
	/// Tells the zoom listeners the zoom again, so they redraw.
	/// </summary>
	public void RefreshMinimap()
	{
		// Sends the stored zoom again without changing it.
		_onZoom(_zoom);
	}
}

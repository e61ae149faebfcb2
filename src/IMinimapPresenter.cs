/*
 * Minimap presenter contract: callers attach a MinimapView and camera, show or hide the map, and
 * drive zoom, bounds, texture, center, markers and icons.
 */
using System;
using UnityEngine;

internal interface IMinimapPresenter
{
	void AddZoomListener(Action<float> listener);
	void RemoveZoomListener(Action<float> listener);
	void SetView(MinimapView view);
	void ShowMinimap();
	void HideMinimap();
	void SetZoom(float zoom);
	/// <summary>
	/// Marker methods take an int markerIndex; SetMarkerIndex also takes a second int index.
	/// </summary>
	void SetMarkerVisible(int markerIndex, bool visible);
	void SetMarkerIndex(int markerIndex, int index);
	void SetBounds(Vector3 min, Vector3 max);
	void SetMapTexture(Texture texture);
	void SetIconState(bool state, int index);
	bool IsMarkerShown(int markerIndex);
	void SetCamera(Simulation.SimulationCamera camera);
	void MoveMarker(Vector3 position, int markerIndex);
	void SetPositionVisible(Vector3 position, bool visible);
	void SetMapCenter(Vector3 center);
	void SetInteractable(bool interactable);
	void RefreshMinimap();
}

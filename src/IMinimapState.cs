/*
 * Component state for the minimap: zoom and ping flags, size and timing floats, cursor textures
 * and a pixel offset; besides ToggleMinimap, its only Set methods cover ping context and can-ping.
 */
using Svelto.ES.Legacy;
using UnityEngine;

internal interface IMinimapState : IComponent
{
	bool GetIsMinimapZoomed();
	bool GetIsPingContextActive();
	float GetZoomedMapFactor();
	float GetCloseTime();
	float GetScaledHalfMapSize();
	float GetUnscaledHalfMapSize();
	bool GetCanPing();
	string GetPingIndicatorNameOfType(Simulation.PingType pingType);
	Vector2 GetPixelOffset();
	Texture2D GetDefaultMouseCursor();
	Texture2D GetPingMouseCursor();
	void SetIsPingContextActive(bool active);
	void SetCanPing(bool canPing);
	void ToggleMinimap();
}

using UnityEngine;

namespace Simulation.BattleArena.CapturePoint
{
	/// <summary>
	/// A capture point's entity data: its visual, object, capture radius and state.
	/// </summary>
	internal sealed class CapturePointSetup
	{
		private int _visualIndex;
		private GameObject _gameObject;
		private float _captureRadius;
		private CaptureState _state;

		public void SetVisualIndex(int index)
		{
			_visualIndex = index;
		}

		public void SetGameObject(GameObject capturePoint)
		{
			_gameObject = capturePoint;
		}

		public void SetCaptureRadius(float radius)
		{
			_captureRadius = radius;
		}

		public void SetInitialState(CaptureState initialState)
		{
			_state = initialState;
		}
	}
}

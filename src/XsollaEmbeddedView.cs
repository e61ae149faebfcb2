using System;
using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// The store's window around the embedded browser, with its close button.
	/// </summary>
	internal sealed class XsollaEmbeddedView : MonoBehaviour
	{
		public event Action CloseButtonClicked = delegate { };

		public bool opaque { get; private set; }

		public void SetBackgroundTransparent()
		{
			opaque = false;
		}

		public void SetBackgroundOpaque()
		{
			opaque = true;
		}

		/// <summary>
		/// The close button.
		/// </summary>
		public void OnCloseClicked()
		{
			CloseButtonClicked();
		}
	}
}

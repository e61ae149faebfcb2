using UnityEngine;

namespace Mothership.GUI.Party
{
	/// <summary>
	/// The party screen's root, to which its dialogs send their requests.
	/// </summary>
	internal sealed class PartyGUIView : MonoBehaviour
	{
	}
}

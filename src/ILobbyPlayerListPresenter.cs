/*
 * Presenter that callers give LobbyPlayerListView instances to add and remove.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

internal interface ILobbyPlayerListPresenter
{
	void AddView(LobbyPlayerListView view);
	void RemoveView(LobbyPlayerListView view);
	/// <summary>
	/// Takes two string-keyed maps of Texture2D callbacks, for avatars and clan avatars, plus the
	/// target view.
	/// </summary>
	void RefreshAvatars(Dictionary<string, Action<Texture2D>> avatarCallbacks, Dictionary<string, Action<Texture2D>> clanAvatarCallbacks, LobbyPlayerListView view);
}

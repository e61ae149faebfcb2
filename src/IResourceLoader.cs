/*
 * Loads assets by Type, optionally tied to an owner GameObject, and prefabs by name under a parent
 * GameObject.
 */
using System;
using UnityEngine;

internal interface IResourceLoader
{
	LoadedAsset LoadAsset(Type assetType);
	AssetInstance LoadAssetForObject(Type assetType, GameObject owner);
	GameObject LoadPrefab(string prefabName, GameObject parent);
	GameObject LoadPrefabInstance(string prefabName, GameObject parent);
}

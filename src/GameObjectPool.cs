using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pools of objects kept for reuse, by pool id or name: an object goes back to its pool when it is
/// disabled, and a pool makes a new one only when it has none left.
/// </summary>
internal sealed class GameObjectPool
{
	private readonly Dictionary<object, Stack<GameObject>> _pools = new Dictionary<object, Stack<GameObject>>();

	public void Preallocate(int poolId, int count, Func<GameObject> factory)
	{
		Preallocate((object)poolId, count, factory);
	}

	public void Preallocate(string poolName, int count, Func<GameObject> factory)
	{
		Preallocate((object)poolName, count, factory);
	}

	public GameObject Use(int poolId, Func<GameObject> factory)
	{
		return Use((object)poolId, factory);
	}

	public GameObject Use(string poolName, Func<GameObject> factory)
	{
		return Use((object)poolName, factory);
	}

	/// <summary>
	/// A new object to play sounds on.
	/// </summary>
	public GameObject AddRecycleOnDisableForAudio()
	{
		return AddRecycleOnDisable(new GameObject("AudioObject"));
	}

	/// <summary>
	/// A new copy of the prefab.
	/// </summary>
	public GameObject AddRecycleOnDisableForGameObject(GameObject prefab, bool arg1, bool arg2)
	{
		return AddRecycleOnDisable(UnityEngine.Object.Instantiate(prefab));
	}

	private GameObject AddRecycleOnDisable(GameObject pooled)
	{
		pooled.AddComponent<RecycleOnDisable>().pool = this;
		return pooled;
	}

	private void Preallocate(object pool, int count, Func<GameObject> factory)
	{
		for (int i = 0; i < count; i++)
		{
			Create(pool, factory).SetActive(false);
		}
	}

	private GameObject Use(object pool, Func<GameObject> factory)
	{
		Stack<GameObject> pooled;
		if (_pools.TryGetValue(pool, out pooled) && pooled.Count > 0)
		{
			return pooled.Pop();
		}
		return Create(pool, factory);
	}

	private GameObject Create(object pool, Func<GameObject> factory)
	{
		GameObject created = factory();
		created.GetComponent<RecycleOnDisable>().key = pool;
		return created;
	}

	private void Recycle(object pool, GameObject pooled)
	{
		Stack<GameObject> objects;
		if (!_pools.TryGetValue(pool, out objects))
		{
			objects = new Stack<GameObject>();
			_pools[pool] = objects;
		}
		objects.Push(pooled);
	}

	private sealed class RecycleOnDisable : MonoBehaviour
	{
		public GameObjectPool pool;
		public object key;

		private void OnDisable()
		{
			pool.Recycle(key, gameObject);
		}
	}
}

// Stand-in for the object pool package (a small replacement written from its callers): copies of a
// prefab wait, inactive, in that prefab's pool until they are spawned again.
using System.Collections.Generic;
using UnityEngine;

public static class ObjectPool
{
	static readonly Dictionary<Component, List<Component>> pools = new Dictionary<Component, List<Component>>();
	static readonly Dictionary<Component, Component> spawned = new Dictionary<Component, Component>();

	public static void CreatePool<T>(T prefab) where T : Component
	{
		if (!pools.ContainsKey(prefab)) pools[prefab] = new List<Component>();
	}

	/// <summary>Reuses a waiting copy when there is one, else makes one; places and activates it.</summary>
	public static T Spawn<T>(T prefab, Vector3 position, Quaternion rotation) where T : Component
	{
		List<Component> pool;
		T obj = null;
		if (pools.TryGetValue(prefab, out pool))
		{
			pool.RemoveAll(c => c == null);
			if (pool.Count > 0)
			{
				obj = (T)pool[pool.Count - 1];
				pool.RemoveAt(pool.Count - 1);
			}
		}
		if (obj == null) obj = (T)Object.Instantiate(prefab);
		if (pool != null) spawned[obj] = prefab;
		obj.transform.position = position;
		obj.gameObject.SetActive(true);
		return obj;
	}

	/// <summary>Deactivates a spawned copy and puts it back in its pool; one from no pool is destroyed.</summary>
	public static void Recycle<T>(T obj) where T : Component
	{
		Component prefab;
		if (spawned.TryGetValue(obj, out prefab) && pools.ContainsKey(prefab))
		{
			spawned.Remove(obj);
			obj.gameObject.SetActive(false);
			pools[prefab].Add(obj);
		}
		else Object.Destroy(obj.gameObject);
	}

	/// <summary>How many copies wait in the prefab's pool.</summary>
	public static int Count<T>(T prefab) where T : Component
	{
		List<Component> pool;
		return pools.TryGetValue(prefab, out pool) ? pool.Count : 0;
	}
}

using UnityEngine;

// This class extends UnityEngine.Component and places hooks into the class to make it
// work with the object pool without wrappers
public static class ObjectPoolExtensions
{
	/// <summary>
	/// Creates a pool of T objects given a prefab
	/// </summary>
	/// <param name="prefab"> Prefab to instein </param>
	public static void CreatePool<T>(this T prefab) where T : Component 
	{
		// Every member only forwards to ObjectPool, so the pooling rules live there.
		ObjectPool.CreatePool<T>(prefab);
	}

	/// <summary>
	/// Returns an instance of the prefab with the given position and quaternion
	/// </summary>
	/// <param name="prefab">The prefab to clone</param>
	/// <param name="position">Spawn position</param>
	/// <param name="rotation">Spawn rotation</param>
	/// <returns> A monobehaviour of the cloned object </returns>
	public static T Spawn<T>(this T prefab, Vector3 position, Quaternion rotation) where T : Component 
	{
		// Uses the given position and rotation for the spawned instance.
		return ObjectPool.Spawn<T>(prefab, position, rotation);
	}
	
	/// <summary>
	/// Returns an instance of the prefab with the given position and the default quaternion
	/// </summary>
	/// <param name="prefab">The prefab to clone</param>
	/// <param name="position">Spawn position</param>
	/// <returns> A monobehaviour of the cloned object </returns>
	public static T Spawn<T>(this T prefab, Vector3 position) where T : Component  
	{
		// The rotation defaults to Quaternion.identity.
		return ObjectPool.Spawn<T>(prefab, position, Quaternion.identity);
	}
	
	/// <summary>
	/// Returns an instance of the prefab with the default position and quaternion
	/// </summary>
	/// <param name="prefab"></param>
	/// <returns> A monobehaviour of the cloned object </returns>
	public static T Spawn<T>(this T prefab) where T : Component  
	{
		// Spawns at the world origin with identity rotation.
		return ObjectPool.Spawn<T>(prefab, Vector3.zero, Quaternion.identity);
	}
	
	/// <summary>
	/// Returns the object/component back to the current pool
	/// </summary>
	/// <typeparam name="T"></typeparam>
	/// <param name="obj"></param>
	public static void Recycle<T>(this T obj) where T : Component
	{
		// Hands obj back to ObjectPool instead of destroying it.
		ObjectPool.Recycle<T>(obj);
	}

	/// <summary>
	/// Gets the number of available instances for a given prefab
	/// </summary>
	/// <param name="prefab"></param>
	public static int Count<T>(T prefab) where T : Component
	{
		// Unlike the other members, Count takes no this parameter. It is called as
		// ObjectPoolExtensions.Count(prefab), not prefab.Count().
		return ObjectPool.Count<T>(prefab);
	}
}

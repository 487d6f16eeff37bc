/*
 * Destroys its own GameObject as soon as Awake runs, so any object carrying it does not stay in
 * the scene.
 */
using UnityEngine;

public class NcDontActive : NcEffectBehaviour
{
	//----------------------------------------------------
	public NcDontActive()
	{
	}

	//----------------------------------------------------
	void Awake()
	{
		Destroy( gameObject );
	}
	
	//----------------------------------------------------
	void OnEnable()
	{
	}
}

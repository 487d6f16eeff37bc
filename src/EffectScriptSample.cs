/*
 * An NcEffectBehaviour subclass whose constructor and Awake, Start, Update, FixedUpdate,
 * LateUpdate and OnDrawGizmos all have empty bodies, so it adds no behaviour of its own to the
 * base class.
 */
using UnityEngine;

public class EffectScriptSample : NcEffectBehaviour
{
	//----------------------------------------------------
	public EffectScriptSample()
	{
	}

	//----------------------------------------------------
	void Awake()
	{
	}

	//----------------------------------------------------
	void Start()
	{
	}

	//----------------------------------------------------
	void Update()
	{
	}
	
	//----------------------------------------------------
	void FixedUpdate()
	{
	}
	
	//----------------------------------------------------
	public void LateUpdate()
	{	
	}
	
	//----------------------------------------------------
	void OnDrawGizmos()
	{
	}
}

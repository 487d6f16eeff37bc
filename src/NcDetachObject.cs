/*
 * Links a separate effect object to the object this component sits on. Runtime speed changes and
 * recursive activation applied to this component are passed on to m_LinkGameObject through
 * NsEffectManager. Create adds the component to parentObj and records the link.
 */
using UnityEngine;

public class NcDetachObject : NcEffectBehaviour
{
	public GameObject		m_LinkGameObject;
	
	//----------------------------------------------------
	public static NcDetachObject Create( GameObject parentObj, GameObject linkObject )
	{
		NcDetachObject uniComp = parentObj.AddComponent<NcDetachObject>();
		uniComp.m_LinkGameObject = linkObject;
		return uniComp;
	}
	
	//----------------------------------------------------
	public override void OnUpdateEffectSpeed( float fSpeedRate, bool bRuntime )
	{
		if( bRuntime )
		{
			NsEffectManager.AdjustSpeedRuntime( m_LinkGameObject, fSpeedRate );
		}
	}		
	
	//----------------------------------------------------
	public override void OnSetActiveRecursively( bool bActive )
	{
		if( m_LinkGameObject != null )
		{
			NsEffectManager.SetActiveRecursively( m_LinkGameObject, bActive );
		}
	}	
}

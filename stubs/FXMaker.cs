// Stand-in for the FXMaker effects package (a small replacement written from its callers): effect
// behaviours and the manager calls that pass speed and activation down a hierarchy.
using UnityEngine;

public class NcEffectBehaviour : MonoBehaviour
{
	public virtual void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime) { }

	public virtual void OnSetActiveRecursively(bool bActive) { }
}

public static class NsEffectManager
{
	/// <summary>Calls OnUpdateEffectSpeed(rate, true) on every effect behaviour under root.</summary>
	public static void AdjustSpeedRuntime(GameObject root, float fSpeedRate)
	{
		if (root == null) return;
		foreach (GameObject go in root.Subtree())
			foreach (Component c in go.components.ToArray())
				if (c is NcEffectBehaviour) ((NcEffectBehaviour)c).OnUpdateEffectSpeed(fSpeedRate, true);
	}

	/// <summary>Calls OnSetActiveRecursively on every effect behaviour under root, then sets root's state.</summary>
	public static void SetActiveRecursively(GameObject root, bool bActive)
	{
		foreach (GameObject go in root.Subtree())
			foreach (Component c in go.components.ToArray())
				if (c is NcEffectBehaviour) ((NcEffectBehaviour)c).OnSetActiveRecursively(bActive);
		root.SetActive(bActive);
	}
}

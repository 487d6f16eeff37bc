/*
 * Plays a squash-and-recover scale wobble on its own object when Shock is called, built from timed
 * iTween scale steps.
 */
using UnityEngine;
using System.Collections;

public class Dount : MonoBehaviour
{

	void Start ()
	{
	
	}
	
	public void Shock ()
	{
		StartCoroutine ("shock");
	}

	/// <summary>
	/// Alternates 0.1 s tweens between squashed and full scale, squashing less toward the end
	/// (0.85×0.8 twice, then 0.9, then 0.95), so the wobble lasts about 0.7 s and ends at (1,1,1)
	/// with z kept at 1.
	/// </summary>
	IEnumerator shock ()
	{
		iTween.ScaleTo (gameObject,new Vector3(0.85f,0.8f,1),0.1f);
		yield return new WaitForSeconds (0.1f);
		iTween.ScaleTo (gameObject,new Vector3(1,1,1),0.1f);
		yield return new WaitForSeconds (0.1f);
		iTween.ScaleTo (gameObject,new Vector3(0.85f,0.8f,1),0.1f);
		yield return new WaitForSeconds (0.1f);
		iTween.ScaleTo (gameObject,new Vector3(1,1,1),0.1f);
		yield return new WaitForSeconds (0.1f);
		iTween.ScaleTo (gameObject,new Vector3(0.9f,0.9f,1),0.1f);
		yield return new WaitForSeconds (0.1f);
		iTween.ScaleTo (gameObject,new Vector3(1,1,1),0.1f);
		yield return new WaitForSeconds (0.1f);
		iTween.ScaleTo (gameObject,new Vector3(0.95f,0.95f,1),0.1f);
		yield return new WaitForSeconds (0.1f);
		iTween.ScaleTo (gameObject,new Vector3(1,1,1),0.1f);
	}
	
	
	void Update ()
	{
		
	}
}

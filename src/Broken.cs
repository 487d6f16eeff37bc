using UnityEngine;
using System.Collections;

public class Broken : MonoBehaviour {
	public int conllidTime;
	// Use this for initialization
	void Start () {
		conllidTime = 0;
	}
	/// <summary>
	/// Plays the break animation, then removes the block after 0.2 seconds.
	/// </summary>
	public void Boom(){
		StartCoroutine("boom");
	}
	IEnumerator boom(){
		GetComponent<tk2dSpriteAnimator>().Play("broken");
		yield return new WaitForSeconds(0.2f);
		Destroy(gameObject);
	}
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * Loops a hand hint animation forever: the hand sprite appears, slides from its start position
 * while tip1 and then tip2 show, fades to half and then zero alpha, and snaps back. helpType picks
 * the path: lv1 moves 1 unit down over 3 s, lv2 moves 1.5 units right over 2 s.
 */
using UnityEngine;
using System.Collections;

public enum HELP
{
	lv1,
	lv2,
}

public class Handhelp : MonoBehaviour
{
	public HELP helpType;
	public GameObject tip1;
	public GameObject tip2;
	Vector3 handPostion;
	
	void Start ()
	{
		handPostion=transform.position;
		helpTween ();
	}

	void helpTween ()
	{
		if (helpType == HELP.lv1)
		{
			StartCoroutine("handlv1");
		}
		if(helpType==HELP.lv2)
		{
			StartCoroutine("handlv2");
			
		}		
	}

	/// <summary>
	/// One loop takes 0.5 + 1.5 + 0.1 + 0.1 = 2.2 s, and the position reset at 2.1 s comes after
	/// the 2 s move tween has ended.
	/// </summary>
	IEnumerator handlv2 ()
	{
		while (true)
		{
			GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			tip1.SetActive (true);
			iTween.MoveTo (gameObject,new Vector3(handPostion.x+1.5f,handPostion.y,handPostion.z),2);
			yield return new WaitForSeconds (0.5f);
			tip1.SetActive (false);
			tip2.SetActive (true);
			yield return new WaitForSeconds (1.5f);
			tip2.SetActive (false);
			GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.5f);
			yield return new WaitForSeconds (0.1f);
			GetComponent<tk2dSprite> ().color = new Color (1, 1, 1,0);
			transform.position=handPostion;
			yield return new WaitForSeconds (0.1f);
			
		}
	}
	/// <summary>
	/// Same cycle with longer waits: 0.8 + 2.2 + 0.1 + 0.1 = 3.2 s, with the reset at 3.1 s
	/// following the 3 s move.
	/// </summary>
	IEnumerator handlv1 ()
	{
		while (true)
		{
			GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			tip1.SetActive (true);
			iTween.MoveTo (gameObject,new Vector3(handPostion.x,handPostion.y-1,handPostion.z),3);
			yield return new WaitForSeconds (0.8f);
			tip1.SetActive (false);
			tip2.SetActive (true);
			yield return new WaitForSeconds (2.2f);
			tip2.SetActive (false);
			GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.5f);
			yield return new WaitForSeconds (0.1f);
			GetComponent<tk2dSprite> ().color = new Color (1, 1, 1,0);
			transform.position=handPostion;
			yield return new WaitForSeconds (0.1f);
		}
	}
	
	void Update ()
	{
		
	}
}

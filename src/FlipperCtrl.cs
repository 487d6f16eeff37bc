/*
 * Swings a flipper about its z axis when the mouse button is pressed during the play or inpaopao
 * state, and eases it back on release. A press sets shot and starts Shot, which picks the left or
 * right frame-by-frame swing from Dir and clears shot after 0.25 s. Release stops the swing and
 * tweens back to the rest angle captured in Start.
 */
using UnityEngine;
using System.Collections;

public enum DIR
{
	up,
	down,
	left,
	right,
}

public class FlipperCtrl : MonoBehaviour
{
	public DIR Dir;
	public DIR shotDir;
	public bool shot; 
	/// <summary>
	/// Rest angles, read once in Start; every swing offset and the return tween are relative to
	/// them.
	/// </summary>
	Vector3 rotation;

	void Start ()
	{
		shot = false;
		rotation=transform.eulerAngles;
	}
	
	//左射击
	IEnumerator leftShot(){
		yield return new WaitForEndOfFrame();
		transform.eulerAngles=rotation+new Vector3(0,0,10);
		yield return new WaitForEndOfFrame();
		transform.eulerAngles=rotation+new Vector3(0,0,20);
		yield return new WaitForEndOfFrame();
		transform.eulerAngles=rotation+new Vector3(0,0,30);
		yield return new WaitForEndOfFrame();
		transform.eulerAngles=rotation+new Vector3(0,0,40);
		yield return new WaitForEndOfFrame();
		transform.eulerAngles=rotation+new Vector3(0,0,45);
	}
	
	//右射击
	IEnumerator rightShot(){
		yield return new WaitForEndOfFrame();
		transform.eulerAngles=rotation+new Vector3(0,0,-10);
		yield return new WaitForEndOfFrame();
		transform.eulerAngles=rotation+new Vector3(0,0,-20);
		yield return new WaitForEndOfFrame();
		transform.eulerAngles=rotation+new Vector3(0,0,-30);
		yield return new WaitForEndOfFrame();
		transform.eulerAngles=rotation+new Vector3(0,0,-40);
		yield return new WaitForEndOfFrame();
		transform.eulerAngles = rotation + new Vector3(0, 0, - 45);
	}
	
	/// <summary>
	/// For Dir up or down no swing starts, but shot is still held for 0.25 s.
	/// </summary>
	IEnumerator Shot()
	{
		if (Dir == DIR.left)
		{
			StartCoroutine("leftShot");
		}
		else if (Dir == DIR.right)
		{
			StartCoroutine("rightShot");
		}
		yield return new WaitForSeconds(0.25f);
		shot = false;
	}

	void Update ()
	{
		if (BallCtrl.state == STATE.play || BallCtrl.state == STATE.inpaopao)
		{
			// shot stops a second press from restarting the swing until Shot resets it.
			if (!shot && Input.GetMouseButtonDown(0))
			{
				shot = true;
				StartCoroutine("Shot");	
			}
			if (Input.GetMouseButtonUp(0))
			{
				GameObject helpTip=GameObject.Find ("helpTip");
				if(helpTip!=null){
					Destroy(helpTip);
				}
				StopCoroutine("leftShot");
				StopCoroutine("rightShot");
				iTween.RotateTo(transform.gameObject,rotation,0.25f);				
			}
		}
		
		// A freezes time and S resumes it, in any game state.
		if (Input.GetKey(KeyCode.A))
		{   
			Time.timeScale = 0;
		}
		if (Input.GetKey(KeyCode.S))
		{   
			Time.timeScale = 1;
		}
	}
}

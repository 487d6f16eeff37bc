/*
 * Handles a bubble attached to a ball: clicking it, or touching trigger colliders tagged null or
 * ufoMain, destroys the bubble and sets BallCtrl.state to play. A click stops the parent's
 * Rigidbody2D. Touching a collider tagged null on entry, or either tag while staying, sends the
 * parent upward at (0, 2), while entering ufoMain only destroys the bubble.
 */
using UnityEngine;

public class Paopao : MonoBehaviour
{
	public bool move;
	void Start ()
	{
 	 	move=false;
		GameEventManager.GameOver += GameOver;
	}

	void OnDestroy ()
	{
		GameEventManager.GameOver -= GameOver;
	}

	void GameOver ()
	{

	}

	void OnMouseDown()
	{
	    gameObject.transform.parent.gameObject.rigidbody2D.velocity=Vector2.zero;
		BallCtrl.state=STATE.play;
		Destroy(gameObject);
	}
	//转换泡泡为球


	void OnTriggerEnter2D (Collider2D other)
	{
		
		if (other.tag == "ufoMain")
		{
			print("ufo1");
			//ufo发射转换碰撞模式 转换
			Destroy(gameObject);
		}
		if (other.tag == "null")
		{
			print("ufo2");
			//ufo发射中碰撞泡泡 转换
			gameObject.transform.parent.gameObject.rigidbody2D.velocity=new Vector2(0,2);
			BallCtrl.state=STATE.play;
			Destroy(gameObject);
		}
	}
	
	void OnTriggerStay2D (Collider2D other)
	{
		
		if (other.tag == "null")
		{
			print("ufo2");
			//ufo发射中碰撞泡泡 转换
			gameObject.transform.parent.gameObject.rigidbody2D.velocity=new Vector2(0,2);
			BallCtrl.state=STATE.play;
			Destroy(gameObject);
		}
		if (other.tag == "ufoMain")
		{
			print("ufo1");
			//ufo发射转换碰撞模式 转换
			gameObject.transform.parent.gameObject.rigidbody2D.velocity=new Vector2(0,2);
			BallCtrl.state=STATE.play;
			Destroy(gameObject);
		}
	}

	void Update ()
	{
		if (move)
		{
			
		}	
	}
}

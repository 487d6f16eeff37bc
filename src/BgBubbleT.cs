/*
 * Floats a background bubble upward in a random direction and recycles it once it passes yMax.
 * Start and the reset branch of Update both draw an angle of 60 to 120 degrees, a scale of 0.4 to
 * 0.8 and an x within plus or minus xLength, then build MoveDirection from them. Only the reset
 * moves the bubble to that x at startPos.y.
 */
using UnityEngine;

public class BgBubbleT : MonoBehaviour {
	
	private float pingmuindex;

	private float Size;

	private float Angle;

	private float xPos;

	private Vector3 MoveDirection;

	public Vector3 startPos;

	public float xLength;			//最大范围

	public float yMax;

	public float MoveSpeed;			//泡泡发射的速度（矢量长度）

	// Use this for initialization
	void Start () {
		startPos = transform.position;
		Angle = Random.Range (60f, 120f);
		Size = Random.Range (0.4f, 0.8f);
		transform.localScale = new Vector3 (Size, Size, 1);
		// Speed scales with size, so Size 0.5 at 90° gives Vy = 0.5 * MoveSpeed and Vx = 0.
		float Vy = MoveSpeed * Mathf.Sin (Mathf.Deg2Rad * Angle) * Size; 
		float Vx = MoveSpeed * Mathf.Cos (Mathf.Deg2Rad * Angle) * Size;
		//x范围。
		xPos = Random.Range (-xLength,xLength);
		if (Vy < 0)
			Vy = -Vy;
		// Vx takes the sign of xPos, so bubbles drift outward: Angle 120 gives a negative Vx,
		// which is flipped positive when xPos is 1.
		if (Vx * xPos< 0)
			Vx = -Vx;
		MoveDirection = new Vector3 (Vx, Vy, 0);
		transform.localScale = new Vector3 (Size, Size, 1);
		
	}

	void OnDisable(){
		StopAllCoroutines ();
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.position.y > yMax) {
			xPos = Random.Range (-xLength, xLength);
			transform.position = new Vector3(xPos,startPos.y,startPos.z);
			Angle = Random.Range (60f, 120f);
			Size = Random.Range (0.4f, 0.8f);
			transform.localScale = new Vector3 (Size, Size, 1);
			float Vy = MoveSpeed * Mathf.Sin (Mathf.Deg2Rad * Angle) * Size; 
			float Vx = MoveSpeed * Mathf.Cos (Mathf.Deg2Rad * Angle) * Size;
			if (Vy < 0)
				Vy = -Vy;
			if (Vx * xPos< 0)
				Vx = -Vx;
			MoveDirection = new Vector3 (Vx, Vy, 0);
			transform.localScale = new Vector3 (Size, Size, 1);
		} else {
			transform.Translate (MoveDirection * Time.deltaTime);
		}

	}
}

/*
 * While move is true, slides 0.05 units per frame along dir, so its speed depends on frame rate;
 * triggers tagged left or right turn it right or left.
 */
using UnityEngine;

public class UfoMain : MonoBehaviour
{

		public bool move;
		public Vector3 dir=Vector3.left; 
		void Start ()
		{
	 	 move=false;
		}
	
		void OnTriggerEnter2D (Collider2D other)
		{
	
				if (other.gameObject.tag == "left")
				{
						dir = Vector3.right;
				}
				if (other.gameObject.tag == "right")
				{
						dir = Vector3.left;
				}
		}
	
		void Update ()
		{
				if (move)
				{
						transform.Translate (dir * 0.05f);
				}	
		}
}

/*
 * Moves the object 0.04 units per frame along dir, and turns it around when its trigger enters a
 * collider tagged left or right.
 */
using UnityEngine;

public class CarCtrl : MonoBehaviour {

    public bool move;
    public Vector3 dir = Vector3.left;
	// Use this for initialization
	void Start () {
        move = true;
	}

    void OnTriggerEnter2D(Collider2D other)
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
	// Update is called once per frame
	void Update () {
        if (move)
            transform.Translate(dir * .04f);
	}
}

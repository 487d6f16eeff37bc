using UnityEngine;


public class BGMove : MonoBehaviour {
                                        
	// Use this for initialization
    public static bool run;
    public float BGMoveSpeed;
    public float BGhight;
    
	void Start () 
    {

	}
	
	// Update is called once per frame
	void Update () 
    {

        transform.Translate(Vector3.down * BGMoveSpeed * Time.deltaTime);
        // Past -BGhight the tile jumps up two heights, so two stacked tiles scroll in an endless
        // loop.
        if (transform.position.y <= -BGhight)
        {
            transform.position += new Vector3(0, 2 * BGhight, 0);

        }

	}

    
}

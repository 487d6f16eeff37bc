/*
 * Lets the player drag this object with the mouse and keeps it inside a box set by four border
 * transforms. While the button is held, each frame adds the pointer's world-space movement since
 * the last frame to the position. The position is clamped every frame, held or not.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
    
    public Transform border_up,border_down,border_left,border_right;

    private Vector3 LastMousePostion = Vector3.zero;
    
    bool isMouseDown;

    public float HeroSpeed = 10f;
    
	// Use this for initialization
	void Start () 
    {
        GameEventManager.GameStart += GameStart;
        GameEventManager.GameOver += GameOver;
    }
    void OnDestroy()
    {
        GameEventManager.GameStart -= GameStart;
        GameEventManager.GameOver -= GameOver;
    }
    void GameStart()
    {
        
    }
    void GameOver()
    {
        
    }
	// Update is called once per frame
	void Update () 
    {
        if (Input.GetMouseButtonDown(0))
        {
            
            isMouseDown = true;
        }
        if (Input.GetMouseButtonUp(0))
        {
            isMouseDown = false;
            LastMousePostion = Vector3.zero;
        }
        if (isMouseDown)
        {
            // A zero LastMousePostion marks the first held frame, which only records the pointer
            // so the object does not jump.
            if (LastMousePostion != Vector3.zero)
            {
                Vector3 deltaMouseMovePostion = Camera.main.ScreenToWorldPoint(Input.mousePosition) - LastMousePostion;

                transform.position = deltaMouseMovePostion + transform.position ;
            }
            LastMousePostion = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }
        CheckPosition();
       
	}
    
    /// <summary>
    /// Clamps to 10 units inside each border and flattens z to 0. Example: border_left at x = -20
    /// and border_right at x = 20 allow x from -10 to 10, so x = -12 becomes -10.
    /// </summary>
    void CheckPosition()
    {
        float x = transform.position.x;
        float y = transform.position.y;

        if(x <= border_left.transform.position.x + 10f)
        {
            x = border_left.transform.position.x + 10f;
            
        }
        if(x > border_right.transform.position.x - 10f)
        {
            x = border_right.transform.position.x -10f;
        }
        if(y < border_down.transform.position.y + 10f)
        {
            y = border_down.transform.position.y + 10f;
        }
        if(y > border_up.transform.position.y - 10f)
        {
            y = border_up.transform.position.y - 10f;
        }
        this.transform.position = new Vector3(x, y, 0);

    }
    
}

/*
 * A pull-back launcher. While the pointer held on this object and the ball is in relay, Update
 * turns body toward the pointer and moves the arrow and aim lines by the pull distance. On release
 * in relay, shot wakes the ball and launches it opposite the pull, sets play so it cannot fire
 * again until relay returns, and resets the visuals.
 */
using UnityEngine;

public class CannonCtrl : MonoBehaviour
{
    public GameObject body;
    public GameObject ball;

    public GameObject shotline;
    public GameObject line;

    private bool isOnMouse;

    private Vector3 arrowPostion;

    private float angle;

    private Vector2 vel;

	// Use this for initialization
	void Start () {
        // Keeps the ball asleep and sets relay, so the first press can fire.
        ball.rigidbody2D.Sleep();
        arrowPostion = transform.position;
        BallCtrl.state = STATE.relay;
	}
	
    void OnMouseDown()
    {
        isOnMouse = true;
        print("1");
    }
    void OnMouseUp()
    {
        isOnMouse = false;
        if (BallCtrl.state == STATE.relay)
        shot();
        print("2");
    }

    /// <summary>
    /// Only the visuals use the 0.9 cap, and the ball's velocity uses the full pull. A pull of
    /// (0.5, -1) launches at (-5.5, 11), against the pull.
    /// </summary>
    private void shot()
    {
        GameObject tipBG = GameObject.Find("tipBG");
        if (tipBG != null)
        {
            tipBG.SetActive(false);
        }
        BallCtrl.state = STATE.play;
        iTween.MoveTo(gameObject, arrowPostion, .3f);

        iTween.RotateTo(body, new Vector3(0, 0, 0), .3f);
        ball.rigidbody2D.WakeUp();
        ball.rigidbody2D.velocity = new Vector2(-vel.x * 11f, -vel.y * 11f);
        shotline.transform.localScale = new Vector3(1, 1, 1);
        line.transform.localScale = new Vector3(1, .5f, 1);
    }

	// Update is called once per frame
	void Update () {
        if (isOnMouse && BallCtrl.state == STATE.relay)
        {
            Vector2 bodyPosition = new Vector2(body.transform.position.x, body.transform.position.y);
            Vector2 mousePosition = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
            vel = mousePosition - bodyPosition;

            //算出移动速度
            float speed = Mathf.Sqrt(vel.x * vel.x + vel.y * vel.y);
            // Pull distance is capped at 0.9, so the arrow's local y runs from -0.4 to -1.3.
            if (speed > 0.9f)
                speed = 0.9f;
            transform.localPosition = new Vector3(transform.localPosition.x, -speed-0.4f, transform.localPosition.z);
            shotline.transform.localScale = new Vector3(1, 1 + speed*1.3f, 1);
            line.transform.localScale = new Vector3(1, .5f + speed*2.1f, 1);


            float mouseUpDown = mousePosition.y > bodyPosition.y ? 1 : -1;

            // Vector2.Angle has no sign and gives 0 to 180, so a pointer below the body is
            // mirrored to 360 minus the angle. A pointer straight below gives 90, so angle is 270
            // and the body turns to 360.
            float tempAngle = Vector2.Angle(vel, Vector2.right);
            if (mouseUpDown == 1)
            {
                angle = tempAngle;
            }
            else
            {
                angle = 360 - tempAngle;
            }
            body.transform.eulerAngles = new Vector3(0, 0, angle+90);
        }
	}
    // 检查一下箭头和屏幕的距离
    private void CheckPosition()
    {
        // Keeps the arrow at least 0.3 below the body and sets its x and z to 0.
        float y = transform.position.y;
        if (y > body.transform.position.y - 0.3f)
        {
            y = body.transform.position.y - 0.3f;
        }

        transform.position = new Vector3(0, y, 0);
    }
}

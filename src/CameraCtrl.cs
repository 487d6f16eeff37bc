/*
 * Keeps the camera centered, and on certain levels moves it between two fixed heights as the ball
 * rises. On GameStart it returns to Center and reads CreateMap.LevelNum again through ismove, so
 * LevelNum must be set before that event is raised. GameOver only moves it back to Center. Update
 * picks a target each frame, and it goes back to Center whenever following is off or the ball is
 * in the over state.
 */
using UnityEngine;

public class CameraCtrl : MonoBehaviour
{

    public GameObject ball;
    /// <summary>
    /// 3.5 units above Center at the same z of -10.
    /// </summary>
    private Vector3 upCenter = new Vector3(0, 3.5f, -10);
    private Vector3 Center = new Vector3(0, 0, -10);
    private bool move;

    // Use this for initialization
    void Start()
    {
        GameEventManager.GameStart += GameStart;
        GameEventManager.GameOver += GameOver;
        move = true;
    }

    void OnDestroy()
    {
        GameEventManager.GameStart -= GameStart;
        GameEventManager.GameOver -= GameOver;
    }

    private void GameStart()
    {
        transform.position = Center;
        ismove();
    }

    private void GameOver()
    {
        transform.position = Center;
        print("test");
    }
    /// <summary>
    /// Levels 5-8, 17, 18, 26-28 and 30 follow the ball, and the other levels in 1-30 hold still. A
    /// LevelNum outside 1-30 keeps the previous value, which Start sets to true.
    /// </summary>
    private void ismove()
    {
        switch (CreateMap.LevelNum)
        {
            case 1:
                move = false;
                break;
            case 2:
                move = false;
                break;
            case 3:
                move = false;
                break;
            case 4:
                move = false;
                break;
            case 5:
                move = true;
                break;
            case 6:
                move = true;
                break;
            case 7:
                move = true;
                break;
            case 8:
                move = true;
                break;
            case 9:
                move = false;
                break;
            case 10:
                move = false;
                break;
            case 11:
                move = false;
                break;
            case 12:
                move = false;
                break;
            case 13:
                move = false;
                break;
            case 14:
                move = false;
                break;
            case 15:
                move = false;
                break;
            case 16:
                move = false;
                break;
            case 17:
                move = true;
                break;
            case 18:
                move = true;
                break;
            case 19:
                move = false;
                break;
            case 20:
                move = false;
                break;
            case 21:
                move = false;
                break;
            case 22:
                move = false;
                break;
            case 23:
                move = false;
                break;
            case 24:
                move = false;
                break;
            case 25:
                move = false;
                break;
            case 26:
                move = true;
                break;
            case 27:
                move = true;
                break;
            case 28:
                move = true;
                break;
            case 29:
                move = false;
                break;
            case 30:
                move = true;
                break;
            default:
                break;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (move && BallCtrl.state != STATE.over)
        {
            // The camera jumps to upCenter at once above y 4, eases there over 0.8 s between 1 and
            // 4, and eases back at or below 1; a ball at y 2.5 eases the camera up. The MoveTo is
            // issued again every frame while the condition holds.
            if (ball.transform.position.y > 4f)
            {
                transform.position = upCenter;
            }
            else if (ball.transform.position.y > 1f)
            {
                iTween.MoveTo(gameObject, upCenter, .8f);
            }
            else
            {
                iTween.MoveTo(gameObject, Center, .8f);
            }
        }
        else
        {
            // Also catches a level that does not follow but was left raised, easing it back to
            // Center.
            iTween.MoveTo(gameObject, Center, .8f);
        }

    }
}

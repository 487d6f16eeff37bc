/*
 * Drives a two-page chooser that the player swipes sideways. Update drags the object along x while
 * the button is held, then on release snaps it to x = 0 or x = -8, by flick speed or by which half
 * it rests in. ch1OnMouse and ch2OnMouse each grow their page to full scale once and then reveal
 * its 15 buttons one after another.
 */
using UnityEngine;
using System.Collections;

public class ChooseCtrl : MonoBehaviour {
    public GameObject ch1;
    public GameObject ch2;
    public GameObject ch1All;
    public GameObject ch2All;
    /// <summary>
    /// Both arrays must hold 15 assigned objects, since the reveal loops index all 15.
    /// </summary>
    public GameObject[] ch1Button=new GameObject[15];
    public GameObject[] ch2Button = new GameObject[15];
    private Vector3 LastMousePostion = Vector3.zero;
    bool isMouseDown;
    Vector3 mouseDownPos;
    Vector3 mouseUpPos;
    float timeNum;
	// Use this for initialization
	void Start () {
	}
    void ch1OnMouse() { 
        if(ch1.transform.localScale.x<1)
            StartCoroutine("ch1Show");
    }
    /// <summary>
    /// Scales the page to 1 over 0.5 s and waits 0.7 s so the tween has finished. It then hides
    /// every button, shows the container and turns the buttons back on 0.05 s apart, about 0.75 s
    /// for all 15.
    /// </summary>
    IEnumerator ch1Show() {
        iTween.ScaleTo(ch1, iTween.Hash("scale", new Vector3(1, 1, 1), "time", 0.5f, "EaseType", "linear"));
        yield return new WaitForSeconds(0.7f);
        for (int i = 0;i < 15;i++)
            ch1Button[i].SetActive(false);
        ch1All.SetActive(true);
        for (int i = 0; i < 15;i++){
            ch1Button[i].SetActive(true);
            yield return new WaitForSeconds(0.05f);
        }
    }
    void ch2OnMouse() {
        if (ch2.transform.localScale.x < 1)
            StartCoroutine("ch2Show");
    }
    IEnumerator ch2Show() {
        iTween.ScaleTo(ch2, iTween.Hash("scale", new Vector3(1, 1, 1), "time", 0.5f, "EaseType", "linear"));
        yield return new WaitForSeconds(0.7f);
        for (int i = 0; i < 15; i++)
            ch2Button[i].SetActive(false);
        ch2All.SetActive(true);
        for (int i = 0; i < 15; i++) {
            ch2Button[i].SetActive(true);
            yield return new WaitForSeconds(0.05f);
        }
    }
    void CheckPosition()
    {
        transform.position = new Vector3(transform.position.x,0,-3);

    }
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            isMouseDown = true;
            mouseDownPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }
        mouseUpPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Drag speed in world units per second, positive for a leftward swipe; it is only acted on
        // at release. Example: pressing at x = 2 and releasing at x = -1 after timeNum = 0.2 s
        // gives 15, which is above 10 and snaps to -8.
        float speed=(mouseDownPos.x-mouseUpPos.x)/timeNum;
        if (Input.GetMouseButtonUp(0))
        {
            print(speed);
            isMouseDown = false;
            LastMousePostion = Vector3.zero;
            if (speed > 10)
            {

                    iTween.MoveTo(this.gameObject, iTween.Hash("x",-8,"speed",30f,"EaseType", iTween.EaseType.linear));
                    
                
            }
            else if(speed<-10)
            {

                    iTween.MoveTo(this.gameObject, iTween.Hash("x", 0, "speed", 30f, "EaseType", iTween.EaseType.linear));

            }

            else if (transform.position.x > -4)
            {
                iTween.MoveTo(this.gameObject, iTween.Hash("x", 0, "speed", 30f, "EaseType", iTween.EaseType.linear));
            }
           else{
               iTween.MoveTo(this.gameObject, iTween.Hash("x", -8, "speed", 30f, "EaseType", iTween.EaseType.linear));


            }
            timeNum = 0;
        }

        if (isMouseDown)
        {
            timeNum += Time.deltaTime;
            // LastMousePostion is zero right after a press, so the first held frame only records
            // the pointer and moves nothing.
            if (LastMousePostion != Vector3.zero)
            {
                Vector3 deltaMouseMovePostion = Camera.main.ScreenToWorldPoint(Input.mousePosition) - LastMousePostion;
                transform.position = deltaMouseMovePostion + transform.position;
            }
            LastMousePostion = Camera.main.ScreenToWorldPoint(Input.mousePosition);
      
            CheckPosition();
        }
	
	}
   

}

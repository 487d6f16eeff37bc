/*
 * Runs a hovering UFO through four states in Update, and SetState picks one and zeroes the timer.
 * States 1 and 2 bob it on a timed pattern, snapping to DownPos every 4.7 s or to UpPos every 1 s.
 * States 3 and 4 ease it toward DownPos or UpPos, then switch to state 1 or 2.
 */
using UnityEngine;

public class ChooseUfo : MonoBehaviour {
	public static ChooseUfo _instance;
	public float MoveSpeed;
	public float yDelta;

	public int State;

	private float TimeCount;

	private Vector3 DownPos;
	private Vector3 UpPos;

	void Awake(){
		_instance = this;
	}

	// Use this for initialization
	void Start () {
		State = 1;
		TimeCount = 0;
		DownPos = new Vector3 (2f, 2f, -3.1f);
		UpPos = new Vector3 (2f, 4f, -3.1f);
	}

	public void SetState(int Num){
		State = Num;
		TimeCount = 0;
	}
	
	// Update is called once per frame
	void Update () {
		TimeCount += Time.deltaTime;
		switch (State) {
		case 1:
			if (TimeCount > 4.7f) {
				TimeCount = 0;
				transform.position = DownPos;
			}
			// TimeCount*10 % 10 gives the position within each second in tenths: 1.2 s gives 2,
			// which is below 2.5, so the UFO sinks. From 3 s on, phases of 2.5 and above rise at
			// triple speed, and from 4 s until the 4.7 s reset it sinks at triple speed.
			if (TimeCount*10f % 10f < 2.5f && TimeCount < 4.0f) {
				transform.Translate (new Vector3 (0f, -MoveSpeed * Time.deltaTime, 0f));
			} else if (TimeCount*10f % 10f >= 2.5f&& TimeCount*10f%10f<7.5f && TimeCount < 3.0f) {
				transform.Translate (new Vector3 (0f, MoveSpeed * Time.deltaTime, 0f));
			} else if (TimeCount*10f%10f >= 2.5f&& TimeCount*10f%10f>=7.5f && TimeCount < 3.0f) {
				transform.Translate (new Vector3 (0f, -MoveSpeed * Time.deltaTime, 0f));
			} else if (TimeCount*10f % 10f >= 2.5f && TimeCount < 4.0f) {
				transform.Translate (new Vector3 (0f, 3f * MoveSpeed * Time.deltaTime, 0f));
			} else {
				transform.Translate (new Vector3 (0f, -3f * MoveSpeed * Time.deltaTime, 0f));
			}
			break;
		case 2:
			if(TimeCount>1.0f){
				TimeCount = 0;
				transform.position = UpPos;
			}
			if (TimeCount*10f % 10f < 2.5f ) {
				transform.Translate (new Vector3 (0f, -MoveSpeed * Time.deltaTime, 0f));
			} else if (TimeCount*10f % 10f >= 2.5f&& TimeCount*10f%10f<7.5f ) {
				transform.Translate (new Vector3 (0f, MoveSpeed * Time.deltaTime, 0f));
			} else if (TimeCount*10f%10f >= 2.5f&& TimeCount*10f%10f>=7.5f ) {
				transform.Translate (new Vector3 (0f, -MoveSpeed * Time.deltaTime, 0f));
			}
			break;
		case 3:
			// Each frame moves it by a fraction of the remaining offset, so the approach slows,
			// and arrival needs both x and y within 0.02 of DownPos.
			transform.Translate((DownPos - transform.position)*Time.deltaTime*5*MoveSpeed);
			if(DownPos.x - transform.position.x < 0.02f){
				if(DownPos.x - transform.position.x > -0.02f){
					if(DownPos.y - transform.position.y < 0.02f){
						if(DownPos.y - transform.position.y > -0.02f){
							State = 1;
						}
					}
				}
			}
			break;
		case 4:
			transform.Translate((UpPos - transform.position)*Time.deltaTime*3*MoveSpeed);
			if(UpPos.y - transform.position.y < 0.02f){
				if(UpPos.y - transform.position.y > -0.02f){
					State = 2;
				}
			}
			break;
		default :
			break;
		}

	}
}

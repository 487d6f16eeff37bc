using UnityEngine;

public class BgBubbleCtrl : MonoBehaviour {

	public BgBubbleT BgPrefab;

	public int MaxBubble;

	private int BubbleNum;

	private float timecount;

	// Use this for initialization
	void Start () {
		BubbleNum = 0;
		BgPrefab.CreatePool ();
	}
	
	// Update is called once per frame
	void Update () {
		timecount += Time.deltaTime;
		// Spawns at most one bubble every 0.25 s until MaxBubble is reached. The count never
		// drops, because bubbles recycle themselves.
		if (timecount > 0.25f && BubbleNum < MaxBubble) {
			timecount = 0f;
			BubbleNum++;
			BgPrefab.Spawn (new Vector3(0,-3,0));
		}
	}
}

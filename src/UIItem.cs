/*
 * Shows one of three images from lvLock, re-applied every frame by Update: unlock shows star, now
 * shows nowImage, locked shows lockImage, and the other two are hidden.
 */
using UnityEngine;

public enum LVLOCK
{
	unlock, now, locked
}
public class UIItem : MonoBehaviour
{
	public LVLOCK lvLock;
		public GameObject lockImage;
	public GameObject star;
	public GameObject nowImage;


	void Start ()
	{


	}

	void check ()
	{
		switch (lvLock)
		{
		case LVLOCK.unlock:
			{
				star.SetActive(true);
				lockImage.SetActive(false);
				nowImage.SetActive(false);
			}
			break;
		case LVLOCK.now:
			{
				star.SetActive(false);
				lockImage.SetActive(false);
				nowImage.SetActive(true);
			}
			break;
		case LVLOCK.locked:
			{
				star.SetActive(false);
				lockImage.SetActive(true);
				nowImage.SetActive(false);
			}

			break;
		}

	}

	void Update ()
	{
		check ();
	}
}

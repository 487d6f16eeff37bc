// Stand-in for the 2D Toolkit sprite package (a small replacement written from its callers): a
// sprite collection is a list of sprite names over blank placeholder art; sprites, sliced sprites,
// animators, text meshes and UI buttons keep what they show.
using UnityEngine;

public class tk2dSpriteCollectionData : Object
{
	public readonly string[] spriteNames;

	public tk2dSpriteCollectionData(string name, params string[] spriteNames)
	{
		this.name = name;
		this.spriteNames = spriteNames;
	}
}

public class tk2dBaseSprite : MonoBehaviour
{
	public tk2dSpriteCollectionData Collection;
	public Color color = Color.white;
	int id;

	/// <summary>An id outside the collection leaves the sprite as it was.</summary>
	public int spriteId
	{
		get { return id; }
		set
		{
			if (Collection != null && value >= 0 && value < Collection.spriteNames.Length) id = value;
			else Debug.Log("tk2d: no sprite " + value + " in " + Collection);
		}
	}

	public string CurrentSpriteName { get { return Collection == null ? null : Collection.spriteNames[id]; } }

	/// <summary>-1 when the collection has no sprite of that name.</summary>
	public int GetSpriteIdByName(string name)
	{
		int found = Collection == null ? -1 : System.Array.IndexOf(Collection.spriteNames, name);
		if (found < 0) Debug.Log("tk2d: no sprite named " + name + " in " + Collection);
		return found;
	}

	public void SetSprite(string name)
	{
		int found = GetSpriteIdByName(name);
		if (found >= 0) id = found;
	}
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dSlicedSprite : tk2dBaseSprite
{
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string playing;

	public void Play(string clipName) { playing = clipName; }
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text;
}

/// <summary>A UI button: a click sends its method name to the target object, while enabled and active.</summary>
public class tk2dUIItem : MonoBehaviour
{
	public GameObject target;
	public string onClick;

	public void Click()
	{
		if (enabled && gameObject.activeInHierarchy && target != null) target.SendMessage(onClick);
	}
}

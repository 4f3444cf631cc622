// Stand-in for 2D Toolkit (tk2d) sprites, text meshes and sprite animators: names and values are kept, nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

// A sprite atlas: an unknown name gets the next id, so ids stay stable and each id names its sprite.
public class tk2dSpriteCollectionData : MonoBehaviour
{
	public List<string> spriteNames = new List<string>();

	static tk2dSpriteCollectionData shared;

	// The atlas of every sprite that was given none (a scene's own atlas); kept across scenes.
	internal static tk2dSpriteCollectionData Shared
	{
		get
		{
			if (shared == null)
			{
				GameObject go = new GameObject("tk2dSpriteCollection");
				DontDestroyOnLoad(go);
				shared = go.AddComponent<tk2dSpriteCollectionData>();
			}
			return shared;
		}
	}

	public int GetSpriteIdByName(string name)
	{
		int id = spriteNames.IndexOf(name);
		if (id < 0)
		{
			id = spriteNames.Count;
			spriteNames.Add(name);
		}
		return id;
	}
}

public class tk2dFontData : MonoBehaviour { }

public class tk2dBaseSprite : MonoBehaviour
{
	// Set from the start, so a copy keeps its atlas and the engine leaves the field alone.
	[SerializeField]
	tk2dSpriteCollectionData collection = tk2dSpriteCollectionData.Shared;

	public int spriteId { get; set; }
	public Color color { get; set; } = Color.white;
	public Vector3 scale { get; set; } = Vector3.one;

	public tk2dSpriteCollectionData Collection
	{
		get
		{
			if (collection == null)
				collection = tk2dSpriteCollectionData.Shared;
			return collection;
		}
		set { collection = value; }
	}

	public int GetSpriteIdByName(string name)
	{
		return Collection.GetSpriteIdByName(name);
	}

	public void SetSprite(tk2dSpriteCollectionData newCollection, int newSpriteId)
	{
		Collection = newCollection;
		spriteId = newSpriteId;
	}
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dClippedSprite : tk2dBaseSprite { }

public class tk2dTextMesh : MonoBehaviour
{
	tk2dFontData fontData;

	public string text { get; set; } = "";
	public tk2dFontData font { get { return fontData; } set { fontData = value; } }
	public Color color { get; set; } = Color.white;
	public Vector3 scale { get; set; } = Vector3.one;
	public float LineSpacing { get; set; }
	public float Spacing { get; set; }

	// No mesh is built here: the values above are what the text shows.
	public void Commit() { }
}

// Plays a clip by name. Clip data is not here, so every clip runs Frames frames at Fps, once.
public class tk2dSpriteAnimator : MonoBehaviour
{
	public static int Frames = 10;
	public static float Fps = 15f;

	string clip = "";
	float time;
	bool playing;

	public bool Playing { get { return playing; } }
	public int CurrentFrame { get { return Math.Min((int)(time * Fps), Frames - 1); } }

	public void Play()
	{
		Play(clip);
	}

	public void Play(string name)
	{
		clip = name;
		time = 0f;
		playing = true;
	}

	public void StopAndResetFrame()
	{
		playing = false;
		time = 0f;
	}

	void Update()
	{
		if (!playing)
			return;
		time += Time.deltaTime;
		if (time * Fps >= Frames)
			playing = false;
	}
}

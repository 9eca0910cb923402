/*
 * Picks a random variant and loads matching bg, grass and platform sprites into the first three
 * child renderers.
 */
using UnityEngine;

public class BgController : MonoBehaviour {
	public GameObject bg;
	public GameObject grass;
	public GameObject platform;
	private SpriteRenderer[] spr;

	void Start () {
		// Integer Random.Range excludes the max, so rand is 1 to 4.
		int rand = Random.Range(1,5);
		spr = GetComponentsInChildren<SpriteRenderer>();
		
		//Bg group
		Sprite sprloaded = Resources.Load<Sprite>("bg"+rand);
		spr[0].sprite = sprloaded;
		//Grass group
		sprloaded = Resources.Load<Sprite>("grass"+rand);
		spr[1].sprite = sprloaded;
		//Platform group
		sprloaded = Resources.Load<Sprite>("platform"+rand);
		spr[2].sprite = sprloaded;
		
	}
}

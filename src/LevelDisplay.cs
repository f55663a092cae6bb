/*
 * Shows the sprite loaded from Resources at "levels/" plus the scene index minus one, so scene 3
 * loads "levels/2".
 */
using UnityEngine;

public class LevelDisplay : MonoBehaviour {

	public Sprite spr;
	void Start () {
		spr = Resources.Load<Sprite>("levels/" + (Application.loadedLevel-1));
		GetComponent<SpriteRenderer>().sprite = spr;
	}

	public void Dell(){
		Destroy(gameObject, 1.0f);
	}
}

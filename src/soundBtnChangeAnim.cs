/*
 * Animates for two seconds of the shared static timer with the Image transparent, then stops the
 * Animator and shows the Image opaque.
 */
using UnityEngine;
using UnityEngine.UI;

public class soundBtnChangeAnim : MonoBehaviour {

	public static float time = 0;

	// Use this for initialization
	void Start () {
		GetComponent<Animator> ().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {

		time += Time.deltaTime;

		if (time > 2) {

			GetComponent<Animator> ().enabled = false;
			GetComponent<Image> ().color = new Color(255,255,255,255);
		} else {

			GetComponent<Animator> ().enabled = true;
			GetComponent<Image> ().color = new Color(255,255,255,0);
			
		}

	}
}

using UnityEngine;

public class selectedLevelColorChange : MonoBehaviour {

	public GameObject[] levels;

	// Use this for initialization
	void Start () {
	
	}
}

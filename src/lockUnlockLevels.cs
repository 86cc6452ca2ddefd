/*
 * On start, swaps lock markers for unlock markers on level slots 1 through unlockLevels minus one.
 */
using UnityEngine;
using UnityEngine.UI;

public class lockUnlockLevels : MonoBehaviour {

	public GameObject[] levelsLocks;
	public GameObject[] levelUnlocks;

	// Use this for initialization
	void Start () {
		for(int i = 1; i < staticGameValues.unlockLevels; i++){
			levelUnlocks [i].SetActive (true);
			levelsLocks [i].SetActive (false);
		}
	}
}

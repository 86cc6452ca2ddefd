using UnityEngine;
using UnityEngine.UI;

public class ScrollRectSnap : MonoBehaviour {

	public ScrollRect scrollRect;
	public int levelCount = 6;
	public float snapSpeed = 10;

	public static int selectedLevel;

	// Update is called once per frame
	void Update () {
		// The levels stand evenly along the list, the first at 0 and the last at 1.
		float step = 1f / (levelCount - 1);
		selectedLevel = Mathf.RoundToInt (scrollRect.horizontalNormalizedPosition / step);

		// While the list is not held it eases onto the selected level.
		if (!Input.GetMouseButton (0)) {
			scrollRect.horizontalNormalizedPosition = Mathf.Lerp (scrollRect.horizontalNormalizedPosition, selectedLevel * step, snapSpeed * Time.deltaTime);
		}
	}
}

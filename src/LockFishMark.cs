/*
 * Shows the mark for the locked target: it starts hidden, and SetTargetMark hides every child,
 * then shows the child named by the target as two digits (3 finds "03"); 0 leaves all hidden.
 */
using UnityEngine;

public class LockFishMark : MonoBehaviour
{
	private void Start()
	{
		base.gameObject.SetActive(false);
	}

	public void SetTargetMark(int target)
	{
		int childCount = this.transform.childCount;
		for (int index = 0; index < childCount; ++index)
			this.transform.GetChild(index).gameObject.SetActive(false);
		if (target == 0)
			return;
		this.transform.Find(target.ToString("00")).gameObject.SetActive(true);
	}
}

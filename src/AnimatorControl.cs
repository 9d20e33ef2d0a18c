/*
 * Lets other code switch this object's Animator on or off; Start must run before either call.
 */
using UnityEngine;
public class AnimatorControl : MonoBehaviour {
    Animator anim;

	void Start () {
        anim = transform.GetComponent<Animator>();
	}

    public void StopAnimator() {
        anim.enabled = false;
    }

    public void StartAnimator() {
        anim.enabled = true;
    }
}

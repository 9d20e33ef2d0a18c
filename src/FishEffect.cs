/*
 * Drives a fish's body animators, 2D colliders and background objects between alive and dead.
 * Awake scans direct children once, before OnEnable runs, collecting animators that have "HP" or
 * "die" parameters, every Collider2D, and objects named "Background". OnEnable restores the living
 * setup from _HP, while onDead sets HP to 0, turns colliders off and hides backgrounds. Null
 * checks in each loop skip components destroyed since the scan.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class FishEffect : QWMonoBehaviour {

    List<Transform> _bodys = new List<Transform>();
    public List<Collider2D> _bodyColliders = new List<Collider2D>();
    List<Animator> _bodyHPAnimators = new List<Animator>();
    List<Animator> _bodyDieAnimators = new List<Animator>();
    List<Transform> _bgTransforms = new List<Transform>();

    // Use this for initialization
    void Awake () {
        getBodys();
        getBackgroud();
    }

    /// <summary>
    /// Only direct children are inspected; grandchildren are ignored.
    /// </summary>
    void getBodys(){
        for(int i = 0, len = _transform.childCount; i<len; ++i){
            var child = _transform.GetChild(i);
            if(child.gameObject.name == "body"){
                _bodys.Add(child);
            }
            var animator = child.GetComponent<Animator>();
            if(animator != null){
                // An animator with both parameters lands in both lists.
                for(int j =0, j_len = animator.parameters.Length; j<j_len; ++j){
                    if(animator.parameters[j].name == "HP"){
                        _bodyHPAnimators.Add(animator);
                    }
                    if(animator.parameters[j].name == "die"){
                        _bodyDieAnimators.Add(animator);
                    }
                }
            }

            var collider = child.GetComponent<Collider2D>();
            if(collider != null){
                _bodyColliders.Add(collider);
            }
        }
    }

    void getBackgroud(){
        for(int i = 0, len = _transform.childCount; i<len; ++i){
            var child = _transform.GetChild(i);
            // Backgrounds are forced active here so that their first state does not depend on the
            // prefab.
            if(child.gameObject.name == "Background"){
                _bgTransforms.Add(child);
                child.gameObject.SetActive(true);
            }
        }
    }

    void initFish(){
        // No code shown assigns _HP, so it holds its default of 0 unless set elsewhere.
        setHp(_HP);
        initCollider2D(true);
        setBg(true);
    }

    void OnEnable () {
        initFish();
    }

    [Beebyte.Obfuscator.SkipRename]
    public void onDead(){
        setHp(0);
        initCollider2D(false);
        setBg(false);
    }

    void initCollider2D(bool flag){
        for(int i =0, len = _bodyColliders.Count; i<len; ++i){
            var c = _bodyColliders[i];
            if(c != null){
                c.enabled = flag;
            }
        }
    }
    int _HP;
	void setHp(int hp){
        int i = 0;
        int len = 0;
        Animator animator;
        for(i =0, len = _bodyHPAnimators.Count; i<len; ++i){
            animator = _bodyHPAnimators[i];
            if(animator != null){
                animator.SetInteger("HP", hp);
            }
        }

        for(i =0, len = _bodyDieAnimators.Count; i<len; ++i){
            animator = _bodyDieAnimators[i];
            if(animator != null){
                // "die" is true for any hp below 1, e.g. 0 or negative; hp 1 clears it.
                animator.SetBool("die", hp < 1);
            }
        }
    }

    void setBg(bool flag){
        for(int i =0, len = _bgTransforms.Count; i<len; ++i){
            var t = _bgTransforms[i];
            if(t != null){
                t.gameObject.SetActive(flag);
            }
        }
    }
}

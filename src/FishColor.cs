/*
 * Briefly tints every child sprite to a hurt colour and fades it back to white. onHurt drives a
 * small state machine whose setter does the work: BEGIN enables the component, applies the hurt
 * colour and moves straight on to DOING while stamping the start time. Update then lerps towards
 * white until the fade window passes, and END disables the component and restores white.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class FishColor : MonoBehaviour {

    SpriteRenderer[] _theList;
    /// <summary>
    /// Lazily caches the child SpriteRenderers and queries again whenever the cache is null or
    /// empty, so sprites added later are picked up only while none were found.
    /// </summary>
    SpriteRenderer[] theList {
        get {
            if(_theList == null || _theList.Length == 0) {
                _theList = gameObject.GetComponentsInChildren<SpriteRenderer>();
            }
            return _theList;
        }
    }
    /// <summary>
    /// Length of the fade window in seconds, measured against wall-clock time.
    /// </summary>
    float MAX_CHG_COLOR = 0.5f;
    enum COLOR_STATE{
        IDIE,
        BEGIN,
        DOING,
        END
    }
    COLOR_STATE _state;
    
    COLOR_STATE state {
        get{
            return _state;
        }
        set{
            if(value == COLOR_STATE.END){
                enabled = false;
                setColor(Color.white);
            }else if(value == COLOR_STATE.BEGIN){
                enabled = true;
                setColor(s_hurtColor);
                state = COLOR_STATE.DOING;
                return;
            }
            _state = value;
            _stateTime = DateTime.Now;
        }
    }

    DateTime _stateTime;

    // Use this for initialization
    void Start () {
        init();
    }

    public void init(){
        state = COLOR_STATE.END;
    }

    static Color s_hurtColor = new Color(154.0f/255.0f, 76.0f/255.0f, 76.0f/255.0f);

    void setColor(Color color){
        for(int i =0, len = theList.Length; i<len; ++i){
            theList[i].color = color;
        }
    }

    // Update is called once per frame
    void Update () {
        switch(state){
            case COLOR_STATE.DOING:
                TimeSpan span = DateTime.Now - _stateTime;
                // Example: at 0.3 s the lerp factor is 0.3; once more than 0.5 s has passed, END
                // snaps the colour to white.
                if(span.TotalSeconds > MAX_CHG_COLOR){
                    state = COLOR_STATE.END;
                }else{
                    setColor(Color.Lerp(s_hurtColor, Color.white, (float)(DateTime.Now - _stateTime).TotalSeconds));
                }
                break;
        }
    }

    public void onHurt(){
        state = COLOR_STATE.BEGIN;
    }


    public void SetLayer (string layer)
    {
        // NameToLayer returns -1 for an unknown layer name, and that value is assigned as it
        // stands.
        var l = LayerMask.NameToLayer (layer);
        var len = theList.Length;
        for (int i = 0; i < len; i++)
        {
            theList[i].gameObject.layer = l;
        }
    }

}

/*
 * Abstract base for cell content: Awake forwards to the onAwake hook, and subclasses implement
 * init, show and clear.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using ValbeRo;

public abstract class UITableItemBase : QWMonoBehaviour {

    private void Awake() {
        onAwake();
    }

    protected override void onAwake() {
        
    }

    public abstract void show();

    public abstract void init(object data);

    public abstract void clear();
}

/*
 * Holds one inspector-set flag, useText, off by default.
 */
using UnityEngine;

public class FishText : QWMonoBehaviour {

    [SerializeField]
    public bool useText = false;
}

/*
 * Declares an empty MonoBehaviour component with no fields or methods.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using LanvoVex;

public class TextList : MonoBehaviour
{
}

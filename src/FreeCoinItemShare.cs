/*
 * Inherits ShowModule returning false, so the entry is hidden, and a click does nothing.
 */
using ValbeRo;
using QWData;
using DaldaDor;
using UnityEngine;

public class FreeCoinItemShare : FreeCoinItemBase
{
    protected override void OnClick()
    {
    }

}

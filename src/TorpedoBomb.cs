/*
 * Holds the price, user id and completion callback for a torpedo's bomb; onComplete invokes the
 * callback only when one is set.
 */
using UnityEngine;


using System;

public class TorpedoBomb : QWMonoBehaviour
{
    public uint price;

    public uint uin;

    public Action OnCompleteAction;    

    [Beebyte.Obfuscator.SkipRename]
    void playCoin()
    {

    }

    [Beebyte.Obfuscator.SkipRename]
    void onComplete()
    {
        if (OnCompleteAction != null) OnCompleteAction();
    }
}

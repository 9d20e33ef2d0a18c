/*
 * Registers cancel callbacks and returns a Canceler handle for a later UnRegister, with a settable
 * CanCancel flag.
 */
using System;

using QWData;
using UnityEngine;

namespace ValbeRo
{
    public interface ICancelManager
    {
        bool CanCancel
        {
            set;
            get;
        }

        Canceler Register(Action func, bool autoRelease = false);
        void UnRegister(Canceler cancel);
    }
} 

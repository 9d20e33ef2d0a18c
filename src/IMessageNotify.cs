/*
 * Message dialog contract: text comes either as a string or as an integer language key. Buttons
 * are set by type, with either a plain Action or a notifyBtnFunc plus a parameter.
 */
using UnityEngine;
using System;

public interface IMessageNotify
{
    void hide();
    void showMessageNotify(int keyContext, System.Action func = null);
    void showMessageNotify(string message, System.Action func = null);
    void showNotify(int keyContext, int keyTitle = 0, bool showClose = false, bool canClickBack = true);
    void showNotify(string context, string title = "", bool showClose = false, bool canClickBack = true);
    void setButton(MessageNotify.ButtonType type, string btnText, System.Action func = null);
    /// <summary>
    /// The notifyBtnFunc overloads also take a param object, null by default; the Action overloads
    /// take none.
    /// </summary>
    void setButton(MessageNotify.ButtonType type, string btnText, notifyBtnFunc func, System.Object param = null);
    void setButton(MessageNotify.ButtonType type, int langkey, System.Action func = null);
    void setButton(MessageNotify.ButtonType type, int langkey, notifyBtnFunc func, System.Object param = null);
    void setContextFit(bool isFit);
}

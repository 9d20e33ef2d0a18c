/*
 * Runs toggleList as a tab bar. In Awake, InitButtons gives each toggle its list index and this
 * group, and hides the ones whose CanShow is false. It then labels the visible toggles Header,
 * Middle and Tailer in list order. Start shows the visible titles and selects initIndex. If only
 * one toggle is visible, Start selects it and hides its title instead. Clicks come back through
 * ClickActive and ShowList to SetCurItem, and _curToggle holds the only selection state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using QWUI;

public class QWToggleGroup : QWMonoBehaviour, IToggleGroup
{
    public List<QWToggle> toggleList = new List<QWToggle>();
    
    private QWToggle _header;
    private QWToggle _tailer;

    private QWToggle _curToggle;
    
    public int initIndex;

    void Awake()
    {
        InitButtons();
    }

    /// <summary>
    /// Example: with four toggles where the second is hidden, index 0 becomes Header, index 2
    /// Middle, and index 3 Tailer after the loop.
    /// </summary>
    void InitButtons()
    {
        _header = null;
        _tailer = null;
        int count = toggleList.Count;
        int i = 0;
        QWToggle tg = null;
        if (count == 0)
        {
            return;
        }
        for (; i < count; i++)
        {
            tg = toggleList[i];
            if (tg.IsNullOrDestroyed())
            {
                continue;
            }
            // The index is the list position and counts hidden entries, so the index passed to
            // ClickActive always lines up with toggleList.
            tg.index = i;
            tg.parentGroup = this;
            if (!tg.CanShow())
            {
                tg.HideTitle();
                tg.HidePage();
                continue;
            }
            // Ends the loop as the last visible toggle.
            _tailer = tg;
            if (_header.IsNullOrDestroyed())
            {
                _header = tg;
                tg.location = QWToggle.Location.Header;
            }else
            {
                tg.location = QWToggle.Location.Middle;
            }
        }
        if (_header.IsNullOrDestroyed()) return;
        // A single visible toggle keeps the Header location.
        if (_header.index == _tailer.index) return;
        _tailer.location = QWToggle.Location.Tailer;
    }

    void Start()
    {
        int i = 0;
        QWToggle tg;
        if (_header.IsNullOrDestroyed())
        {
            return;
        }

        // With one visible toggle, its page is shown and its title button is hidden.
        if(_header.index == _tailer.index)
        {
            SetCurItem(_header);
            _header.HideTitle();
            return;
        }

        int count = toggleList.Count;
        for (; i < count; i++)
        {
            tg = toggleList[i];
            if (tg.IsNullOrDestroyed()) continue;
            // isShow was cached by CanShow in Awake, and a hidden toggle's whole GameObject is
            // turned off.
            if(tg.isShow)
            {
                tg.gameObject.SetActive(true);
                tg.ShowTitle();
            }else
            {
                tg.gameObject.SetActive(false);
            }
        }

        // If initIndex is out of range or points at a hidden toggle, nothing is selected.
        ClickActive(initIndex);
    }

    public void ClickActive(int index)
    {
        ShowList(index);
    }

    private void ShowList(int showIndex = 0)
    {
        if (showIndex < 0 || toggleList.Count <= showIndex)
        {
            return;
        }
        QWToggle tg = toggleList[showIndex];
        if (tg.IsNullOrDestroyed()) return;
        
        if (!tg.isShow)
        {
            return;
        }
        SetCurItem(tg);
    }

    private void SetCurItem(QWToggle item)
    {
        if (item.IsNullOrDestroyed())
        {
            return;
        }
        // The first selection has nothing to turn off. After that, the old page is hidden and its
        // sprite set inactive before the switch. Clicking the current toggle again hides its page
        // and then shows it again.
        if (_curToggle.IsNullOrDestroyed())
        {
            _curToggle = item;
        }else
        {
            _curToggle.HidePage();
            _curToggle.SetActive(false);
            _curToggle = item;
        }
        _curToggle.ShowPage();
        _curToggle.SetActive(true);
    }
}

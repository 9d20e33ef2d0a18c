/*
 * Holds one notice's level, content, title and time text, and getTime turns the text into a date.
 */
using System;
using UnityEngine;

namespace QWData
{
  public class NoticeItem
{

    /// <summary>
    /// Parses time only on the first call and caches the result in _date, so later edits to time
    /// are not seen.
    /// </summary>
    public System.DateTime getTime()
    {
        if (!_init)
        {
            _init = true;
            Debug.Log(time);
            string[] sArray = null;
            // A dot is checked before a dash, and the pieces are read as year, month and day.
            if (time.Contains("."))
            {
                sArray = time.Split(new char[] { '.' });
            }
            else if (time.Contains("-"))
            {
                sArray = time.Split(new char[] { '-' });
            }
            // If neither separator is found, sArray stays null. That case, and bad or out-of-range
            // numbers, land in the catch, leaving _date at DateTime.MinValue with no retry.
            try
            {
                _date = new DateTime(Convert.ToInt32(sArray[0]), Convert.ToInt32(sArray[1]), Convert.ToInt32(sArray[2]));
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
            }
        }
        return _date;
    }

    public int level;
    public string content;
    public string title;
    public string time;
    // 通知时间
    private DateTime _date;
    private bool _init;
}
}

/*
 * Holds the client-side mail cache and the data shapes it uses. DataMail keeps one ordered list of
 * MailItem headers, which is emptied on login, logout and clear. CurrentMailInfo carries the body
 * and attachment amounts of a mail being read.
 */
using System;
using System.Collections.Generic;
using ValbeRo;
using UnityEngine.UI;
using HideModule.codegen;

namespace QWData
{
    public class CurrentMailInfo
    {
        public Int32 id;

        public string content;

        public Int32 coin;

        public Int32 ticket;

        public Int32 money;

        public string items;

        [Codegen]
        public CurrentMailInfo()
        {
        }
    }

    public class MailItem
    {
        public uint mailId;
        public string senderName;
        public string title;
        public int mailType;
        public string sendTime;
        /// <summary>
        /// Selection is stored on each cached item and rewritten across the whole list by
        /// SetSelectedMailItem.
        /// </summary>
        public bool isSelected = false;
        public ToggleGroup toggleGroup;
    }

    public class DataMail : DataModule<DataMail>
    {
        List<MailItem> _mailList = new List<MailItem>();

        [Codegen]
        public void AddMail(MailItem mail)
        {
            if (mail == null)
            {
                return;
            }
            // Contains compares references, since MailItem does not override Equals, so two
            // objects with the same mailId are both kept.
            if (!_mailList.Contains(mail))
            {
                _mailList.Add(mail);
            }
        }


        [Codegen]
        public void InsertMail(MailItem mail)
        {
            if (mail == null)
            {
                return;
            }
            if (!_mailList.Contains(mail))
            {
                // Index 0 puts the newest mail first.
                _mailList.Insert(0, mail);
            }
        }

        [Codegen]
        public void RemoveMail(int mailId)
        {
            for (int i = 0; i < _mailList.Count; ++i)
            {
                // The uint mailId and the int argument are both widened to long for the
                // comparison, so a negative id matches no entry.
                if (_mailList[i].mailId == mailId)
                {
                    _mailList.RemoveAt(i);
                }
            }
            
        }

        [Codegen]
        public MailItem[] GetMailList()
        {
            // Returns a new array on each call, but the MailItem objects in it are the cached
            // ones, so changes made to them show up in the cache.
            return _mailList.ToArray();
        }

        [Codegen]
        public int GetMailCount()
        {
            return _mailList.Count;
        }

        [Codegen]
        public override void onLogin()
        {
            base.onLogin();
            clear();
        }

        [Codegen]
        public override void onLogout()
        {
            base.onLogout();
            clear();
        }

        [Codegen]
        public override void clear()
        {
            _mailList.Clear();
        }


        [Codegen]
        public void SetSelectedMailItem(uint mailId)
        {
            // Every non-matching item has isSelected cleared, so an id that is not in the list
            // leaves nothing selected.
            foreach (var mailItem in _mailList)
            {
                if (mailItem.mailId == mailId)
                {
                    mailItem.isSelected = true;
                    continue;
                }
                mailItem.isSelected = false;
            }
        }

    }
}

using System;
using ValbeRo;
using UnityEngine;

namespace ValbeRo
{
    /// <summary>
    /// Base for tips whose visual is a pooled object. On the first Show, an object is taken from
    /// the pool at itemPath, parented under this component, and linked to its Frame and tipInfo
    /// children. Subclasses must set itemPath before that. SetMsg stores the text and applies it if
    /// the text component already exists. clear returns the object to the pool on Awake and
    /// OnDestroy.
    /// </summary>
    public class TipItemBase : QWMonoBehaviour, ITipItem
    {
        protected GameObject _tipObj = null;

        /// <summary>
        /// Keeps the message before the text component exists, so createItem can apply it later.
        /// </summary>
        string _strMsg;
        protected QWText _txtMsg = null;
        protected RectTransform _textBackTrans = null;
        protected RectTransform _textTrans = null;
        protected float _width = 0;
        protected float _height = 0;
        protected string itemPath;

        void Awake()
        {
            clear();
        }

        public void SetMsg(string msg)
        {
            _strMsg = msg;
            if (!SystemObjectEx.IsNullOrDestroyed(_txtMsg))
            {
                _txtMsg.text = msg;
            }
        }

        protected void calSize()
        {
            // Before the tip exists, _width and _height keep their previous values.
            if (SystemObjectEx.IsNullOrDestroyed(_tipObj))
            {
                return;
            }
            _width = 0;
            _height = 0;
            string[] lines = _strMsg.Split(new char[] { '\n' });
            _txtMsg.text = _strMsg;
            for (int i = 0; i < lines.Length; i++)
            {
                float width = 0;
                for (int j = 0; j < lines[i].Length; j++)
                {
                    CharacterInfo chr;
                    // A character the font has no glyph info for counts as font size plus 2. For
                    // example, at size 22 it adds 24.
                    if (_txtMsg.font.GetCharacterInfo(lines[i][j], out chr, _txtMsg.fontSize))
                    {
                        width += chr.advance;
                    }
                    else
                    {
                        width += _txtMsg.fontSize + 2;
                    }
                }  
                // The widest line sets _width. Padding of 20 is added once afterwards.
                if (width > _width)
                {
                    _width = width;
                }
            }
            _width += 20;//撑开边框
           
            // For example, 3 lines at font size 20 with line spacing 1 give 3 * (20 + 1 + 4) + 20
            // = 95.
            _height = lines.Length * (_txtMsg.fontSize + _txtMsg.lineSpacing + 4) + 20;
            
        }

        protected void clear()
        {
            // The object is recycled only while a pool manager instance exists. The references are
            // nulled either way, so the next Show builds a new tip.
            if (!SystemObjectEx.IsNullOrDestroyed(_tipObj) && MonoManagerBase<PoolManager,IPoolManager>.isCreatedInstance())
            {
                PoolManager.instance.recycle(_tipObj);
            }
            _tipObj = null;
            _textBackTrans = null;
            _txtMsg = null;
            _textTrans = null;
        }

        public virtual void Show()
        {
            if (_tipObj == null)
            {
                createItem();
            }

            float txtHeight = _txtMsg.preferredHeight;

            // Width is the preferred width plus 40, capped at 800, so 300 gives 340. Height is the
            // preferred height plus 20.
            Vector2 backSize = new Vector2(Mathf.Min(_txtMsg.preferredWidth + 40 , 800), txtHeight + 20);
            _textBackTrans.sizeDelta = backSize;

            _tipObj.SetActive(true);

        }

        public void Hide()
        {
            if(!SystemObjectEx.IsNullOrDestroyed(_tipObj))
                _tipObj.SetActive(false);   
        }

        protected void createItem()
        {
            Debug.Log("createItem");
            _tipObj = PoolManager.instance.getGameObject(itemPath, 20);
            UITools.addChild(_transform, _tipObj, true);
            // The prefab must have a Frame child holding a tipInfo text. Show resizes the Frame
            // rect.
            _textBackTrans = UITools.findChild<RectTransform>(_tipObj.transform, "Frame", false);
           
            _txtMsg = UITools.findChild<QWText>(_textBackTrans, "tipInfo", false);
            
            _txtMsg.text = _strMsg;
            _textTrans = _txtMsg.GetComponent<RectTransform>();

        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            clear();
        }
    }
}

/*
 * Shows the detail panel for one shop item paid for with the user's lottery balance.
 * SetGoodsDetail is the entry point: it stores the model, switches to a single- or multi-quantity
 * sub-panel depending on the item type, works out the largest count the balance covers, and fills
 * the shared labels. In the multi-quantity panel, the sub and add buttons, the slider and the
 * input field all end in SetInputNum. That method keeps the quantity, input text, slider, scaled
 * description, total price and needed score in step. Exchange buttons pass
 * MysteryShopManager.ExchangeCheck before showing the wait window, and ExchangeCoin sends the
 * request.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using System.Text.RegularExpressions;

public class GoodsDetailWin : QWMonoBehaviour
{
    QWText _txtGoodsName;
    Image _imgGoodsIcon;
    QWText _txtGoodsPrice;//活动价格
    QWText _txtGoodsNeedMoney;//销售价格
    QWText _txtMyLottery;
    GameObject _goGoodsNeedMoney;//销售价格
    GameObject _goExchangeOne;
    QWText _txtDescriptionOne;
    QWButton _btnOneExchange;
    GameObject _goExchangeMultiple;
    QWText _txtDescriptionMultiple;
    QWButton _btnSub;
    QWButton _btnAdd;
    InputField _inputNum;
    QWButton _btnMultipleExchange;
    Slider _slider;
    QWText _txtNeedScore;
    QWButton _btnHelp;

    /// <summary>
    /// Stays 0 when goodsModel.price does not parse, which leaves _maxValue at 0 and the slider
    /// disabled.
    /// </summary>
    uint _price;//原始单价
    /// <summary>
    /// Largest quantity the lottery balance covers; caps the add button and typed input.
    /// </summary>
    uint _maxValue = 0;
    /// <summary>
    /// Current quantity; written only by SetInputNum and sent by ExchangeCoin.
    /// </summary>
    uint _buyCount;
    /// <summary>
    /// Number pulled out of the description text, used to rescale the description per quantity.
    /// </summary>
    uint _oneGoodsValue;
    /// <summary>
    /// Unscaled description, kept so each rescale starts from the original text rather than a
    /// previous result.
    /// </summary>
    string _description = "";
    QWData.GoodsModel _goodsModel;

    /// <summary>
    /// Caches only widgets shared by both modes; mode-specific widgets are looked up later by
    /// InitView.
    /// </summary>
    void Awake()
    {
        _txtGoodsName = _transform.Find("GoodsInfo/GoodsName").GetComponent<QWText>();
        _imgGoodsIcon = _transform.Find("GoodsInfo/GoodsIcon").GetComponent<Image>();
        _txtGoodsPrice = _transform.Find("GoodsInfo/Money/GoodsPrice/Text").GetComponent<QWText>();
        _txtGoodsNeedMoney = _transform.Find("GoodsInfo/Money/GoodsNeedMoney/Text").GetComponent<QWText>();
        _goGoodsNeedMoney = _transform.Find("GoodsInfo/Money/GoodsNeedMoney").gameObject;
        _txtMyLottery = _transform.Find("MyLottery/Text").GetComponent<QWText>();
        _goExchangeOne = _transform.Find("ExchangeOne").gameObject;
        _goExchangeMultiple = transform.Find("ExchangeMultiple").gameObject;
        _txtNeedScore = _transform.Find("Score/Need/Text").GetComponent<QWText>();
        _btnHelp = _transform.Find("Score/BtnHelp").GetComponent<QWButton>();
        _btnHelp.onClickFunc = OnBtnHelpClick;
    }

    void Start()
    {
    }

    void InitView()
    {
        // b is true for the single-exchange path; COINS and MONEY items take the quantity path
        // instead.
        bool b = !(_goodsModel.itemType == (uint)ConstEnum.MysteryItemType.COINS 
            || _goodsModel.itemType == (uint)ConstEnum.MysteryItemType.MONEY);
        _goExchangeOne.SetActive(b);
        _goExchangeMultiple.SetActive(!b);
        if(b)
        {
            InitOneExchangeView();
        }
        else
        {
            InitMultipleExchangeView();
        }
    }

    void InitMultipleExchangeView()
    {
        // Each null check makes the lookup and listener registration happen once, so repeated
        // SetGoodsDetail calls do not stack extra onEndEdit or onValueChanged listeners.
        if (_btnSub == null)
        {
            _btnSub = _transform.Find("ExchangeMultiple/Exchange/BtnSub").GetComponent<QWButton>();
            _btnSub.onClickFunc = OnBtnSubClick;
        }
        
        if (_btnAdd == null)
        {
            _btnAdd = _transform.Find("ExchangeMultiple/Exchange/BtnAdd").GetComponent<QWButton>();
            _btnAdd.onClickFunc = OnBtnAddClick;
        }
       
        if (_inputNum == null)
        {
            _inputNum = _transform.Find("ExchangeMultiple/Exchange/ExchangeNum").GetComponent<InputField>();
            _inputNum.onEndEdit.AddListener(OnInputSubmit);
        }
        
        if (_slider == null)
        {
            _slider = _transform.Find("ExchangeMultiple/Exchange/Slider").GetComponent<Slider>();
            _slider.onValueChanged.AddListener(OnValueChanged);
        }
        
        if (_txtDescriptionMultiple == null)
        {
            _txtDescriptionMultiple = _transform.Find("ExchangeMultiple/Describe/Text").GetComponent<QWText>();
        }
        
        if (_btnMultipleExchange == null)
        {
            _btnMultipleExchange = _transform.Find("ExchangeMultiple/Exchange/BtnExchange").GetComponent<QWButton>();
            _btnMultipleExchange.onClickFunc = OnBtnMultipleExchangeClick;
        }
    }

    void InitOneExchangeView()
    {
        if (_btnOneExchange == null)
        {
            _btnOneExchange = _transform.Find("ExchangeOne/BtnExchange").GetComponent<QWButton>();
            _btnOneExchange.onClickFunc = OnBtnOneExchangeClick;
        }
        if (_txtDescriptionOne == null)
        {
            _txtDescriptionOne = _transform.Find("ExchangeOne/Describe").GetComponent<QWText>();
        }
    }

    /// <summary>
    /// InitView must run before the COINS/MONEY branch below, because that branch uses _slider,
    /// which InitMultipleExchangeView finds. ScoreDetailContent is fetched through a callback only
    /// while it is still empty.
    /// </summary>
    public void SetGoodsDetail(QWData.GoodsModel goodsModel)
    {
        if(StringTools.IsNullOrEmpty(QWData.DataModule<QWData.DataProps>.instance.ScoreDetailContent))
        {
            LanguageManager.getValue(180306002, (str) =>
                {
                    QWData.DataModule<QWData.DataProps>.instance.ScoreDetailContent = (string)str;
                });
        }

        _txtMyLottery.text = QWData.DataModule<QWData.DataUser>.instance.lottery.ToString();

        _goodsModel = goodsModel;
        InitView();

        _price = 0;
        _maxValue = 0;
        uint.TryParse(goodsModel.price, out _price);

        if(_goodsModel.itemType == (uint)ConstEnum.MysteryItemType.COINS
            || _goodsModel.itemType == (uint)ConstEnum.MysteryItemType.MONEY)
        {
            if(_price != 0)
            {
                // Integer division floors the count, e.g. lottery 250 and price 100 give 2.
                _maxValue = QWData.DataModule<QWData.DataUser>.instance.lottery / _price;
            }
            _slider.enabled = _maxValue > 0;
            _slider.maxValue = _maxValue;
        }

        _txtGoodsName.text = goodsModel.itemName;
        ImageEx.SetCdnImage(_imgGoodsIcon, goodsModel.url, true, true);
        _txtGoodsPrice.text = goodsModel.price;
        _goGoodsNeedMoney.SetActive(goodsModel.costRmb > 0);
        _txtGoodsNeedMoney.text = goodsModel.costRmb.ToString();

        // Resets the description, which also resets the quantity to 0 in multi mode.
        SetGoodsDescription(string.Empty);
    }

    public void SetGoodsDescription(string description)
    {
        // Multi mode extracts the unit amount from the text and resets the quantity; single mode
        // shows the score for one unit.
        if (_goodsModel.itemType == (uint)ConstEnum.MysteryItemType.COINS
            || _goodsModel.itemType == (uint)ConstEnum.MysteryItemType.MONEY)
        {
            _description = description;
            _txtDescriptionMultiple.text = description;
            _oneGoodsValue = GetGoodsValue(description);
            SetInputNum(0);
        }
        else
        {
            _txtDescriptionOne.text = description;
            SetScore(1);
        }
    }

    void OnBtnMultipleExchangeClick()
    {
        // A zero quantity shows a notice instead of starting an exchange.
        if (_buyCount == 0)
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(171026013));
        }
        else if (MysteryShopManager.instance.ExchangeCheck(_goodsModel.itemId, _buyCount))
        {
            WaitWindow.instance.show();
        }
    }

    void OnBtnOneExchangeClick()
    {
        // When CanBindMobile is true, the user gets a confirm dialog that opens AccountPanel
        // instead of exchanging.
        if (AccountManger.instance.CanBindMobile())
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.Confirm), OnBindMobile);
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
            MessageNotify.instance.showNotify(LanguageManager.getValue(171030039), string.Empty, false, true);
        }
        else 
        {
            if (MysteryShopManager.instance.ExchangeCheck(_goodsModel.itemId, 1))
            {
                WaitWindow.instance.show();
            }
        }
    }

    void OnBindMobile()
    {
        WindowManager.CreateWindow<AccountPanel>(false, true);
    }

    void OnBtnSubClick()
    {
        uint num = 0;
        // Guards the unsigned subtraction so 0 stays 0 instead of wrapping.
        if (_buyCount > 0)
        {
            num = _buyCount - 1;
        }
        SetInputNum(num);
    }

    void OnBtnAddClick()
    {
        uint num = _buyCount + 1;
        // Clamps to _maxValue, so with _maxValue 0 the add button leaves the count at 0.
        if (num > _maxValue)
        {
            num = _maxValue;
        }
        SetInputNum(num);
    }

    void OnValueChanged(float value)
    {
        // The float slider value is truncated toward zero.
        SetInputNum((uint)value);
    }

    void OnInputSubmit(object o)
    {
        string str = _inputNum.text.Trim();
        uint num = 0;
        // Leading minus signs and zeros are stripped, so "-05" becomes "5" and "000" becomes
        // empty, then "0". A minus sign inside the text, as in "1-2", still fails the parse and
        // gives notice 150069 and 0.
        str = str.TrimStart(new char[] { '-' }).TrimStart(new char[] { '0' });
        if (StringTools.IsNullOrEmpty(str))
        {
            str = "0";
            _inputNum.text = str;
        }
        if (uint.TryParse(str, out num))
        {
            // Oversized input shows a notice and is clamped to the maximum.
            if (_maxValue < num)
            {
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150011));
                num = _maxValue;
            }
        }
        else
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150069));
            num = 0;
        }
        SetInputNum(num);
    }

    /// <summary>
    /// Single sink for every quantity change, so the input text, slider, labels and score always
    /// agree with _buyCount.
    /// </summary>
    void SetInputNum(uint num)
    {
        _buyCount = num;
        _inputNum.text = num.ToString();
        _slider.value = num;
        if(num != 0)
        {
            // For description "500 coins", _oneGoodsValue 500, num 3 and price 100, this shows
            // "1500 coins" and price 300. Replace swaps every occurrence of "500" in the text.
            uint value = num * _oneGoodsValue;
            _txtDescriptionMultiple.text = _description.Replace(_oneGoodsValue.ToString(), value.ToString());
            _txtGoodsPrice.text = (num * _price).ToString();
        }
        else
        {
            // Zero restores the original description and the unit price.
            _txtDescriptionMultiple.text = _description;
            _txtGoodsPrice.text = _price.ToString();
        }
        SetScore(num);
    }

    /// <summary>
    /// Needed score is ceil(score / scale.value) * num * scale.point. For example, score 250, value
    /// 100, point 10 and num 2 give ceil(2.5) = 3, and 3 * 2 * 10 = 60. Zero total exp, zero num,
    /// or a zero point or value yields 0, shown as text 17101720.
    /// </summary>
    void SetScore(uint num)
    {
        uint value;
        if (QWData.DataModule<QWData.DataUser>.instance.totalExp == 0)
        {
            value = 0;
        }
        else
        {
            if (num != 0 && QWData.DataModule<QWData.DataBackpack>.instance.ExchangeScale.point != 0)
            {
                if (QWData.DataModule<QWData.DataBackpack>.instance.ExchangeScale.value == 0)
                {
                    value = 0;
                }
                else
                {
                    double v = (double)(_goodsModel.score) / (double)(QWData.DataModule<QWData.DataBackpack>.instance.ExchangeScale.value);
                    double d = System.Math.Ceiling(v);
                    uint n = (uint)d;
                    value = n * num * QWData.DataModule<QWData.DataBackpack>.instance.ExchangeScale.point;
                }
            }
            else
            {
                value = 0;
            }
        }
        
        if (value == 0)
        {
            _txtNeedScore.text = LanguageManager.getValue(17101720);
        }
        else
        {
            _txtNeedScore.text = value.ToString();
        }
    }

    /// <summary>
    /// Removes every character that is not a digit or '.', so "Get 1,000 coins" gives 1000. Digits
    /// from separate numbers run together, so "2 x 500" gives 2500, and any '.' makes uint.TryParse
    /// fail and return 0.
    /// </summary>
    uint GetGoodsValue(string str)
    {
        uint num = 0;
        if (!string.IsNullOrEmpty(str))
        {
            str = Regex.Replace(str, @"[^\d.\d]", "");
            if (Regex.IsMatch(str, @"^[+-]?\d*[.]?\d*$"))
            {
                uint.TryParse(str, out num);
            }
        }
        return num;
    }

    /// <summary>
    /// Sends itemId with the current _buyCount as the requested number.
    /// </summary>
    public void ExchangeCoin()
    {
        QWData.ExchangeGoods exchangeGoods = new QWData.ExchangeGoods();
        exchangeGoods.itemId = _goodsModel.itemId;
        exchangeGoods.num = _buyCount;
        MysteryShopManager.instance.ExchangeGoods(exchangeGoods, _goodsModel);
    }

    /// <summary>
    /// Opens the point explanation window as a sub-window.
    /// </summary>
    void OnBtnHelpClick()
    {
        WindowManager.AddSubWindow<PointExplainWindow>(false, true, 0);
    }
}

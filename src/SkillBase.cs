/*
 * Base for props-driven skills: Init binds a SkillButton, wiring clicks to a request through the
 * scene's skill manager and the button's end callback to EndSkill. Subclasses supply GetData and
 * Refresh; ShowBtn fills the button from that data, and SetCDTime drives its cooldown.
 */
using UnityEngine;
using ValbeRo;
using QWData;

public class SkillBase
{
    public PropsType type;
    protected SkillButton _skillBtn;

    private bool _isWaitExec = false;
    public bool isWaitExec
    {
        get { return _isWaitExec; }
        set
        {
            // Setting this disables the button while a request waits and re-enables it when
            // cleared.
            _isWaitExec = value;
            if (!_skillBtn.IsNullOrDestroyed())
            {
                _skillBtn.SetAvailable(!value);
            }
        }
    }

    public bool Init(SkillButton button)
    {
        if (button.IsNullOrDestroyed())
        {
            return false;
        }

        _skillBtn = button;
        _skillBtn.OnclickFunc = ReqExecSkill;
        _skillBtn.OnEnd = this.EndSkill;

        return ShowBtn();

    }

    public virtual PropsInfo GetData()
    {
        return null;
    }

	public virtual void StartSkill()
	{
		
	}

	public virtual void EndSkill()
	{

	}

	public virtual void Refresh(int id, object param)
	{
		
	}
        
    public bool ShowBtn()
    {
        if (_skillBtn.IsNullOrDestroyed())
        {
            return false;
        }

        PropsInfo data = GetData();
        // Null data, as from the base GetData, calls InitButton(false) and returns false, which
        // Init passes on.
        if (data.IsNullOrDestroyed())
        {
            _skillBtn.InitButton(false);
            return false;
        }

        _skillBtn.InitButton(true);
        _skillBtn.SetIcon("Atlas/GameScene/Game2", data.propsIcon);
        _skillBtn.SetSkillNumer(data.PropsCount);
        Currency currency = new Currency((Currency.CurrencyType)data.buyCurrencyType);
        _skillBtn.SetPrice("Atlas/Shop/Shop", currency.resImage, data.buyPropsPrice);

        return true;
    }

    protected void ReqExecSkill()
    {
		if (GameSceneMgr.instance.IsNullOrDestroyed ())
		{
			return;
		}

		if (GameSceneMgr.instance.SkillMgr.IsNullOrDestroyed ())
		{
			return;
		}

		if (_skillBtn.IsNullOrDestroyed())
        {
            return;
        } 
		GameSceneMgr.instance.SkillMgr.ExecSkill(type);
    }

	public void SetCDTime(uint time)
	{
		if (_skillBtn.IsNullOrDestroyed())
		{
			return;
		}

		// A zero time stops any running cooldown; a uint cannot be negative, so zero is the only
		// stop case.
		if (time <= 0u)
		{
			_skillBtn.StopCD();
		}
		else
		{
			_skillBtn.InitCD(time);
		}
	}
}

/*
 * Fetches a FishItem effect under GameScene/Item/, resets its scale and plays it with the props
 * icon for an item type id.
 */
using UnityEngine;
using ValbeRo;
using QWData;

public class GetItemEffectMgr : BaseEffectMgr, IGetItemEffectMgr
{
    protected override void onAwake()
    {
		base.onAwake();
        _resPath = "GameScene/Item/";
    }
    public void playEffect(Vector3 from, Vector3 to, int typeId, int num)
    {
		GetItemEffect effect = this.getEffect<GetItemEffect>("FishItem");   
		if (effect == null)
		{  
			return;
        }
        effect.transform.localScale = Vector3.one;
        PropsInfo _info = DataProps.instance.GetPropsInfoByItemTypeID(typeId);
        // An unknown type id leaves the effect unplayed.
        if (_info != null)
        {
            effect.Play(from, to, _info.propsIcon, num);
        }
    }
}

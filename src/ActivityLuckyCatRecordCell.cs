/*
 * A table row that stores the string passed to init and writes it into its child "Text" label on
 * show, while clear drops the stored string.
 */
using UnityEngine;
using ValbeRo;

public class ActivityLuckyCatRecordCell : UITableItemBase
{
    QWText label;
    string text;
    protected override void onAwake()
    {
        base.onAwake();

        label = UITools.findChild<QWText>(_transform, "Text");

    }

    public override void init(object data)
    {
        text = data as string;
    }

    public override void show()
    {
        label.text = text;
    }

    public override void clear()
    {
        text = null;
    }

   
}

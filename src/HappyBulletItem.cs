using QWData;
using UnityEngine;
using UnityEngine.UI;

public class HappyBulletItem : UITableItemBase {
    Text         ContentTxt;

    // 通知内容
    string msg;

    protected override void onAwake() {
        ContentTxt = transform.GetComponent<Text>();
    }

    /// <summary>
    /// 清除
    /// </summary>
    public override void clear() {}

    /// <summary>
    /// 初化数据
    /// </summary>
    /// <param name="data"></param>
    public override void init(object data) {
        // A non-string item gives null here, and show then writes null text.
        msg = data as string;
    }

    /// <summary>
    /// 显示处理
    /// </summary>
    public override void show() {
        ContentTxt.text = msg;
    }
}

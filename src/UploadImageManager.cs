using QWData;
using ValbeRo;
using DaldaDor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using UnityEngine;
using Beebyte.Obfuscator;

[SkipRename]
public class UploadImageManager : MonoManagerBase<UploadImageManager, IUploadImageManager>, IUploadImageManager
{
    public enum SourceType
    {
        Camera = 0,
        PhotosLibrary = 1,
    }

    /// <summary>
    /// Set by readFile and read later by onSucc as the new icon, so a second read before the reply
    /// arrives replaces the icon path.
    /// </summary>
    private string filePath;

    /// <summary>
    /// Built once on first use and kept for later calls.
    /// </summary>
    private string s_strCachePath;

    /// <summary>
    /// Set on logout, so a read still running does not upload for the next account.
    /// </summary>
    private bool exit;

    public UploadImageManager()
    {

    }

    public override void init()
    {
        base.init();
    }

    public override void onLogout()
    {
        base.onLogout();
        exit = true;
    }

    public void begin(SourceType type)
    {
        getImage(type);
    }

    #region Very Manager

    public void getImage(SourceType type)
    {
        switch (type)
        {
            case SourceType.Camera:
                {
                    modeCamera();
                    break;
                }
            case SourceType.PhotosLibrary:
                {
                    modePhotosLibrary();
                    break;
                }
        }
    }

    public void modeCamera()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Only the cache directory is passed; no result comes back from this call.
                jo.Call("GetImagePhone", GetCdnCachePath());
            }
        }
    }

    public void modePhotosLibrary()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("GetImageAlbum", GetCdnCachePath());
            }
        }
    }

    /// <summary>
    /// An empty path, or one with no file on disk, shows a failure notice and starts no read.
    /// </summary>
    [SkipRename]
    private void onImageComplete(string path)
    {
        if (!StringTools.IsNullOrEmpty(path) && System.IO.File.Exists(path))
        {
            base.StartCoroutine(readFile(path));
        }
        else
        {
            MessageNotify.instance.showMessageNotify("获取图片失败", null);
        }
    }

    private IEnumerator readFile(string picPath)
    {
        filePath = string.Format("file://{0}", picPath);
        // Cleared at the start of each read, so only a logout while this read runs can stop it; a
        // logout before the read has no effect.
        exit = false;

        WWW www = new WWW(this.filePath);
        // The wait window stays up until onSendBack hides it; if the read fails or exit is set, no
        // request is sent and it is hidden here.
        WaitWindow.instance.show();
        // Polls once per frame through the yield below until the load finishes or exit is set.
        while (true)
        {
            if (exit)
            {
                WaitWindow.instance.hide();
                break;
            }
            if (www.isDone)
            {
                if (StringTools.IsNullOrEmpty(www.error))
                {
                    upload(www.bytes);
                }
                else
                {
                    WaitWindow.instance.hide();
                }
                break;
            }
            yield return null;
        }
    }

    private void upload(byte[] bytes)
    {
        WWWForm wWWForm = new WWWForm();
        // The image bytes go in a multipart field named file.
        wWWForm.AddBinaryData("file", bytes);

        string url = makeUrl();

        // 30-second timeout. The wait window shown in readFile stays up until onSendBack runs.
        HttpClientManager.instance.reqHttpPost(url, wWWForm, 30f, onSendBack);
    }

    private string makeUrl()
    {
        string uin = QWData.DataModule<DataUser>.instance.uin.ToString();

        DateTime now = DateTime.Now;

        // Local time with each field zero-padded, giving a 14-digit string.
        string curTime = now.ToString("yyyyMMddHHmmss");

        // MD5 of the uin, access token and time joined with no separator, so the same three values
        // always give the same flag.
        string flag = GlobalTool.GetMD5(uin + DataModule<DataUser>.instance.AccessToken + curTime);

        //参数顺序不能变

        HttpGetMode url = new HttpGetMode(URLManager.instance.GetHeadImageUrl(), string.Empty);
        url.AddParam("uin", uin);
        url.AddParam("time", curTime);
        url.AddParam("flag", flag);

        return url.GetUrl();
    }

    private void onSendBack(HttpResult ret, string result)
    {
        // Hidden before the result is checked, so both the success and failure paths clear the
        // wait window.
        WaitWindow.instance.hide();
        Debug.Log(ret + " " + result);
        switch (ret)
        {
            case HttpResult.Succ:

                onSucc(result);

                break;
            default:
                MessageNotify.instance.showMessageNotify("上传失败", null);
                break;
        }
    }

    private void onSucc(string result)
    {
        var msg = CParseJsonData.getJsonData(result);

        string tips;
        // A reply with no msg field, or no code field below, returns without any notice.
        if (!CParseJsonData.getJsonData(msg, "msg", out tips))
        {
            return;
        }

        string code;
        if (!CParseJsonData.getJsonData(msg, "code", out code))
        {
            return;
        }

        // code is compared as text, so only the exact string 200 counts as success; any other code
        // shows the server's message.
        if (!string.Equals(code, "200"))
        {
            MessageNotify.instance.showMessageNotify(tips, null);
            return;
        }

        string url;
        // A success code with a missing or empty url is handled like a failure and shows only the
        // message.
        if (!CParseJsonData.getJsonData(msg, "url", out url) || StringTools.IsNullOrEmpty(url))
        {
            MessageNotify.instance.showMessageNotify(tips, null);
            return;
        }

        ManagerBase<AccountManger, IAccountManger>.instance.saveHeadImage(url);

        ManagerBase<AccountManger, IAccountManger>.instance.SetIcon(this.filePath);

        ManagerBase<AccountManger, IAccountManger>.instance.isVerify = true;

        EventSystem.sendEvent(Event_Commen.recvUpdateAccountInfo);

        EventSystem.sendEvent(Event_UI.recvUserChangeHead);

        MessageNotify.instance.showMessageNotify(tips, null);
    }

    #endregion

    #region Cache

    private string GetCdnCachePath()
    {
        if (StringTools.IsNullOrEmpty(s_strCachePath))
        {
            s_strCachePath = string.Format("{0}/cdncache/", Application.persistentDataPath);
        }
        // Checked on every call, so a directory that has been removed is recreated.
        if (!System.IO.Directory.Exists(s_strCachePath))
        {
            System.IO.Directory.CreateDirectory(s_strCachePath);
        }

        return s_strCachePath;
    }

    #endregion
}

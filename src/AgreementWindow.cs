/*
 * Shows the user agreement as paged text, one tDictAgreement note per page, with previous and next
 * buttons and a "current/total" label. On start it asks DataRule for an agreement URL. If there is
 * one, it downloads the file through CdnFileManager and parses its JSON array into items.
 * Otherwise, or when the download fails or parses to nothing, it uses the local dictionary table.
 * Every load path ends by showing page 1. _curPage is 1-based and changes only when a requested
 * page exists.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using ValbeRo;
using QWData;
using LanvoVex;
using System;
using System.Collections.Generic;
using LitJson;

public class AgreementWindow : WindowBase
{
    private QWText _agreementContent;
    private QWButton _btnPrev;
    private QWButton _btnNext;
    private QWText _txtPage;

    private int _curPage;

    private List<tDictAgreement> _tDictAgreementList;

    protected override void onAwake()
    {
        _agreementContent = UITools.findChild<QWText>(_window, "Scroll View/Viewport/Content/QWText");

        _btnPrev = UITools.findChild<QWButton>(_window, "Page/BtnPrev");
        _btnNext = UITools.findChild<QWButton>(_window, "Page/BtnNext");
        _txtPage = UITools.findChild<QWText>(_window, "Page/TxtPage");
        _btnPrev.onClickFunc = OnBtnPrevClick;
        _btnNext.onClickFunc = OnBtnNextClick;
    }

    protected override void onStart()
    {
        InitAgreement();
    }

    // 设置当前页内容
    void SetCurPageContent(int curPage)
    {
        // Page n is shown only when the list holds at least n items. With 3 items, page 3 passes
        // (3 > 2), while page 4 is ignored and _curPage keeps its old value. An empty list shows
        // nothing.
        if (_tDictAgreementList.Count > (curPage - 1))
        {
            _curPage = curPage;
            _agreementContent.text = _tDictAgreementList[curPage - 1].Note;
            _txtPage.text = string.Format("{0}/{1}", curPage, _tDictAgreementList.Count);
        }
    }

    // 上一页
    void OnBtnPrevClick()
    {
        // Stops at page 1, so an index below zero is never requested.
        if (_curPage > 1)
        {
            SetCurPageContent(_curPage - 1);
        }
    }

    // 下一页
    void OnBtnNextClick()
    {
        // Stops at the last page. _curPage starts at 0 until a page has been shown.
        if (_curPage < _tDictAgreementList.Count)
        {
            SetCurPageContent(_curPage + 1);
        }
    }

    // 初始化用户协议数据
    void InitAgreement()
    {
        string agreementUrl = DataRule.instance.GetUrlByRuleType(RuleType.Type_Agreement);
        // 下载协议资源文件
        if (!StringTools.IsNullOrEmpty(agreementUrl))
        {   // 从网络加载协议
            LoadDataFromServer(agreementUrl);
        }
        else
        {   // 网络地址没有读取本地数据
            LoadDataFromLocal();
        }
    }

    // 从本地加载用户协议数据
    void LoadDataFromLocal()
    {
        _tDictAgreementList = DictManager.instance.getDictList<tDictAgreement>();
        SetCurPageContent(1);
    }

    // 从服务下载资源文件
    void LoadDataFromServer(string url)
    {
        CdnFileManager.instance.DownloadFile(url, true, OnDownloadCallback);
    }

    // 读json配置文件
    IEnumerator ReadJson(string path)
    {
        // Runs only when driven as a coroutine. The yield waits for the WWW request to finish
        // before the text is read, and an empty parse falls back to the local table, as the
        // download path does.
        string url = string.Format("{0}{1}", GlobalTool.GetAssetPath(), path);
        WWW www = new WWW(url);
        yield return www;
        string content = www.text;
        _tDictAgreementList = ConvertData(content);
        if (_tDictAgreementList.Count == 0)
        {
            _tDictAgreementList = DictManager.instance.getDictList<tDictAgreement>();
        }
        SetCurPageContent(1);
    }

    // 下载回调
    void OnDownloadCallback(HttpResult ret, HttpFile file)
    {
        string content = string.Empty;
        if (ret == HttpResult.Succ)
        {
            HttpTxt txt = file as HttpTxt;
            // Content is parsed only when the result is an HttpTxt with content. On any failure,
            // _tDictAgreementList keeps its earlier value, which is null on first use, so the
            // check below falls back to local data.
            if (txt != null && !SystemObjectEx.IsNullOrDestroyed(txt.strContent))
            {
                content = txt.strContent;
                _tDictAgreementList = ConvertData(content);
            }
        }
        // 如果文件不存在或数据为空，使用本地数据
        if (_tDictAgreementList == null || _tDictAgreementList.Count == 0)
        {
            LoadDataFromLocal();
        }
        else
        {
            SetCurPageContent(1);
        }
    }

    private List<tDictAgreement> ConvertData(string content)
    {
        List<tDictAgreement> list = new List<tDictAgreement>();
        // Returns an empty list rather than null when parsing gives nothing. Each array element
        // becomes one item in order, so JSON order is page order.
        JsonData jd = CParseJsonData.ToJsonData(content);

        if (!SystemObjectEx.IsNullOrDestroyed(jd))
        {
            for (int i = 0; i < jd.Count; ++i)
            {
                tDictAgreement item = new tDictAgreement();
                item.init(jd[i]);
                list.Add(item);
            }
        }

        return list;
    }
}

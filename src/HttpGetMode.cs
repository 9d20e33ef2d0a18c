/*
 * Builds an HTTP GET URL. The constructor joins the base address and path into a builder, AddParam
 * stores URL-escaped values by name, and GetUrl appends the collected pairs as a query string.
 * When asked, GetUrl first adds a "sign" parameter: an MD5 of the other values in key order
 * followed by the user's access token. Parameters must be added before GetUrl is called, because
 * MakeUrl writes the query into the same builder.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using ValbeRo;
using QWData;

/// <summary>
/// http链接解析模块
/// </summary>
public class HttpGetMode
{
	/// <summary>
	/// Holds base address plus path; MakeUrl later appends the query string directly into this
	/// builder.
	/// </summary>
	private StringBuilder _httpUrl;		//链接
	/// <summary>
	/// Maps parameter name to its escaped value; adding the same name again replaces the earlier
	/// value.
	/// </summary>
	private Dictionary<string,string> _paramList = new Dictionary<string,string>();	//参数列表

	/// <summary>
	/// 构造
	/// </summary>
	/// <param name="httpUrl">链接</param>
	/// <param name="path">接在链接后的路径</param>
	public HttpGetMode(string httpUrl, string path)
	{
		_httpUrl = new StringBuilder(httpUrl);
		_httpUrl.Append(path);
	}
	
	/// <summary>
	/// 添加通用参数
	/// </summary>
	public void AddCommonParam()
	{
		// "version" and "game_version" both carry the same verCode value.
		AddParam("uin", DataUser.instance.uin.ToString());
		AddParam("source", ClientInfo.instance.source.ToString());
		AddParam("channel", ClientInfo.instance.channel);
		AddParam("version", ClientInfo.instance.verCode.ToString());
		AddParam("language", LanguageManager.instance.getCurLangType().type.ToString());
		AddParam("game_version", ClientInfo.instance.verCode.ToString());
	}

	/// <summary>
	/// 添加参数
	/// </summary>
	/// <param name="name">参数和</param>
	/// <param name="param">值</param>
	public void AddParam(string name, string param)
	{
		if(_httpUrl == null)
        {
			return;
		}

		// A null value becomes empty, so the parameter still appears as "name=" in the query.
		if (param == null)
			param = string.Empty;

		// Pairs with a null or empty name are dropped silently.
		if (StringTools.IsNullOrEmpty(name))
			return;

		// Escaping happens here, so MakeSign hashes the escaped values, not the raw ones.
		_paramList[name] = WWW.EscapeURL(param);
	}
	
	/// <summary>
	/// 获得链接
	/// </summary>
	/// <param name="bSign">是否加签名</param>
	/// <returns>返回链接</returns>
	public string GetUrl(bool bSign = false)
	{
		string url = MakeUrl(bSign);
		QWDebug.AddLog("url={0}", url);
		return url;
	}


    /// <summary>
    /// 拼接
    /// </summary>
    /// <param name="bSign"></param>
    /// <returns></returns>
    private string MakeUrl(bool bSign)
	{
		// The signature is stored before the loop so it is emitted as an ordinary query pair.
		if (bSign)
		{
			//添加签名
			if (_paramList.ContainsKey("sign"))
            {
				QWDebug.AddError("参数已存在sign签名: " + _paramList["sign"]);
			}
			// Any earlier "sign" value is logged above and then overwritten.
			_paramList["sign"] = MakeSign();
		}

		int index = 0;
		foreach (KeyValuePair<String, String> item in _paramList)
		{
			// The first pair is prefixed with "?" and the rest with "&", e.g. uin=5 and source=1
			// give "?uin=5&source=1".
			if (index == 0)
			{
				_httpUrl.Append("?");
			}
			else
			{
				_httpUrl.Append("&");
			}
			_httpUrl.Append((item.Key));
			_httpUrl.Append("=");
			_httpUrl.Append(item.Value);
			index++;
		}

		return _httpUrl.ToString();

	}


    /// <summary>
    /// 创建签名
    /// </summary>
    /// <returns></returns>
    private string MakeSign()
	{
		StringBuilder stringBuilder = new StringBuilder();
		// Only values are concatenated, in key order; e.g. {b:"2", a:"1"} with token "T" hashes
		// "12T".
		Dictionary<String, String> sortDic = _paramList.OrderBy(o => o.Key).ToDictionary(p => p.Key, p => p.Value);
		foreach (KeyValuePair<String, String> item in sortDic)
		{
			// Skips "sign" so an existing signature never feeds into its own hash.
			if (item.Key.Equals("sign"))
				continue;
			stringBuilder.Append(item.Value.ToString());
		}
		stringBuilder.Append(DataUser.instance.AccessToken);
		return GlobalTool.GetMD5(stringBuilder.ToString());

	}
}

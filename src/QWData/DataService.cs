/*
 * Holds customer-service entries and an opening time taken from server replies, and gives the UI a
 * copy of the entries as an array. InitServiceInfo rebuilds the list from a semicolon-separated
 * string of name:content pairs, while InitServiceTime keeps the latest non-empty time. Both are
 * reset on clear and on login. ServiceManager starts a fetch by sending the opening-time request.
 */
using System;
using System.Collections.Generic;
using QWData;
using ValbeRo;

namespace QWData
{
public class ServiceInfoCell
{
    public string name;
    public string content;
}

public class DataService : DataModule<DataService>
{
	// 客服信息
    private List<ServiceInfoCell> _serviceInfoList = new List<ServiceInfoCell>();
    //客服时间
    public string openTime;

    /// <summary>
    /// 初始化客服信息
    /// </summary>
    public void InitServiceInfo(string data)
    {
        // The list is always emptied first, so each call replaces the old entries rather than
        // adding to them.
        if (_serviceInfoList == null)
        {
            _serviceInfoList = new List<ServiceInfoCell>();
        }
        else
        {
            _serviceInfoList.Clear();
        }

        // Null or empty data leaves the list empty, because it was already cleared above.
        if (StringTools.IsNullOrEmpty(data))
        {
            return;
        }   

        var array = data.Split(';');
        for (int i = 0; i < array.Length; ++i)
        {
            var str = array[i];
            ServiceInfoCell serviceInfo = new ServiceInfoCell();
            // For "QQ:123" the name becomes "QQ:" with the colon kept and the content becomes
            // "123". With no colon, IndexOf gives -1, so the name is empty and the content is the
            // whole piece. An empty piece, such as one after a trailing ';', still adds a blank
            // cell.
            serviceInfo.name = str.Substring(0, str.IndexOf(':') + 1);
            serviceInfo.content = str.Substring(str.IndexOf(':') + 1);
            _serviceInfoList.Add(serviceInfo);
        }
    }

    public void InitServiceTime(string data)
    {
        // Empty input keeps the previous openTime instead of clearing it.
        if (StringTools.IsNullOrEmpty(data))
        {
           return;
        } 

        openTime = data;
    }

    /// <summary>
    /// 获取客服信息列表
    /// </summary>
    public ServiceInfoCell[] GetServiceInfoList()
    {
        // ToArray returns a new array, but the cells in it are the same objects as in the list.
        return _serviceInfoList.ToArray();
    }

	public override void clear()
	{
		base.clear();
        if (null != _serviceInfoList)
        {
            _serviceInfoList.Clear();
        }
        openTime = String.Empty;
	}

    public override void onLogin()
    {
        base.onLogin();
        // Logging in wipes the entries and time from any earlier session.
        clear();
    }
}
}
/*
    客服系统信息
*/
public class ServiceManager : ManagerBase<ServiceManager,IServiceManager>,IServiceManager
{
    public void ReqServiceInfo()
    {
        // Uses the newer opening-time request, whose reply fills both the entries and the time.
        ReqmsgBase.getNewItem<ReqServiceOpenTime>().req();
    }
}

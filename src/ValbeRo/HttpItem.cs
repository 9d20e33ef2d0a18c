using System;
using UnityEngine;

namespace ValbeRo
{
    public class HttpItem
    {
        protected float _timeOut = 0;
        protected WWW _www = null;
        protected onHttpCallback _onFunc = null;
        protected long _startTime = 0;
        protected bool _isFinish = false;
        protected string _strUrl;

        public bool bUseCache = false;

        public string strUrl
        {
            get { return _strUrl; }
        }

        public bool isFinish
        {
            get { return this._isFinish; }
        }

        /// <summary>
        /// An already set URL wins over the url argument here, unlike the next overload, which
        /// always overwrites it.
        /// </summary>
        public bool init(string url, WWWForm formData, float timeOut, onHttpCallback func)
        {
            _timeOut = timeOut;
            _onFunc = func;
            this._startTime = DateTime.Now.Ticks;

            if (StringTools.IsNullOrEmpty(_strUrl))
            {
                SetUrl(url);
            }

            _www = new WWW(this.strUrl, formData);
            return true;
        }

        public virtual void SetUrl(string url)
        {
            _strUrl = url;
        }

        public virtual bool init(string url, float timeOut, onHttpCallback func = null)
        {
            _timeOut = timeOut;
            _onFunc = func;
            this._startTime = DateTime.Now.Ticks;

            SetUrl(url);

            _www = new WWW(this.strUrl);
            return true;
        }

        //请求资源初始化
        public virtual bool init(float timeOut, onHttpCallback func = null)
        {
            if (StringTools.IsNullOrEmpty(strUrl))
            {
                return false;
            }

            _timeOut = timeOut;
            _onFunc = func;
            this._startTime = DateTime.Now.Ticks;
            _www = new WWW(this.strUrl);

            return true;
        }

        protected virtual void onRecvData()
        {
            if (_onFunc != null)
            {
                _onFunc(HttpResult.Succ, _www.text);
            }
        }

        protected virtual void onFailed(HttpResult ret, string result)
        {
            if (_onFunc != null)
            {
                _onFunc(ret, result);
            }
        }

        /// <summary>
        /// Returns 200 for non-http URLs such as local files. For a STATUS header like "HTTP/1.1
        /// 404 Not Found" it returns the code, here 404. It returns 0 when the header is missing or
        /// has fewer than two parts, which update reports as "code = 0". A non-numeric code throws
        /// into the catch in update.
        /// </summary>
        private int ParseHttpRet()
        {
            if (SystemObjectEx.IsNullOrDestroyed(_www))
            {
                return 0;
            }

            if (!_www.url.StartsWith("http"))
            {
                return 200;
            }

            if (SystemObjectEx.IsNullOrDestroyed(_www.responseHeaders))
            {
                return 0;
            }
			string strRetHead = "";
			if (_www.responseHeaders.ContainsKey ("STATUS")) 
			{
				strRetHead = _www.responseHeaders ["STATUS"];

			}

            if (!StringTools.IsNullOrEmpty(strRetHead))
            {
                string[] vecRet = strRetHead.Split(' ');
                if (vecRet.Length >= 2)
                {
                    int nRet = System.Convert.ToInt32(vecRet[1]);

                    return nRet;
                }
            }
            return 0;
        }

        public void update()
        {
            // This guard keeps a finished request from calling back a second time.
            if (_isFinish)
            {
                return;
            }
            try
            {
                if (_www.isDone)
                {
                    if (!string.IsNullOrEmpty(_www.error))
                    {
                        onFailed(HttpResult.Failed, _www.error);
                    }
                    else
                    {
                        int ret = this.ParseHttpRet();
                        switch (ret)
                        {
                            case 200:
                                onRecvData();
                                break;
                            default:
                                onFailed(HttpResult.Failed, string.Format("code = {0}", ret));
                                break;
                        }
                    }

                    _isFinish = true;
                }
                else if (_timeOut > 0)
                {
                    if (GlobalTool.timeOut(_startTime) >= _timeOut)
                    {
                        onFailed(HttpResult.TimeOut, "timeOut");
                        _isFinish = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Reached, for example, when update runs before any init, since _www is then null;
                // the request ends with HttpResult.Error.
                if (_www != null)
                {
                    _www.Dispose();
                }
                onFailed(HttpResult.Error, e.Message);
                _isFinish = true;
            }

        }
    }
}

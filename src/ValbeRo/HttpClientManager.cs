/*
 * Queues HTTP GET and POST work items and advances them from Update. Each request method
 * initialises an HttpItem, adds it to the shared list and activates the GameObject so that Update
 * runs. Update steps each item and deactivates the object once the list is empty. The request
 * methods return 0 when an item is queued and -1 when the URL or item is missing.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ValbeRo
{
    /// <summary>
    /// 客户端管理
    /// </summary>
    public class HttpClientManager : MonoManagerBase<HttpClientManager, IHttpClientManager>, IHttpClientManager
    {
        #region 变量、属性

        /// <summary>
        /// Items still in progress. The req methods fill it, Update drains it, and clear empties
        /// it.
        /// </summary>
        private List<HttpItem> _httpList = new List<HttpItem>();
        
        #endregion

        #region mono functions

        protected override void onAwake()
        {
            // Starts inactive so Update stays idle until the first request.
            base.gameObject.SetActive(false);
        }

        #endregion

        #region base functions
       
        public override void clear()
        {
            _httpList.Clear();
        }

        #endregion

        public int reqHttpGet(string strUrl, float timeOut, onHttpCallback func = null)
        {
            if (string.IsNullOrEmpty(strUrl))
            {
                return -1;
            }

            HttpItem item = new HttpItem();
            item.init(strUrl, timeOut, func);

            _httpList.Add(item);
            gameObject.SetActive(true);
            return 0;
        }

        /// <summary>
        /// 注册http事件
        /// item中需包含创建指令
        /// </summary>
        /// <param name="item"></param>
        /// <param name="timeOut">0, the default, waits without a time limit</param>
        /// <param name="func"></param>
        public int reqHttpGet(HttpItem item, float timeOut = 0f, onHttpCallback func = null)
        {
            if (null == item)
            {
                return -1;
            }

            // Keeps the request data already prepared in the item; only the timeout and callback
            // are set here.
            item.init(timeOut, func);
            _httpList.Add(item);
            gameObject.SetActive(true);
            return 0;
        }

        /// <summary>
        /// 请求http-post
        /// 如果需要添加header中的parma项，请使用这种方案，对于form，key对应parma
        /// 而value将会在文本的主体中出现。
        ///     WWWForm form = new WWWForm();
        ///     form.AddField(key, value)
        ///  结果,当你做完这些,你可以用你的WWW类发送表单POST
        /// 类似构建一个http项目，并加入管理器中，具体请参照reqHttpGet
        /// </summary>
        /// <param name="strUrl"></param>
        /// <param name="data"></param>
        /// <param name="timeOut"></param>
        /// <param name="func"></param>
        public int reqHttpPost(string strUrl, WWWForm data, float timeOut, onHttpCallback func = null)
        {
            if (string.IsNullOrEmpty(strUrl))
            {
                return -1;
            }

            HttpItem item = new HttpItem();
            item.init(strUrl, data, timeOut, func);
            _httpList.Add(item);
            gameObject.SetActive(true);
            return 0;
        }

        private void Update()
        {
            // Count is read once before the loop. The loop breaks right after a removal, so the
            // shortened list is never indexed past its end.
            int num = _httpList.Count;
            if (num == 0)
            {
                // Deactivating here stops per-frame polling; any req call turns it back on.
                gameObject.SetActive(false);
                return;
            }

            for (int i = 0; i < num; i++)
            {
                HttpItem item = _httpList[i];
                item.update();

                if (item.isFinish)
                {
                    // At most one finished item is removed per frame, and the items after it are
                    // not updated that frame. For example, with three items where the first
                    // finishes, the second and third wait until the next Update.
                    _httpList.Remove(item);
                    break;
                }
            }
        }
    }
}

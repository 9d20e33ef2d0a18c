/*
 * Contract with three ways to open a URL: showUrl, showByBrowser and showWebView.
 */
using UnityEngine;
using QWData;

namespace ValbeRo
{
    public interface IBrowersManager
    {
        void showUrl(string strUrl);
        void showByBrowser(string strUrl);
        void showWebView(string strUrl);
    }
}

/*
 * Keeps the browser from opening new windows: every popup request is loaded into the existing
 * browser control instead.
 */
using CefSharp;

namespace LuckyWeChart
{
    public class OpenPageSelf : ILifeSpanHandler
    {

        #region ILifeSpanHandler 成员

        bool ILifeSpanHandler.DoClose(IWebBrowser browserControl, IBrowser browser)
        {
            
            // False lets the browser close in the default way.
            return false;
        }

        void ILifeSpanHandler.OnAfterCreated(IWebBrowser browserControl, IBrowser browser)
        {
           
        }

        void ILifeSpanHandler.OnBeforeClose(IWebBrowser browserControl, IBrowser browser)
        {
           
        }

        bool ILifeSpanHandler.OnBeforePopup(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser)
        {
            newBrowser = null;
            // The target opens in the current control; returning true cancels the popup, and
            // newBrowser stays null because no new browser is made.
            browserControl.Load(targetUrl);
            return true;
        }
        #endregion
    }
}

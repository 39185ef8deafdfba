// Stand-in for CefSharp (the Chromium control), which is not served here and whose core is
// Windows-native. It holds only the types and members that src/ uses; see ChromiumWebBrowser.cs.
using System.Collections.Generic;

namespace CefSharp
{
    /// <summary>
    /// CefSharp's IWebBrowser has many more members; this stub declares only Load.
    /// </summary>
    public interface IWebBrowser
    {
        void Load(string url);
    }

    public interface IBrowser { }
    public interface IFrame { }
    public interface IContextMenuParams { }
    public interface IRunContextMenuCallback { }
    public interface IPopupFeatures { }
    public interface IWindowInfo { }
    public interface IBrowserSettings { }

    public interface IMenuModel
    {
        void Clear();
    }

    /// <summary>
    /// These enums hold one value each, while CefSharp's CefMenuCommand, CefEventFlags and
    /// WindowOpenDisposition list many values.
    /// </summary>
    public enum CefMenuCommand { Reload }
    public enum CefEventFlags { None }
    public enum WindowOpenDisposition { NewPopup }

    public interface IContextMenuHandler
    {
        void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model);
        bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags);
        void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame);
        bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback);
    }

    public interface ILifeSpanHandler
    {
        bool DoClose(IWebBrowser browserControl, IBrowser browser);
        void OnAfterCreated(IWebBrowser browserControl, IBrowser browser);
        void OnBeforeClose(IWebBrowser browserControl, IBrowser browser);
        bool OnBeforePopup(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser);
    }

    /// <summary>
    /// The context menu that a right click builds: the stand-in's one item, Reload.
    /// </summary>
    public class MenuModel : IMenuModel
    {
        public readonly List<CefMenuCommand> Items = new List<CefMenuCommand> { CefMenuCommand.Reload };

        public void Clear()
        {
            Items.Clear();
        }
    }
}

// Stand-in for CefSharp's ChromiumWebBrowser: it reads each address for real and shows the page as
// plain text, with no HTML layout and no scripts. When CEFSHARP_STUB_WEB names a folder, that folder
// stands in for the web: scheme://host/path?query is read from <folder>/host/path (index.html where
// the path ends in '/'); otherwise the address is downloaded.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        string address;
        string source = "";

        public ILifeSpanHandler LifeSpanHandler { get; set; }
        public IContextMenuHandler MenuHandler { get; set; }

        public ChromiumWebBrowser(string address)
        {
            Load(address);
        }

        public void Load(string url)
        {
            address = url;
            try
            {
                string web = Environment.GetEnvironmentVariable("CEFSHARP_STUB_WEB");
                if (string.IsNullOrEmpty(web))
                {
                    source = new WebClient { Encoding = Encoding.UTF8 }.DownloadString(url);
                }
                else
                {
                    Uri uri = new Uri(url);
                    string path = Uri.UnescapeDataString(uri.AbsolutePath);
                    source = File.ReadAllText(Path.Combine(web, uri.Host, path.TrimStart('/') + (path.EndsWith("/") ? "index.html" : "")));
                }
            }
            catch (Exception ex)
            {
                // As a browser shows an error page.
                source = ex.Message;
            }
            Invalidate();
        }

        public void Reload()
        {
            Load(address);
        }

        /// <summary>
        /// Already completed, so a caller that waits on the UI thread cannot hang.
        /// </summary>
        public Task<string> GetSourceAsync()
        {
            return Task.FromResult(source);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            string text = WebUtility.HtmlDecode(Regex.Replace(source, "<[^>]*>", ""));
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            MenuModel model = new MenuModel();
            if (MenuHandler != null)
            {
                MenuHandler.OnBeforeContextMenu(this, null, null, null, model);
                if (MenuHandler.RunContextMenu(this, null, null, null, model, null))
                {
                    return;
                }
            }
            if (model.Items.Count > 0)
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                menu.Items.Add("Reload", null, (s, a) => Reload());
                menu.Show(this, e.Location);
            }
        }
    }
}

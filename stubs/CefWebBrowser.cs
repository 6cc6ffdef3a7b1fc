// Stand-in for the Chromium browser control: loads StartUrl as text and shows its <title>.
using System;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EAS.ChromiumBrowser
{
    public class CefWebBrowser : Control
    {
        private string error;

        public string StartUrl { get; set; }

        public string Title { get; set; }

        public event EventHandler<TitleChangedEventArgs> TitleChanged;

        public CefWebBrowser Browser => this;

        public CefWebBrowser GetHost() => this;

        public IntPtr GetWindowHandle() => Handle;

        protected override async void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            try
            {
                string page = await new WebClient { Encoding = Encoding.UTF8 }.DownloadStringTaskAsync(StartUrl);
                TitleChanged?.Invoke(this, new TitleChangedEventArgs { Title = Regex.Match(page, "(?is)<title>(.*?)</title>").Groups[1].Value });
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawString(Title + "\n" + (error ?? StartUrl), Font, Brushes.Black, 0, 0);
        }
    }

    public class TitleChangedEventArgs : EventArgs
    {
        public string Title { get; set; }
    }
}

// Stand-in for the ActiveX wrapper of Windows' web browser control, which Mono has not.
// It renders no page: it keeps the address it is at and draws it, goes home to the address in
// the HOME_PAGE environment variable (about:blank where that is unset), and raises NewWindow2
// when Ctrl+N is pressed in it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public delegate void DWebBrowserEvents2_NewWindow2EventHandler(object sender, DWebBrowserEvents2_NewWindow2Event e);

    public class DWebBrowserEvents2_NewWindow2Event
    {
        public object ppDisp;
    }

    public class AxWebBrowser : Control, ISupportInitialize
    {
        private string locationURL = "";

        public event DWebBrowserEvents2_NewWindow2EventHandler NewWindow2;

        public AxHost.State OcxState { get; set; }
        public bool RegisterAsBrowser { get; set; }
        public object Application { get { return this; } }
        public string LocationURL { get { return locationURL; } }

        public void BeginInit() { }
        public void EndInit() { }

        public void GoHome()
        {
            Navigate(Environment.GetEnvironmentVariable("HOME_PAGE") ?? "about:blank");
        }

        // Asks for a new window: the browser handed back through ppDisp goes to this one's address.
        public void RequestNewWindow()
        {
            DWebBrowserEvents2_NewWindow2Event e = new DWebBrowserEvents2_NewWindow2Event();
            if (NewWindow2 != null)
                NewWindow2(this, e);
            AxWebBrowser target = e.ppDisp as AxWebBrowser;
            if (target != null && target.RegisterAsBrowser)
                target.Navigate(locationURL);
        }

        private void Navigate(string url)
        {
            locationURL = url;
            Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyData == (Keys.Control | Keys.N))
                RequestNewWindow();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString(locationURL, Font, Brushes.Black, 0, 0);
        }
    }
}

using System;
using System.Threading;
using System.Windows.Forms;
using AxSHDocVw;
using csBrowser2;
using Xunit;

public class BrowserTests
{
    static AxWebBrowser Start(string homePage)
    {
        // Set before the form is made, because GoHome reads the variable each time it runs.
        Environment.SetEnvironmentVariable("HOME_PAGE", homePage);
        var form = new frmBrowser2();
        form.Show();
        return Settled((AxWebBrowser)form.Controls[0]);
    }

    // Pumps events until the browser has gone somewhere, so that its load timer has had its turn.
    static AxWebBrowser Settled(AxWebBrowser web)
    {
        // Gives up after 100 rounds of 10 ms, about a second, returning the browser even with no
        // address.
        for (int i = 0; i < 100 && web.LocationURL.Length == 0; i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return web;
    }

    static AxWebBrowser Web(string title)
    {
        return Settled((AxWebBrowser)User.Window(title).Controls[0]);
    }

    [Fact]
    public void StartGoesToTheHomePage()
    {
        AxWebBrowser web = Start("http://localhost/home");
        Assert.Equal("http://localhost/home", web.LocationURL);
        web.FindForm().Close();
    }

    [Fact]
    public void NewWindowOpensAsAnotherWindowAtTheOpenersAddress()
    {
        AxWebBrowser web = Start("http://localhost/page");
        // Changed so that a new window going home instead of to the opener's address would show up
        // as /home.
        Environment.SetEnvironmentVariable("HOME_PAGE", "http://localhost/home");
        web.RequestNewWindow();
        web.RequestNewWindow();
        Assert.Equal("http://localhost/page", Web("C# Browser Sample2 - 0").LocationURL);
        Assert.Equal("http://localhost/page", Web("C# Browser Sample2 - 1").LocationURL);
        web.FindForm().Close();
    }

    [Fact]
    public void ClosingABrowserClosesTheWindowsItOpened()
    {
        AxWebBrowser web = Start("http://localhost/page");
        web.RequestNewWindow();
        Web("C# Browser Sample2 - 0").RequestNewWindow();
        web.FindForm().Close();
        Assert.Empty(Application.OpenForms);
    }
}

/*
 * Checks the control sample form: clicks reach it through User.Click, and the tests expect each
 * click to place a numbered button at that point and each button to show its text in a message
 * box.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using csCtl;
using Xunit;

public class CtlTests
{
    [Fact]
    public void ClickPlacesANumberedButtonWhereItWasClicked()
    {
        var form = new frmCtl();
        form.Show();
        User.Click(form, 30, 40);
        User.Click(form, 100, 120);
        var first = (Button)form.Controls["Button0"];
        var second = (Button)form.Controls["Button1"];
        Assert.Equal(new Rectangle(30, 40, 80, 24), first.Bounds);
        // Names count from 0 while tab indexes count from 1, so the second click gives Button1
        // with TabIndex 2.
        Assert.Equal(new object[] { "Button0", 1, "Button1", 2 }, new object[] { first.Text, first.TabIndex, second.Text, second.TabIndex });
        Assert.Equal(new Point(100, 120), second.Location);
        form.Close();
    }

    [Fact]
    public void PlacedButtonShowsItsTextInAMessageBox()
    {
        var form = new frmCtl();
        form.Show();
        User.Click(form, 30, 40);
        User.Click(form, 100, 120);
        string caption = null, text = null;
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            Form box = null;
            foreach (Form f in Application.OpenForms)
                if (f != form) box = f;
            if (box == null) return;
            timer.Stop();
            caption = box.Text;
            // Mono's message box keeps its text in this field.
            text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Close();
        };
        // Started before the click: if the box is modal, PerformClick returns only once the tick,
        // run inside the box's message loop, has closed it.
        timer.Start();
        ((Button)form.Controls["Button1"]).PerformClick();
        Assert.Equal("C# Control Create Sample", caption);
        Assert.Equal("Button1", text);
        form.Close();
    }
}

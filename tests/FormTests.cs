/*
 * Checks that clicks on a form open copies titled after their opener with a counter, and that
 * closing a form closes only the copies it opened.
 */
using System.Windows.Forms;
using csForm;
using Xunit;

public class FormTests
{
    [Fact]
    public void ClickOpensCopiesTitledAfterTheirOpener()
    {
        var main = new frmForm();
        main.Show();
        User.Click(main, 10, 40);
        User.Click(main, 10, 40);
        Assert.NotNull(User.Window("C# Form - 1"));
        Form second = User.Window("C# Form - 2");
        // A click on the form's first control is expected to open a copy just as a click on the
        // form does.
        User.Click(second.Controls[0], 5, 5);
        Assert.NotNull(User.Window("C# Form - 2 - 1"));
        main.Close();
    }

    [Fact]
    public void ClosingAFormClosesTheFormsItOpened()
    {
        var main = new frmForm();
        main.Show();
        User.Click(main, 10, 40);
        User.Click(main, 10, 40);
        User.Click(User.Window("C# Form - 1"), 10, 40);
        User.Window("C# Form - 1").Close();
        Assert.Null(User.Window("C# Form - 1 - 1"));
        Assert.NotNull(User.Window("C# Form - 2"));
        main.Close();
        Assert.Empty(Application.OpenForms);
    }
}

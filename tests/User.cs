using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the forms as a user would: through the controls' own events, in real windows.
static class User
{
    public static void Click(Control control, int x, int y)
    {
        typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
    }

    public static Form Window(string title)
    {
        foreach (Form form in Application.OpenForms)
            if (form.Text == title)
                return form;
        return null;
    }
}

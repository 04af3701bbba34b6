using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// The screens answer with modal message boxes: the tests close them from a timer and read them.
internal static class MessageBoxes
{
    // Runs click and closes the message box it opens; returns that box, or null if none opened.
    internal static Form Answer(Action click)
    {
        Form box = null;
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box == null) return;
            timer.Stop();
            box.Close();
        };
        timer.Start();
        click();
        timer.Dispose();
        return box;
    }

    // The message of a box Answer returned (Mono's message box keeps it in msgbox_text), or null.
    internal static string Message(Form box) =>
        box == null ? null : (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
}

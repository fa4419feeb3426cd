/*
 * Runs the InstallActiveX entry point in a new temporary directory, with or without HiCtrl.ocx,
 * and compares the text a timer reads from the first open form's private msgbox_text field.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace InstallActiveX
{
    public class Tests
    {
        [Theory]
        [InlineData("x", " Please click the refresh button on your IE or simply press F5 ")]
        [InlineData(null, " NO .ocx file ")]
        [InlineData("", null)]
        public void RegistersOnlyWithOcx(string ocx, string text)
        {
            // A fresh directory per case keeps one case's HiCtrl.ocx out of the next.
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.GetTempPath() + Path.GetRandomFileName()).FullName);
            if (ocx != null)
            {
                File.WriteAllText("HiCtrl.ocx", ocx);
            }
            string shown = null;
            var timer = new Timer { Enabled = true };
            // Reading then closing the form lets Invoke return.
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms[0];
                shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            Assembly.Load("InstallActiveX").EntryPoint.Invoke(null, new object[] { null });
            timer.Stop();
            // shown stays null if no tick read a form.
            Assert.Equal(text, shown);
        }
    }
}

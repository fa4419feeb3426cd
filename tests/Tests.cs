using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace InstallActiveX
{
    public class Tests
    {
        [Theory]
        [InlineData(true, " Please click the refresh button on your IE or simply press F5 ")]
        [InlineData(false, " NO .ocx file ")]
        public void RegistersOnlyWithOcx(bool ocx, string text)
        {
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.GetTempPath() + Path.GetRandomFileName()).FullName);
            if (ocx)
            {
                File.WriteAllText("HiCtrl.ocx", "");
            }
            string shown = null;
            var timer = new Timer { Enabled = true };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                var box = Application.OpenForms[0];
                shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            Assembly.Load("InstallActiveX").EntryPoint.Invoke(null, new object[] { null });
            Assert.Equal(text, shown);
            Assert.Equal(ocx, System.Threading.SpinWait.SpinUntil(() => File.Exists("regsvr32.log"), 3000));
        }
    }
}

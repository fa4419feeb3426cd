/*
 * Registers HiCtrl.ocx from the working directory with regsvr32, then prompts a browser refresh;
 * registration failures go only to the console.
 */
using System.Windows;
using System.Windows.Forms;
using MessageBox = System.Windows.Forms.MessageBox;

namespace InstallActiveX
{
    class Program
    {
        static void Main(string[] args)
        {
            // The relative path resolves against the current working directory, not the
            // executable's folder.
            if (System.IO.File.Exists("HiCtrl.ocx"))
            {
                var prc = new System.Diagnostics.ProcessStartInfo();
                prc.FileName = "regsvr32.exe";
                // /s silences regsvr32's dialogs, leaving the exit code as the only result.
                prc.Arguments = "/s HiCtrl.ocx";


                try
                {
                    var process = System.Diagnostics.Process.Start(prc);
                    process.WaitForExit();
                    // A nonzero exit is thrown so it joins the catch path below.
                    if (process.ExitCode != 0)
                    {
                        throw new System.Exception("regsvr32 exit code " + process.ExitCode);
                    }
                }
                catch (System.Exception ex)
                {

                    System.Console.WriteLine("no file。\r{0}", ex);
                    // Returning skips the refresh prompt.
                    return;
                }

                MessageBox.Show(" Please click the refresh button on your IE or simply press F5 ");
            }
            else
            {
                MessageBox.Show(" NO .ocx file ");
            }




        }

    }
}

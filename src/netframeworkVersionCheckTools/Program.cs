/*
 * Reads the Release value under the registry key for the v4 Full setup, compares it with a fixed
 * threshold, and reports one of two messages on the console and in a text file on the user's
 * desktop; each run overwrites that file.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.IO;



namespace netframeworkVersionCheckTools
{
    class Program
    {

        static void Main(string[] args)
        {
            Get45or451FromRegistry();
        
        }

        private static void Get45or451FromRegistry()
        {
            using (RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
            {
                // A missing key short-circuits, so GetValue is never called on null; a missing
                // Release value arrives as null and fails the check.
                if (ndpKey != null && CheckFor45DotVersion(ndpKey.GetValue("Release")))
                {
                    Console.WriteLine("检测结果：        安装正常！");
                    outtxt("检测结果：        安装正常！");

                }
                else
                {
                    Console.WriteLine("检测结果：        无法满足需要,请下载并安装 v4.5 或更高版本！");
                    outtxt("检测结果：        无法满足需要,请下载并安装 v4.5 或更高版本！");
                }
            }
        }

        private static void outtxt(string msg)
        {
            string outDesktopDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            string outName = "检测结果.txt";

            string outPath = Path.Combine(outDesktopDirectory, outName);

            // Passing false overwrites any existing file, so it holds only the latest result,
            // written in the system default encoding.
            StreamWriter fs = new StreamWriter(outPath, false, System.Text.Encoding.Default);
            fs.WriteLine(msg);
            fs.Flush();
            fs.Close();
            fs.Dispose();
        }

        private static bool CheckFor45DotVersion(object releaseKey)
        {

            if (releaseKey == null)
            {
                return false;
            }
            // The cast expects Release stored as a DWORD, which comes back as an int; for example
            // 378389 passes and 378388 fails.
            if ((int)releaseKey >= 378389)
            {

                return true;
            }

            return false;
        }


    }
}

using System.Linq;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System;
using Microsoft.Win32;

namespace QuanoRa
{
    public class Utils
    {
        public static ResourceManager LangRescManager = new ResourceManager("QuanoRa.Resources.lang", typeof(MainForm).Assembly);

        // Get the resource string base on the language setting.
        public static string GetCtrlText(string ctrlId)
        {
            if (LangRescManager == null)
            {
                return "";
            }
            if (string.IsNullOrEmpty(ctrlId))
            {
                return "";
            }
            // Uses the thread's CurrentUICulture, and returns null when the key is absent.
            return LangRescManager.GetString(ctrlId);
        }

        /// <summary>
        /// Data folder
        /// </summary>
        /// <returns></returns>
        public static string DataFolder()
        {
            // Ends with a backslash, which AssistantDataFolder relies on when it appends without a
            // separator.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
                + @"\MivoZa\MivoZaSECG5.0\";
            return folder;
        }

        // Get the assistant data folder.
        public static string AssistantDataFolder()
        {
            return Utils.DataFolder() + "assistant";
        }

        // Opens the URL in the browser. On Unix, where Mono's Process.Start(url) cannot open a URL,
        // xdg-open is started with it.
        public static void OpenUrl(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                System.Diagnostics.Process.Start("xdg-open", "\"" + url + "\"");
            }
            else
            {
                System.Diagnostics.Process.Start(url);
            }
        }

        // arg server the version number getting from server
        // arg tool the version number of this tool
        // Return  -1 if sever version is lower than tool. 
        // Return  0 if version from server is euqal to local version. 
        // Return  1 if version from server is greatr than local version. 
        public static int CheckVersion(string server, string tool)
        {
            // if versions are the same, return 0  
            if (string.Compare(server, tool) == 0) return 0;
            // Segments are compared as numbers, not text. For example, server "1.10" against tool
            // "1.9" gives 10 > 9, so the result is 1.
            string[] arr1 = server.Split('.');
            string[] arr2 = tool.Split('.');
            int len = Math.Max(arr1.Length, arr2.Length);
            for (int i = 0; i < len; i++)
            {
                int num1 = i < arr1.Length ? int.Parse(arr1[i]) : 0;
                // An empty or missing tool segment counts as 0.
                int num2 = (i >= arr2.Length || string.IsNullOrEmpty(arr2[i])) ? 0 : int.Parse(arr2[i]);
                // The first differing segment decides the result, and later segments are ignored.
                if (num1 != num2) return (num1 < num2) ? -1 : 1;
            }
            return 0;
        }
    }
}

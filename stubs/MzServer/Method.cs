// Stand-in for the maker's MzServer library: message boxes, the INI file, packing, the desktop's
// opener and web requests, with only the members the program calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace MzServer.Method
{
    public static class Messagem
    {
        public static void Warning(string text)
        {
            MessageBox.Show(text, AppStatic.AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Error(string text)
        {
            MessageBox.Show(text, AppStatic.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Asterisk(string text)
        {
            MessageBox.Show(text, AppStatic.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>Asks Yes or No; true on Yes.</summary>
        public static bool QuestionByBool(string text)
        {
            return MessageBox.Show(text, AppStatic.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }

    /// <summary>Reads and writes keys of an INI file, section by section.</summary>
    public class IniHelper
    {
        private readonly string path;

        private readonly string defaultValue;

        public IniHelper(string path, string defaultValue)
        {
            this.path = path;
            this.defaultValue = defaultValue;
        }

        public string GetValue(string section, string key)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            return index < 0 ? defaultValue : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        public void SetValue(string section, string key, object value)
        {
            List<string> lines = ReadLines();
            string line = key + "=" + value;
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                lines[index] = line;
            }
            else
            {
                int sectionIndex = lines.FindIndex(l => l.Trim() == "[" + section + "]");
                if (sectionIndex < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(line);
                }
                else
                {
                    lines.Insert(sectionIndex + 1, line);
                }
            }
            File.WriteAllLines(path, lines);
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        /// <summary>The line index of the key within the section, or -1.</summary>
        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = line == "[" + section + "]";
                }
                else if (inSection && line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim() == key)
                {
                    return i;
                }
            }
            return -1;
        }
    }

    /// <summary>WinRAR is a host program that is not here: this packs the file into a zip archive at the archive path.</summary>
    public static class WinRar
    {
        /// <summary>Packs the named file of the folder into the archive, replacing an earlier one; the password is not applied.</summary>
        public static void RAR(string archive, string folder, string file, string password)
        {
            File.Delete(archive);
            using (ZipArchive zip = ZipFile.Open(archive, ZipArchiveMode.Create))
            {
                zip.CreateEntryFromFile(Path.Combine(folder, file), file);
            }
        }
    }

    public static class LocationFile
    {
        /// <summary>Opens the file's folder through the desktop's opener (xdg-open).</summary>
        public static void ExplorerFile(string path)
        {
            Process.Start("xdg-open", "\"" + Path.GetDirectoryName(Path.GetFullPath(path)) + "\"");
        }
    }

    public class HtmlPage
    {
        public string InneHtml { get; set; }
    }

    public static class UrlHtml
    {
        /// <summary>
        /// A GET of the url decoded with the named encoding; the page text is empty on any failure.
        /// The callers' third argument is hidden, so its meaning is not known and it is not used.
        /// </summary>
        public static HtmlPage GetHttpWebRequest(string url, string encoding, string option)
        {
            HtmlPage page = new HtmlPage { InneHtml = "" };
            try
            {
                using (WebResponse response = WebRequest.Create(url).GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(encoding)))
                {
                    page.InneHtml = reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
            }
            return page;
        }
    }

    public static class UrlHelper
    {
        public static string ConverUrlCoding(string text)
        {
            return Uri.EscapeDataString(text);
        }
    }
}

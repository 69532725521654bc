/*
 * Tests ConfigIni against a temporary copy of the settings file shipped beside the tests, swapping
 * its private static iniHelper and changedKeys fields by reflection so each Start acts as a fresh
 * program start. The first test sets values, saves, restarts on the same file and reads them back.
 * The second fills the Setting dialog's private text boxes, calls its private save handler and
 * counts the message boxes it shows, checking what ends up in the file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MzServer.Method;
using Xunit;

namespace DRATEREX.Tests
{
    public class ConfigIniTests
    {
        /// <summary>
        /// Points ConfigIni at the settings file as a new start of the program would find it: the
        /// test host's startup folder is not this output folder, and nothing is set yet.
        /// </summary>
        private static void Start(string iniPath)
        {
            // GetField needs the exact private field names; a wrong name makes it return null and
            // SetValue then throws a NullReferenceException.
            typeof(ConfigIni).GetField("iniHelper", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new IniHelper(iniPath, ""));
            typeof(ConfigIni).GetField("changedKeys", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "");
        }

        /// <summary>Starts on a copy of the settings file that the build puts beside the tests, and returns its path.</summary>
        internal static string StartWithCopy()
        {
            // A Guid name gives each test its own copy, so saves never write to the shipped file.
            string iniPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "进程设置.ini"), iniPath);
            Start(iniPath);
            return iniPath;
        }

        [Fact]
        public void ChangedSettingsAreSavedUnderTheKeysTheyAreReadFrom()
        {
            string iniPath = StartWithCopy();
            // The fresh copy starts with TBPageDelayed at 1000.
            Assert.Equal(1000, ConfigIni.TBPageDelayed);

            ConfigIni.TBPageDelayed = 1500;
            ConfigIni.SearchPage = 3;
            ConfigIni.Promotion = "example.test";
            // The new value is read back before Save, so the setter takes effect in memory at
            // once.
            Assert.Equal(1500, ConfigIni.TBPageDelayed);
            ConfigIni.Save();

            // Restarting on the same file checks that Save wrote all three values to it.
            Start(iniPath);
            Assert.Equal(1500, ConfigIni.TBPageDelayed);
            Assert.Equal(3, ConfigIni.SearchPage);
            Assert.Equal("example.test", ConfigIni.Promotion);
            // TMPageDelayed and ContactTimeout were never set, so after the save they still read
            // 1000 and 30.
            Assert.Equal(1000, ConfigIni.TMPageDelayed);
            Assert.Equal(30, ConfigIni.ContactTimeout);
            File.Delete(iniPath);
        }

        [Fact]
        public void SettingDialogRejectsBoxesThatHoldNoWholeNumberAndSetsNothing()
        {
            string iniPath = StartWithCopy();
            using (Setting setting = new Setting())
            {
                Box(setting, "txtTaobaoDelay").Text = "1500";
                Box(setting, "txtTmallDelay").Text = "";
                Box(setting, "txtAlibabaDelay").Text = "1000";
                Box(setting, "txtSearchPage").Text = "3";
                // With the Tmall box empty the save shows no message box, yet TBPageDelayed stays
                // 1000 although its box holds 1500.
                Assert.Equal(0, ClickSave(setting));
                Assert.Equal(1000, ConfigIni.TBPageDelayed);

                Box(setting, "txtTmallDelay").Text = "1000";
                Box(setting, "txtSearchPage").Text = "";
                // With the search-page box empty instead, exactly one message box is shown and
                // again nothing is set.
                Assert.Equal(1, ClickSave(setting));
                Assert.Equal(1000, ConfigIni.TBPageDelayed);
            }
            // After a restart the file still holds 1000 and 5, so neither click wrote to it.
            Start(iniPath);
            Assert.Equal(1000, ConfigIni.TBPageDelayed);
            Assert.Equal(5, ConfigIni.SearchPage);
            File.Delete(iniPath);
        }

        private static TextBox Box(Setting setting, string name)
        {
            // A wrong field name makes GetField return null and GetValue throw a
            // NullReferenceException.
            return (TextBox)typeof(Setting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(setting);
        }

        /// <summary>Clicks Save and returns how many message boxes it showed, closing each from a timer in its loop.</summary>
        private static int ClickSave(Setting setting)
        {
            int shown = 0;
            // A WinForms Timer ticks only while a message loop runs on its thread; each modal box
            // runs one, which lets this timer close the box so btnSave_Click can go on.
            using (Timer timer = new Timer { Interval = 300 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Every open form other than the Setting window is counted as a shown box; the
                    // break closes at most one per tick.
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form != setting)
                        {
                            shown++;
                            form.Close();
                            break;
                        }
                    }
                };
                timer.Start();
                // The private handler is called directly with a null sender; Invoke returns only
                // once every box it showed has been closed.
                typeof(Setting).GetMethod("btnSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(setting, new object[] { null, EventArgs.Empty });
            }
            // shown is read after the timer is disposed, so no later tick can change it.
            return shown;
        }
    }
}

using System;
using System.IO;
using System.Reflection;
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
            typeof(ConfigIni).GetField("iniHelper", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new IniHelper(iniPath, ""));
            typeof(ConfigIni).GetField("changedKeys", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "");
        }

        [Fact]
        public void ChangedSettingsAreSavedUnderTheKeysTheyAreReadFrom()
        {
            string iniPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "进程设置.ini"), iniPath);
            Start(iniPath);
            Assert.Equal(1000, ConfigIni.TBPageDelayed);

            ConfigIni.TBPageDelayed = 1500;
            ConfigIni.SearchPage = 3;
            ConfigIni.Promotion = "example.test";
            Assert.Equal(1500, ConfigIni.TBPageDelayed);
            ConfigIni.Save();

            Start(iniPath);
            Assert.Equal(1500, ConfigIni.TBPageDelayed);
            Assert.Equal(3, ConfigIni.SearchPage);
            Assert.Equal("example.test", ConfigIni.Promotion);
            Assert.Equal(1000, ConfigIni.TMPageDelayed);
            Assert.Equal(30, ConfigIni.ContactTimeout);
            File.Delete(iniPath);
        }
    }
}

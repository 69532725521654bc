/*
 * Exposes settings from one section of an INI file beside the executable as static typed
 * properties. Each getter rereads the file on every call until its setter runs, then returns the
 * in-memory value instead. MarkChanged records both the key and the property name, and Save walks
 * the public static properties by reflection, writing back only the recorded ones. Nothing clears
 * these records, so set values keep being served from memory after saving.
 */
using MzServer.Method;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DRATEREX
{
	public class ConfigIni
	{
		private static string iniPath = Application.StartupPath + "\\进程设置.ini";

		private static string sectionName = "进程设置";

		private static IniHelper iniHelper;

		/// <summary>
		/// Fields like this one are read only once their key is in changedKeys; until then the file
		/// value is returned.
		/// </summary>
		private static int contactTimeout;

		private static string promotion;

		private static string rejectVersion;

		private static int tbPageDelayed;

		private static int tmPageDelayed;

		private static int alibabaPageDelayed;

		private static int searchPage;

		/// <summary>
		/// Holds every changed key concatenated with no separator, so each lookup is a substring
		/// test against this string.
		/// </summary>
		private static string changedKeys;

		private static Dictionary<string, string> changedProperties = new Dictionary<string, string>();

		public static int ContactTimeout
		{
			get
			{
				string text = "联系对象超时";
				if (changedKeys.Contains(text))
				{
					return contactTimeout;
				}
				// int.Parse throws if the stored text is not an integer, so a malformed entry
				// fails here with no fallback.
				return int.Parse(iniHelper.GetValue(sectionName, text));
			}
			set
			{
				contactTimeout = value;
				MarkChanged("联系对象超时");
			}
		}

		public static string Promotion
		{
			get
			{
				string text = "群发消息内容";
				if (!changedKeys.Contains(text))
				{
					return iniHelper.GetValue(sectionName, text);
				}
				return promotion;
			}
			set
			{
				promotion = value;
				MarkChanged("群发消息内容");
			}
		}

		public static string RejectVersion
		{
			get
			{
				string text = "拒绝资料的版本号";
				if (changedKeys.Contains(text))
				{
					return rejectVersion;
				}
				return iniHelper.GetValue(sectionName, text);
			}
			set
			{
				rejectVersion = value;
				MarkChanged("拒绝资料的版本号");
			}
		}

		public static int TBPageDelayed
		{
			get
			{
				string text = "淘宝页码延迟";
				if (changedKeys.Contains(text))
				{
					return tbPageDelayed;
				}
				return int.Parse(iniHelper.GetValue(sectionName, text));
			}
			set
			{
				tbPageDelayed = value;
				MarkChanged("淘宝页码延迟");
			}
		}

		public static int TMPageDelayed
		{
			get
			{
				string text = "天猫页码延迟";
				if (changedKeys.Contains(text))
				{
					return tmPageDelayed;
				}
				return int.Parse(iniHelper.GetValue(sectionName, text));
			}
			set
			{
				tmPageDelayed = value;
				MarkChanged("天猫页码延迟");
			}
		}

		public static int AlibabaPageDelayed
		{
			get
			{
				string text = "阿里页码延迟";
				if (changedKeys.Contains(text))
				{
					return alibabaPageDelayed;
				}
				return int.Parse(iniHelper.GetValue(sectionName, text));
			}
			set
			{
				alibabaPageDelayed = value;
				MarkChanged("阿里页码延迟");
			}
		}

		public static int SearchPage
		{
			get
			{
				string text = "阿里搜索页码设置";
				if (changedKeys.Contains(text))
				{
					return searchPage;
				}
				return int.Parse(iniHelper.GetValue(sectionName, text));
			}
			set
			{
				searchPage = value;
				MarkChanged("阿里搜索页码设置");
			}
		}

		private static void MarkChanged(string key, [CallerMemberName] string property = "")
		{
			// CallerMemberName fills property with the calling setter's property name, e.g.
			// "SearchPage", which Save matches against PropertyInfo.Name.
			changedProperties[property] = key;
			// Skips a key already present, so repeated sets of one property leave the string
			// unchanged.
			if (!changedKeys.Contains(key))
			{
				changedKeys = changedKeys + key;
			}
		}

		public static void Save()
		{
			PropertyInfo[] array = GetPublicStaticProperties();
			for (int i = 0; i < array.Length; i++)
			{
				PropertyInfo propertyInfo = array[i];
				// Writes each property set this session under the key its getter reads, reading the
				// value through that getter.
				if (changedProperties.ContainsKey(propertyInfo.Name))
				{
					iniHelper.SetValue(sectionName, changedProperties[propertyInfo.Name], propertyInfo.GetValue(null, null));
				}
			}
		}

		private static PropertyInfo[] GetPublicStaticProperties()
		{
			// Stays null if GetProperties throws.
			PropertyInfo[] properties = null;
			try
			{
				Type type = typeof(ConfigIni);
				properties = type.GetProperties(BindingFlags.Static | BindingFlags.Public);
			}
			catch (Exception)
			{
			}
			return properties;
		}

		static ConfigIni()
		{
			iniHelper = new IniHelper(iniPath, "");
			// Getters call Contains on changedKeys, which would throw while it is null, so it is
			// set to empty here before any getter runs. Field initializers have already set
			// iniPath by this point.
			changedKeys = "";
		}
	}
}

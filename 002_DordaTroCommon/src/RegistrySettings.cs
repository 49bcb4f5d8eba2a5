/*
 * Wraps one registry key under HKEY_CURRENT_USER for typed reads and writes of named values.
 * DefaultKeyName must be set before any factory or static helper is called, or an
 * ArgumentNullException is thrown. A writable instance creates the subkey, while a read-only one
 * leaves Store null when the subkey is missing; then reads return their defaults and writes throw.
 * The static helpers open and dispose a fresh instance on each call.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.IO;

namespace DordaTro.Common
{
	public partial class RegistrySettings : IDisposable
	{
		public static string DefaultKeyName;

		RegistryKey Store;

		private RegistrySettings(RegistryKey root, string subKey, bool writable)
		{
			// CreateSubKey opens or creates the key; OpenSubKey returns null for a missing key.
			Store = writable ? root.CreateSubKey(subKey) : root.OpenSubKey(subKey, false);
		}

		public void Dispose()
		{
			if (Store != null)
			{
				Store.Close();
				Store = null;
			}
		}

        public static RegistrySettings CreateDefaultRegistrySettings(bool Writable)
        {
            return CreateDefaultRegistrySettings(null, Writable);
        }

		public static RegistrySettings CreateDefaultRegistrySettings(string SettingDirectory, bool Writable)
		{
			if (string.IsNullOrEmpty(DefaultKeyName))
				throw new ArgumentNullException("Default registry key name is not provided.");

            if (string.IsNullOrEmpty(SettingDirectory))
                SettingDirectory = DefaultKeyName;
            else
                SettingDirectory = Path.Combine(DefaultKeyName, SettingDirectory);
			return new RegistrySettings(Registry.CurrentUser, SettingDirectory, Writable);
		}

		public T GetSetting<T>(string SettingName, T DefaultValue)
		{
			if (Store == null)
				return DefaultValue;

			try
			{
				// GetValue yields DefaultValue for an absent value; ChangeType turns stored data
				// such as the string "5" into int 5, and any conversion failure also returns the
				// default.
				return (T)Convert.ChangeType(Store.GetValue(SettingName, DefaultValue), typeof(T));
			}
			catch (Exception)
			{
				return DefaultValue;
			}
		}

		public void SetSetting<T>(string SettingName, T Value)
		{
			if (Store == null)
				throw new ArgumentNullException("Key", "Registry key is open as read-only.");

			Store.SetValue(SettingName, Value);
		}

		public object this[string SettingName]
		{
			get
			{
				return GetSetting<object>(SettingName, null);
			}
			set
			{
				SetSetting<object>(SettingName, value);
			}
		}

		public static T GetDefaultSetting<T>(string SettingName, T DefaultValue)
		{
			// "Grid\Width" splits into subkey "Grid" and value "Width"; a name without a separator
			// gives an empty directory, so DefaultKeyName itself is used.
			string s = Path.GetDirectoryName(SettingName);
			string t = Path.GetFileName(SettingName);
			using (RegistrySettings store = CreateDefaultRegistrySettings(s, false))
			{
				return store.GetSetting(t, DefaultValue);
			}
		}

		public static void SetDefaultSetting<T>(string SettingName, T Value)
		{
			string s = Path.GetDirectoryName(SettingName);
			string t = Path.GetFileName(SettingName);
			using (RegistrySettings store = CreateDefaultRegistrySettings(s, true))
			{
				store.SetSetting(t, Value);
			}
		}
	}
}

using System;
using System.Collections;
using Microsoft.Win32;
using System.Windows.Forms;

namespace prinonia
{
    /// <summary>
    /// Keeps the program's settings as string values under HKEY_CURRENT_USER\Software\ and the
    /// application name. The value names are those of regArr, their defaults those of regArrVal
    /// at the same index.
    /// </summary>
    class registry_helper
    {
        string keyName { get; set; }

        public registry_helper()
        {
            keyName = "Software\\" + Properties.Settings.Default.appName;
        }

        public void set_startup_values()
        {
            // Only values that are not stored yet get their default, so the user's choices stay.
            for (int i = 0; i < Properties.Settings.Default.regArr.Count; i++)
            {
                if (read_registry(Properties.Settings.Default.regArr[i]) == null)
                {
                    write_registry(Properties.Settings.Default.regArr[i], Properties.Settings.Default.regArrVal[i]);
                }
            }
        }

        public string read_registry(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyName))
            {
                if (key == null)
                {
                    return null;
                }
                object value = key.GetValue(name);
                return value == null ? null : value.ToString();
            }
        }

        public void write_registry(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
            {
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// The stored favourites, e.g. "228,243" gives ["228", "243"]; null when none are stored.
        /// </summary>
        public ArrayList GetFavIDs()
        {
            string favs = read_registry(Properties.Settings.Default.regArr[6]);
            if (string.IsNullOrEmpty(favs))
            {
                return null;
            }
            return new ArrayList(favs.Split(','));
        }

        public void SaveFavIDs(string favIDs)
        {
            // A null list is stored as an empty one.
            write_registry(Properties.Settings.Default.regArr[6], favIDs ?? string.Empty);
        }

        public void set_startup(string appName, bool startup)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run"))
            {
                if (startup)
                {
                    key.SetValue(appName, "\"" + Application.ExecutablePath + "\"");
                }
                else
                {
                    key.DeleteValue(appName, false);
                }
            }
        }
    }
}

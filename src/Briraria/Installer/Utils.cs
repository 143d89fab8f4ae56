/*
 * Registry checks for an installer. One finds whether .NET Framework 4.7.1 or later is present,
 * and the other whether a program with a matching name is already installed.
 * IsApplicationInstalled tries four uninstall or product lists in turn and stops at the first hit,
 * with ExistsInSubKey scanning each list.
 */
using System;
using Microsoft.Win32;

namespace Briraria.Installer
{
    public static class Utils
    {
        public static bool IsDotNet471PlusInstalled()
        {
            // Reads the 32-bit registry view of the machine hive. A missing key or a missing
            // Release value both count as not installed.
            using (var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
            {
                if (key == null || key.GetValue("Release") == null) return false;
                // 461308 is the Release value for 4.7.1, and any higher value means a later
                // version. The cast expects the value to be stored as an integer.
                return (int)key.GetValue("Release") >= 461308;
            }
        }

        /// <summary>
        /// Checks four lists in turn: per-user uninstall entries, machine uninstall entries, 32-bit
        /// uninstall entries under Wow6432Node, and Installer products. The products list is
        /// matched by ProductName, not DisplayName. Returns false only when all four miss.
        /// </summary>
        public static bool IsApplicationInstalled(string pName)
        {
            var key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            if (ExistsInSubKey(Registry.CurrentUser, key, "DisplayName", pName)) return true;
            if (ExistsInSubKey(Registry.LocalMachine, key, "DisplayName", pName)) return true;
            key = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
            if (ExistsInSubKey(Registry.LocalMachine, key, "DisplayName", pName)) return true;
            key = @"SOFTWARE\Classes\Installer\Products";
            if (ExistsInSubKey(Registry.LocalMachine, key, "ProductName", pName)) return true;
            return false;  
        }

        /// <summary>
        /// A missing parent key gives false. Child keys that can't be opened, or that lack the
        /// named value, are skipped.
        /// </summary>
        private static bool ExistsInSubKey(RegistryKey pRoot, string pSubKeyName, string pAttributeName, string pName)
        {
            using (var subkey = pRoot.OpenSubKey(pSubKeyName))
            {
                if (subkey == null) return false;
                foreach (var key in subkey.GetSubKeyNames())
                {
                    using (var sub = subkey.OpenSubKey(key))
                    {
                        if (sub == null) continue;
                        var displayName = (string)sub.GetValue(pAttributeName);
                        // The match is a case-insensitive substring match, so "Briraria" also
                        // matches "Briraria Server".
                        if (displayName != null && displayName.ToLower().Contains(pName.ToLower())) return true;
                    }
                }
            }
            return false;
        }
    }
}

/*
 * Opens registry keys and reads values from the local-machine and current-user hives, using the
 * 64-bit view on a 64-bit OS and the 32-bit view otherwise. The value readers open a key through
 * the openers and dispose it; keys returned by the openers belong to the caller.
 */
using System;
using Microsoft.Win32;

namespace GaltaTra.Utils
{
    public class RegistryHelpers
    {
        public static RegistryKey GetRegistryKeyHKLM()
        {
            return GetRegistryKeyHKLM(null);
        }

        public static RegistryKey GetRegistryKeyHKCU()
        {
            return GetRegistryKeyHKCU(null);
        }

        public static RegistryKey GetRegistryKeyHKLM(string keyPath)
        {
            // On a 64-bit OS even a 32-bit process reads the 64-bit view.
            var local = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);

            // A null or empty path returns the open base key, which the caller must dispose.
            if (string.IsNullOrEmpty(keyPath))
            {
                return local;
            }

            // Opens read-only and returns null when the sub-path does not exist; the base key is
            // disposed here, the sub-key stays open for the caller.
            var reg = local.OpenSubKey(keyPath);
            local.Dispose();

            return reg;
        }

        public static RegistryKey GetRegistryKeyHKCU(string keyPath)
        {
            var local = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);

            if (string.IsNullOrEmpty(keyPath))
            {
                return local;
            }

            var reg = local.OpenSubKey(keyPath);            
            local.Dispose();

            return reg;
        }

        public static object GetRegistryValueHKLM(string keyPath,string keyName)
        {
            var reg = GetRegistryKeyHKLM(keyPath);

            // A using block on null is allowed; a missing key or missing value both yield null.
            using (reg)
                return reg == null ? null : reg.GetValue(keyName);
        }

        public static object GetRegistryValueHKCU(string keyPath, string keyName)
        {
            var reg = GetRegistryKeyHKCU(keyPath);

            // Null handling matches the local-machine reader.
            using (reg)
                return reg == null ? null : reg.GetValue(keyName);
        }
    }
}

using System;
using GaltaTra.Utils;
using Microsoft.Win32;
using Xunit;

public class RegistryHelpersTests
{
    [Fact]
    public void ReadsValuesAndRootsAndGivesNullForWhatIsMissingInBothHives()
    {
        Check(Registry.CurrentUser, RegistryHelpers.GetRegistryKeyHKCU, RegistryHelpers.GetRegistryValueHKCU);
        // Creating keys under HKLM needs write access to that hive.
        Check(Registry.LocalMachine, RegistryHelpers.GetRegistryKeyHKLM, RegistryHelpers.GetRegistryValueHKLM);
    }

    private static void Check(RegistryKey hive, Func<string, RegistryKey> getKey, Func<string, string, object> getValue)
    {
        // The GUID gives each run its own key, so existing values cannot interfere.
        string path = "Software\\GaltaTraUtilsTest" + Guid.NewGuid().ToString("N");
        using (var key = hive.CreateSubKey(path))
        {
            key.SetValue("Name", "value");
        }
        try
        {
            Assert.Equal("value", getValue(path, "Name"));
            Assert.Null(getValue(path, "Missing"));
            // A missing value and a missing key both give null rather than throwing.
            Assert.Null(getValue(path + "\\Missing", "Name"));
            // A null or empty path returns the hive root itself.
            Assert.Equal(hive.Name, getKey(null).Name);
            Assert.Equal(hive.Name, getKey("").Name);
        }
        finally
        {
            hive.DeleteSubKeyTree(path);
        }
    }
}

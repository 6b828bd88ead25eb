/*
 * Looks up one registry value named on the command line and prints it, or prints a not-found
 * message when the lookup returns null.
 */
using System;
using GaltaTra.Utils;

// Usage: RegistryExample.exe HKLM|HKCU <keyPath> <valueName>
class RegistryExample
{
    static void Main(string[] args)
    {
        // The comparison is exact and case-sensitive, so any first argument other than "HKLM"
        // reads from HKCU; fewer than three arguments throw IndexOutOfRangeException.
        var value = args[0] == "HKLM" ? RegistryHelpers.GetRegistryValueHKLM(args[1], args[2]) : RegistryHelpers.GetRegistryValueHKCU(args[1], args[2]);

        Console.WriteLine(value == null ? "Nothing found at " + args[0] + "\\" + args[1] + " " + args[2] : value);
    }
}

using System.Collections;
using System.IO;
using Xunit;

public class MetaServerTests
{
    [Fact]
    public void InstallWritesTheServerSettingsIntoTheThreeIniFiles()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string old = Directory.GetCurrentDirectory();
        Directory.CreateDirectory(dir);
        // The current directory is restored in finally, so a throwing Install does not leave later
        // tests in the temporary directory.
        Directory.SetCurrentDirectory(dir);
        try
        {
            new MetaServer.Setup.MetaServer().Install(new Hashtable());
        }
        finally
        {
            Directory.SetCurrentDirectory(old);
        }

        // The expected startpath is the directory of the assembly that holds MetaServer, plus a
        // trailing backslash.
        string bin = Path.GetDirectoryName(typeof(MetaServer.Setup.MetaServer).Assembly.Location);
        Assert.Equal(new[] { "[winros]", "InternetConnection=1", "startpath=" + bin + "\\", "ProductCode=Signal",
            "LocalServer=1", "InternetUserName=Local", "InternetPassword=Local", "freeze=1", "Regional=0",
            "[TickApp]", "Start=0", "Days=1", "Visible=0", "[NewsApp]", "Days=5", "Visible=0", "Start=1" },
            File.ReadAllLines(Path.Combine(dir, "C:\\Windows\\Winros.ini")));
        Assert.Equal(new[] { "[NewsApp]", "Days=5", "Visible=0", "[LAYOUTFRAME]", "HostIPAddress=127.0.0.1" },
            File.ReadAllLines(Path.Combine(dir, "C:\\Windows\\reader.ini")));
        Assert.Equal(new[] { "[WsApp]", "DailyHost=127.0.0.1", "TicHost=127.0.0.1", "IntlTicHost=127.0.0.1" },
            File.ReadAllLines(Path.Combine(dir, "C:\\Windows\\WinSig.ini")));
        Directory.Delete(dir, true);
    }

    [Fact]
    public void UninstallRunsToTheEnd()
    {
        // This passes whenever Uninstall throws nothing; no state is checked.
        new MetaServer.Setup.MetaServer().Uninstall(new Hashtable());
    }
}

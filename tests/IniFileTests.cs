using System.IO;
using GaltaTra.Utils;
using Xunit;

public class IniFileTests
{
    [Fact]
    public void WriteReplacesInPlaceAppendsToTheSectionOrFileAndKeepsOtherLines()
    {
        string path = Path.GetTempFileName();
        File.WriteAllLines(path, new[] { "; settings", "[First]", "Name = old", "", "[Second]", "Other=1" });
        var ini = new IniFile(path);

        ini.IniWriteValue("first", "NAME", "new");
        ini.IniWriteValue("FIRST", "Added", "2");
        ini.IniWriteValue("Third", "Key", "3");

        // The replaced line takes the caller's key spelling and loses the spaces around '='. The
        // blank line stays below the appended key.
        Assert.Equal(new[] { "; settings", "[First]", "NAME=new", "Added=2", "", "[Second]", "Other=1", "[Third]", "Key=3" },
            File.ReadAllLines(path));
        File.Delete(path);
    }
}

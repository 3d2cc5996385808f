using System;
using System.IO;
using System.Reflection;
using RemoteFilter;
using Xunit;

public class RemoteFilterTests
{
    // The version-header prefix and the line separators are hidden texts: the table's own getters
    // supply them at run time, so the input is composed without spelling them out.
    static string Table(string getter) =>
        (string)typeof(RemoteTextFilter).Assembly.GetType("Resources.StringTable")
            .GetMethod(getter, BindingFlags.Static | BindingFlags.Public).Invoke(null, null);

    [Fact]
    public void DownloadFiltered_KeepsOnlyBlocksNewerThanTheClientVersion()
    {
        string p = Table("GetPrefix"), nl = Table("GetSeparator1");
        string file = Path.GetTempFileName();
        File.WriteAllText(file, string.Join(nl, p + "1.0", "old note", p + "2.1", "new note", p + "1.5", "older again", p + "3", "newest"));
        string result = RemoteTextFilter.DownloadFiltered(new Uri(file).AbsoluteUri, "2.0");
        Assert.Contains("new note", result);
        Assert.Contains("newest", result);
        Assert.DoesNotContain("old note", result);
        Assert.DoesNotContain("older again", result);
        Assert.Null(RemoteTextFilter.DownloadFiltered(new Uri(file).AbsoluteUri, "9.0"));
        Assert.Null(RemoteTextFilter.DownloadFiltered(new Uri(Path.Combine(Path.GetTempPath(), "missing.txt")).AbsoluteUri, "1.0"));
    }
}

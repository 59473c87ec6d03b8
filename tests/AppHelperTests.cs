/*
 * Tests AppHelper with xUnit. GetAppConfig lookups must match keys exactly, and SetValue runs
 * against a config file the test writes beside Application.StartupPath, which is then reloaded as
 * XML.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Helper;
using Xunit;

public class AppHelperTests
{
    [Fact]
    public void GetAppConfigMatchesKeyExactly()
    {
        Assert.Equal("example.org", AppHelper.GetAppConfig("Site"));
        // A lowercase key returns null, so lookup is case-sensitive.
        Assert.Null(AppHelper.GetAppConfig("site"));
        Assert.Null(AppHelper.GetAppConfig("Missing"));
    }

    [Fact]
    public void SetValueUpdatesFirstMatchOrAppends()
    {
        string path = Application.StartupPath + "/排名宝.EXE.config";
        // Two add elements share key A so the test can show that only the first match changes.
        File.WriteAllText(path, "<configuration><appSettings><add key=\"A\" value=\"1\" />" +
            "<add key=\"A\" value=\"2\" /></appSettings></configuration>");
        try
        {
            AppHelper.SetValue("A", "3");
            AppHelper.SetValue("B", "4");
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(path);
            XmlNodeList adds = xDoc.SelectNodes("/configuration/appSettings/add");
            // 3 replaced 1 in the first A, the second A keeps 2, and B=4 is appended last.
            Assert.Equal(3, adds.Count);
            Assert.Equal("3", ((XmlElement)adds[0]).GetAttribute("value"));
            Assert.Equal("2", ((XmlElement)adds[1]).GetAttribute("value"));
            Assert.Equal("B", ((XmlElement)adds[2]).GetAttribute("key"));
            Assert.Equal("4", ((XmlElement)adds[2]).GetAttribute("value"));
        }
        finally
        {
            // Runs in finally, so a failed assertion still removes the written file.
            File.Delete(path);
        }
    }
}

/*
 * Runs ToolTip's coded steps against the shipped site file, where they pass, and against a
 * temporary copy with the $18.00 tooltip set to $10.00, where the ToolTip step must throw an error
 * naming $10.00; it also checks that the Pages tree finds text blocks by their text.
 */
using ArtOfTest.WebAii.Core;
using SilverlightTesting;
using Xunit;

public class ToolTipTests
{
    static readonly string Site = Path.Combine(AppContext.BaseDirectory, "../../../../stubs/demos.telerik.com.xml");

    // As the runner joins them: a manager on the site file, then ToolTip's LoadPage step.
    static ToolTip Load(string siteFile)
    {
        new Manager(siteFile);
        var test = new ToolTip();
        test.LoadPage_CodedStep();
        return test;
    }

    [Fact]
    public void StepsPassOnTheShippedSite() => Load(Site).ToolTip_CodedStep();

    [Fact]
    public void ToolTipStepFailsOnAnotherValue()
    {
        var siteFile = Path.GetTempFileName();
        // Replace changes nothing if this exact attribute text is missing from the site file; the
        // step would then pass and ThrowsAny would fail.
        File.WriteAllText(siteFile, File.ReadAllText(Site).Replace("tooltip=\"$18.00\"", "tooltip=\"$10.00\""));
        var error = Assert.ThrowsAny<Exception>(Load(siteFile).ToolTip_CodedStep);
        Assert.Contains("$10.00", error.Message);
    }

    [Fact]
    public void PagesFindsTextBlocksByText()
    {
        var app = Load(Site).Pages.HttpDemosTelerik0.SilverlightApp;
        Assert.Equal("Aniseed Syrup", app.AniseedSyrupTextblock.Element.Value);
        Assert.Equal("$18.00", app.x1800Textblock.Element.Value);
    }
}

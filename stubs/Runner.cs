// Stand-in for Test Studio's runner and the program's start: runs ToolTip's coded steps on the site file given.
using ArtOfTest.WebAii.Core;
using SilverlightTesting;

static class Runner
{
    static int Main(string[] args)
    {
        new Manager(args[0]);
        var test = new ToolTip();
        try
        {
            test.LoadPage_CodedStep();
            test.ToolTip_CodedStep();
        }
        catch (Exception e)
        {
            Console.WriteLine("ToolTip failed: " + e.Message);
            return 1;
        }
        Console.WriteLine("ToolTip passed");
        return 0;
    }
}

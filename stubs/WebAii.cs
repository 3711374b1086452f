// Stand-in for the Telerik Testing Framework (ArtOfTest.WebAii) and the browser it drives, with only
// what the project calls: the browser shows the pages of a site file (see README) instead of the web.
using System.Text.RegularExpressions;
using System.Xml.Linq;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Silverlight;

namespace ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts { }
namespace ArtOfTest.WebAii.Design.Execution { }
namespace ArtOfTest.WebAii.Win32.Dialogs { }
namespace ArtOfTest.WebAii.ShadowDom { }

namespace ArtOfTest.WebAii.Core
{
    public class Manager
    {
        public static Manager Current { get; private set; }
        public Browser ActiveBrowser { get; }

        /// <summary>
        /// Unlike the framework's Manager, which takes Settings and has an ActiveBrowser only after
        /// Start and LaunchNewBrowser, this stub takes a site file path, builds the browser from it
        /// at once and makes itself Current.
        /// </summary>
        public Manager(string siteFile)
        {
            ActiveBrowser = new Browser(XElement.Load(siteFile));
            Current = this;
        }
    }

    public class Browser(XElement site)
    {
        public Find Find { get; private set; }

        public void NavigateTo(string url) =>
            Find = new Find(this, site.Elements().FirstOrDefault(page => (string)page.Attribute("url") == url)
                ?? throw new ArgumentException("No page at " + url));

        /// <summary>
        /// The framework's WaitUntilReady blocks until the browser reports the page ready; this
        /// stub's empty body returns at once.
        /// </summary>
        public void WaitUntilReady() { } // a site file's page is ready once loaded
    }

    public class Find(Browser browser, XElement root)
    {
        public Browser Browser => browser;
        public XElement Root => root;

        // Clauses "key=value"; "|" goes on from the element found so far.
        public XElement Search(string[] expression)
        {
            XElement found = root;
            for (int start = 0, end; start <= expression.Length && found != null; start = end + 1)
            {
                end = Array.IndexOf(expression, "|", start);
                if (end < 0) end = expression.Length;
                var part = expression[start..end];
                found = part[0].StartsWith("XamlPath=", StringComparison.OrdinalIgnoreCase)
                    ? Walk(found, part[0])
                    : found.Descendants().FirstOrDefault(e => part.All(clause => Matches(e, clause)));
            }
            return found ?? throw new ArgumentException("Nothing matches " + string.Join(" ", expression));
        }

        static bool Matches(XElement e, string clause)
        {
            var key = clause[..clause.IndexOf('=')].ToLowerInvariant();
            return clause[(key.Length + 1)..] == key switch
            {
                "tagname" or "xamltag" => e.Name.LocalName,
                "textcontent" => e.Value,
                _ => (string)e.Attribute(key)
            };
        }

        // Steps /tag[i] (the i-th child with that tag) or /tag[attr=value].
        static XElement Walk(XElement element, string path)
        {
            IEnumerable<XElement> found = [element];
            foreach (Match step in Regex.Matches(path, @"(\w+)\[(\w+)=?([^\]]*)\]"))
            {
                var children = found.Elements(step.Groups[1].Value);
                found = int.TryParse(step.Groups[2].Value, out int i)
                    ? children.Skip(i).Take(1)
                    : children.Where(c => (string)c.Attribute(step.Groups[2].Value) == step.Groups[3].Value).Take(1);
            }
            return found.FirstOrDefault();
        }
    }
}

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    public class HtmlControl
    {
        public Browser OwnerBrowser { get; init; }
        public XElement Element { get; init; }
    }

    public class HtmlElementContainer(Find find)
    {
        public T Get<T>(string[] expression) where T : HtmlControl, new() =>
            new() { Element = find.Search(expression), OwnerBrowser = find.Browser };
    }
}

namespace ArtOfTest.WebAii.Silverlight
{
    public class VisualFind(Browser browser, XElement root) : Find(browser, root);

    public record SilverlightApp(VisualFind Find);

    // A page's Silverlight apps are its object elements, in document order.
    public static class SilverlightAppFinder
    {
        public static List<SilverlightApp> SilverlightApps(Browser browser) =>
            browser.Find.Root.Descendants("object").Select(app => new SilverlightApp(new VisualFind(browser, app))).ToList();

        public static int GetSilverlightAppIndex(Browser browser, HtmlControl control) =>
            SilverlightApps(browser).FindIndex(app => app.Find.Root == control.Element);
    }

    public class FrameworkElement
    {
        public XElement Element { get; init; }
        public string ToolTipText => (string)Element.Attribute("tooltip");
    }
}

namespace ArtOfTest.WebAii.Silverlight.UI
{
    public class TextBlock : FrameworkElement;
}

namespace Telerik.WebAii.Controls.Xaml
{
    public class GridViewCell : ArtOfTest.WebAii.Silverlight.FrameworkElement;
}

namespace ArtOfTest.WebAii.TestTemplates
{
    public class XamlElementContainer(VisualFind find)
    {
        public T Get<T>(string[] expression) where T : FrameworkElement, new() => new() { Element = find.Search(expression) };
    }
}

namespace ArtOfTest.WebAii.Design
{
    public class BaseWebAiiTest
    {
        public Browser ActiveBrowser => Manager.Current.ActiveBrowser;
        public TextWriter Log => Console.Out;
    }

    public class CodedStepAttribute : Attribute
    {
        public CodedStepAttribute(string description) { }
    }
}

namespace ArtOfTest.Common.UnitTesting
{
    public static class Assert
    {
        public static void AreEqual<T>(T expected, T actual)
        {
            if (!EqualityComparer<T>.Default.Equals(expected, actual))
                throw new Exception($"Expected <{expected}>, actual <{actual}>");
        }
    }
}

/*
 * Serves as an element repository for the tooltip test, locating elements in three stages: the
 * HTML page in the active browser, the Silverlight plugin object hosted in it, then XAML elements
 * inside that plugin's visual tree. `Pages` holds only the `Manager`, and every property getter
 * builds a new container or re-runs its find against the live browser, so nothing located is
 * cached between reads. The browser must already show the page before these properties are read.
 */
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Design.Execution;
using ArtOfTest.WebAii.TestTemplates;
using ArtOfTest.WebAii.Win32.Dialogs;
using ArtOfTest.WebAii.ShadowDom;
using ArtOfTest.Common;
using ArtOfTest.Common.UnitTesting;
using ArtOfTest.WebAii.Silverlight;
namespace SilverlightTesting
{
    public class Pages
    {
        // Constructors
        private ArtOfTest.WebAii.Core.Manager _manager;
        public Pages(ArtOfTest.WebAii.Core.Manager manager)
        {
            // Initialize AUT Main Window and
            // Html Page DOM references
            _manager = manager;
        }

        // Functions
        /// <summary>
        /// Returns a HtmlElementContainer that represents the HtmlPage as a whole 
        /// </summary>
        public HttpDemosTelerik0Page HttpDemosTelerik0
        {
            get
            {
                // The container is bound to the `Find` of whichever browser is active at the
                // moment of the call, not when `Pages` was built.
                return new HttpDemosTelerik0Page(_manager.ActiveBrowser.Find);
            }
        }

        public class HttpDemosTelerik0Page : HtmlElementContainer
        {
            public HttpDemosTelerik0Page(ArtOfTest.WebAii.Core.Find find)
                : base(find)
            {
            }

            public SilverlightAppElement SilverlightApp
            {
                get
                {
                    // The "|" splits the expression into stages: first a div with id
                    // silverlightControlHost, then an object tag searched for within that div.
                    ArtOfTest.WebAii.Controls.HtmlControls.HtmlControl control = this.Get<HtmlControl>(new string[] { "tagname=div", "id=silverlightControlHost", "|", "tagname=object" });
                    int silverlightAppIndex = ArtOfTest.WebAii.Silverlight.SilverlightAppFinder.GetSilverlightAppIndex(control.OwnerBrowser, control);
                    // The host element's position among the browser's Silverlight apps selects
                    // that app's visual finder, which links the HTML plugin tag to its XAML tree.
                    return new SilverlightAppElement(ArtOfTest.WebAii.Silverlight.SilverlightAppFinder.SilverlightApps(control.OwnerBrowser)[silverlightAppIndex].Find);
                }
            }

            public class SilverlightAppElement : ArtOfTest.WebAii.TestTemplates.XamlElementContainer
            {
                public SilverlightAppElement(ArtOfTest.WebAii.Silverlight.VisualFind find)
                    : base(find)
                {
                }

                public Telerik.WebAii.Controls.Xaml.GridViewCell Item2Gridviewcell
                {
                    get
                    {
                        // Finds the grid's virtualizing panel by automation id, then walks a
                        // zero-based path from it to the first row's third cell, so a change in
                        // row order or column layout yields a different cell.
                        return this.Get<Telerik.WebAii.Controls.Xaml.GridViewCell>(new string[] { "XamlTag=gridviewvirtualizingpanel", "automationid=PART_GridViewVirtualizingPanel", "|", @"XamlPath=/gridviewrow[0]/border[0]/selectivescrollinggrid[name=grid]/datacellspresenter[name=PART_DataCellsPresenter]/grid[0]/itemspresenter[0]/gridviewcellspanel[0]/gridviewcell[2]" });
                    }
                }

                public ArtOfTest.WebAii.Silverlight.UI.TextBlock AniseedSyrupTextblock
                {
                    get
                    {
                        // Matches on text and tag only, so the first text block showing this text
                        // is returned.
                        return this.Get<ArtOfTest.WebAii.Silverlight.UI.TextBlock>(new string[] { @"TextContent=Aniseed Syrup", "XamlTag=textblock" });
                    }
                }

                public ArtOfTest.WebAii.Silverlight.UI.TextBlock x1800Textblock
                {
                    get
                    {
                        return this.Get<ArtOfTest.WebAii.Silverlight.UI.TextBlock>(new string[] { @"TextContent=$18.00", "XamlTag=textblock" });
                    }
                }
            }
        }
    }
}

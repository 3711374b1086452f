/*
 * Loads the grid tooltip demo page, reads the tooltip of one grid cell, logs it and checks that it
 * reads "$18.00". `LoadPage_CodedStep` must run before `ToolTip_CodedStep`, because the element
 * lookups in `Pages` search the page that is currently loaded.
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
    public class ToolTip : BaseWebAiiTest
    {
        // Encapsulates all Element repositories. 
        // Instance of "Pages" class which has all pages and frames
        private SilverlightTesting.Pages _pages = null;
        public SilverlightTesting.Pages Pages 
        { 
            get 
            { 
                // Created on first use with `Manager.Current` and reused afterwards; the elements
                // behind it are still looked up again on every access.
                if (_pages == null)
                {
                    _pages = new SilverlightTesting.Pages(Manager.Current);
                }
                return _pages; 
            } 
        }

        #region [ Coded Steps ]
        
        [CodedStep(@"LoadPage")]
        public void LoadPage_CodedStep()
        {
            ActiveBrowser.NavigateTo(@"http://demos.telerik.com/silverlight/#GridView/Selectors/DataTemplateSelectors/ToolTipTemplateSelector");
            // Waits for the page to finish loading so that the Silverlight host element can be
            // found in the next step.
            ActiveBrowser.WaitUntilReady();
        }
        
        [CodedStep(@"SilverlightToolTip")]
        public void ToolTip_CodedStep()
        {
            ArtOfTest.WebAii.Silverlight.FrameworkElement gridViewCell = this.Pages.HttpDemosTelerik0.SilverlightApp.Item2Gridviewcell;
            string theValue = gridViewCell.ToolTipText;
            this.Log.WriteLine(theValue);
            // The expected value comes first, so a failure reports "$18.00" as expected and the
            // logged tooltip text as actual.
            Assert.AreEqual<string>("$18.00", theValue);
        }

        #endregion
    }
}

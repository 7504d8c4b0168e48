/*
 * A recorded WebAii test step finds the claim number input in the active browser by its name
 * attribute, clicks it, then types a fixed digit string as simulated desktop keystrokes. The Pages
 * property builds its page-object container from Manager.Current on first read and reuses that
 * instance afterwards.
 */
namespace IxveZa
{
    using ArtOfTest.Common.UnitTesting;
    using ArtOfTest.WebAii.Core;
    using ArtOfTest.WebAii.Controls;
    using ArtOfTest.WebAii.Controls.HtmlControls;
    using ArtOfTest.WebAii.Controls.XamlControls;
    using ArtOfTest.WebAii.ObjectModel;
    using ArtOfTest.WebAii.Win32;
    using ArtOfTest.WebAii.Win32.Dialogs;
    using ArtOfTest.WebAii.Design;
    using ArtOfTest.WebAii.Design.Execution;
    using Assert = ArtOfTest.Common.UnitTesting.Assert;

    public class Generate_And_Send_Work_Order : BaseWebAiiTest
    {
        Pages _pages = null;

        #region Pages
        public Pages Pages
        {
            get
            {
                if (_pages == null)
                {
                    _pages = new Pages(Manager.Current);
                }
                return _pages;
            }
        }
        #endregion


        #region Timeline Step: CodedStep
        [CodedStep(@"Set ClaimNumber to 111222333")]
        public void Generate_And_Send_Work_Order_CodedStep()
        { 
            HtmlInputText claimNumber = 
               ActiveBrowser.Find.ByName<HtmlInputText>("ClaimNumber");
            // The click gives the input focus; desktop keyboard input goes to the focused element,
            // not to the one found above.
            claimNumber.MouseClick();
            Manager.Desktop.KeyBoard.TypeText("111222333", 50, 100);
        }
        #endregion
    }
}

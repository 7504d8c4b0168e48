/*
 * Defines page objects for the application under test. A Pages instance keeps the WebAii Manager,
 * and each page property builds a new HtmlPage subclass from a fixed base address and the Find
 * object of whatever browser is active when the property is read. Every page exposes typed element
 * properties that call HtmlPage.Get with one or more find expression strings on each access. It
 * also exposes an Expressions property that returns the same strings as HtmlFindExpression fields.
 * Nothing in this file caches a page, an element or an expression.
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
    using ArtOfTest.WebAii.TestTemplates;
    public class Pages
    {
        /// <summary>
        /// The Manager is kept instead of a browser or Find object so that each page property reads
        /// ActiveBrowser at call time; page objects created after the active browser changes search
        /// the new one.
        /// </summary>
        private Manager _manager;

        public Pages(Manager manager)
        {
            _manager = manager;
        }

        /// <summary>
        /// Each read constructs a new page object, so repeated reads give distinct instances; keep
        /// one in a local when several of its elements are used in a row.
        /// </summary>
        public DashboardBraviNoPage DashboardBraviNo
        {
            get
            {
                // If no browser is active and ActiveBrowser is null, reading Find here throws
                // before the page is built, so a browser must be launched first.
                return new DashboardBraviNoPage("https://app-sandbox.example/", _manager.ActiveBrowser.Find);
            }
        }

        /// <summary>
        /// Dashboard header locators: a brand link, the logged-in contact span, the logout link and
        /// the notes table container.
        /// </summary>
        public class DashboardBraviNoPage : HtmlPage
        {
            /// <summary>
            /// Hands the address and Find object to HtmlPage, and the Get calls in the properties
            /// below search through that Find.
            /// </summary>
            public DashboardBraviNoPage(string url, Find find)
                : base(url, find)
            {
            }

            #region ExpressionDefinitions
            /// <summary>
            /// Returns a new ExpressionDefinitions on each read. Its fields repeat the strings used
            /// by the element properties, so a changed locator must be edited in both places or the
            /// two will find different elements.
            /// </summary>
            public ExpressionDefinitions Expressions
            {
                get
                {
                    return new ExpressionDefinitions();
                }
            }
            #endregion

            #region HtmlControls
            public HtmlAnchor HomeBrandLink
            {
                get
                {
                    // TagIndex=a:0 means the first anchor in document order, counting from zero,
                    // so this breaks if any link is rendered before the brand link.
                    return Get<HtmlAnchor>("TagIndex=a:0");
                }
            }
            public HtmlSpan LoggedInContactSpan
            {
                get
                {
                    return Get<HtmlSpan>("id=LoggedInContact");
                }
            }
            public HtmlAnchor LogoutLink
            {
                get
                {
                    // Separate expression strings all apply to one element, so it must have this
                    // title and this href together.
                    return Get<HtmlAnchor>("title=Logout", "href=/AD/Account/LogOff");
                }
            }
            public HtmlDiv TableNotesDiv
            {
                get
                {
                    return Get<HtmlDiv>("TagName=div", "id=tableNotes");
                }
            }

            // Expression Definitions
            public class ExpressionDefinitions
            {
                /// <summary>
                /// Each field initializer runs per ExpressionDefinitions instance, so every
                /// Expressions read creates these four objects afresh.
                /// </summary>
                public HtmlFindExpression HomeBrandLink = new HtmlFindExpression("TagIndex=a:0");
                public HtmlFindExpression LoggedInContactSpan = new HtmlFindExpression("id=LoggedInContact");
                public HtmlFindExpression LogoutLink = new HtmlFindExpression("title=Logout", "href=/AD/Account/LogOff");
                public HtmlFindExpression TableNotesDiv = new HtmlFindExpression("TagName=div", "id=tableNotes");
            }
            #endregion
        }

        /// <summary>
        /// Like the other page properties, this reads ActiveBrowser.Find at call time and pairs it
        /// with the local base address.
        /// </summary>
        public DashboardBraviNo0Page DashboardBraviNo0
        {
            get
            {
                return new DashboardBraviNo0Page("https://localhost:44300/", _manager.ActiveBrowser.Find);
            }
        }

        /// <summary>
        /// A dashboard page under a second, local base address; it carries only a status indicator.
        /// </summary>
        public class DashboardBraviNo0Page : HtmlPage
        {
            public DashboardBraviNo0Page(string url, Find find)
                : base(url, find)
            {
            }

            #region ExpressionDefinitions
            public ExpressionDefinitions Expressions
            {
                get
                {
                    return new ExpressionDefinitions();
                }
            }
            #endregion

            #region HtmlControls
            public HtmlControl OkSign
            {
                get
                {
                    // The "|" entry splits this into a chained search: first the element with id
                    // SystemStatus, then, inside it, an element whose opening tag text equals the
                    // given icon markup. Any change to that tag's attributes or spacing breaks the
                    // match.
                    return Get<HtmlControl>("id=SystemStatus", "|", "StartTagContent=<i class=\"glyphicon glyphicon-ok-sign\">");
                }
            }

            // Expression Definitions
            public class ExpressionDefinitions
            {
                /// <summary>
                /// Uses the identical three-part chain, separator included, so resolving it later
                /// gives the same element as OkSign.
                /// </summary>
                public HtmlFindExpression OkSign = new HtmlFindExpression("id=SystemStatus", "|", "StartTagContent=<i class=\"glyphicon glyphicon-ok-sign\">");
            }
            #endregion
        }

        public LodgeANewJobBraviNoPage LodgeANewJobBraviNo
        {
            get
            {
                return new LodgeANewJobBraviNoPage("https://app-sandbox.example/JM/Lodgement/Lodge", _manager.ActiveBrowser.Find);
            }
        }

        /// <summary>
        /// Locators for the lodgement form: business unit, job type and damage dropdowns,
        /// instruction controls, the property address, contact fields, job manager, property use
        /// and the submit button.
        /// </summary>
        public class LodgeANewJobBraviNoPage : HtmlPage
        {
            public LodgeANewJobBraviNoPage(string url, Find find)
                : base(url, find)
            {
            }

            #region ExpressionDefinitions
            public ExpressionDefinitions Expressions
            {
                get
                {
                    return new ExpressionDefinitions();
                }
            }
            #endregion

            #region HtmlControls
            public HtmlAnchor JobLink
            {
                get
                {
                    // This is the thirteenth anchor in the whole document, counted from zero;
                    // adding or removing any earlier link moves this onto another element.
                    return Get<HtmlAnchor>("TagIndex=a:12");
                }
            }
            public HtmlSelect BusinessUnitIdSelect
            {
                get
                {
                    // Id plus tag name pins this to the select element carrying that id, so a
                    // non-select with the same id is not matched.
                    return Get<HtmlSelect>("id=BusinessUnitId", "tagname=select");
                }
            }
            public HtmlSelect JobTypeSelect
            {
                get
                {
                    return Get<HtmlSelect>("id=JobType", "tagname=select");
                }
            }
            public HtmlSelect ReportedDamageSelect
            {
                get
                {
                    return Get<HtmlSelect>("id=ReportedDamage", "tagname=select");
                }
            }
            public HtmlButton AddInstructionButtonTag
            {
                get
                {
                    return Get<HtmlButton>("TextContent=Add Instruction", "tagname=button");
                }
            }
            public HtmlSpan DoAndChargeSpan
            {
                get
                {
                    // The ^ prefix makes this a starts-with match, so the span is found whatever
                    // follows the opening parenthesis in its text.
                    return Get<HtmlSpan>("TextContent=^Do and Charge (", "tagname=span");
                }
            }
            public HtmlInputText Line1Text
            {
                get
                {
                    // All three conditions apply to the same input, so besides its name it must
                    // carry a for attribute equal to Line1.
                    return Get<HtmlInputText>("TagName=input", "for=Line1", "name=Line1");
                }
            }
            public HtmlInputText SuburbText
            {
                get
                {
                    return Get<HtmlInputText>("TagName=input", "name=Suburb");
                }
            }
            public HtmlSelect StateIdSelect
            {
                get
                {
                    // Chained search: first the container with id divPageDetails, then the select
                    // at index 12, counted from zero inside that container, so another dropdown
                    // inserted ahead of it shifts the match.
                    return Get<HtmlSelect>("id=divPageDetails", "|", "tagIndex=select:12");
                }
            }
            public HtmlInputNumber PostCodeNumber
            {
                get
                {
                    return Get<HtmlInputNumber>("TagName=input", "name=PostCode");
                }
            }
            public HtmlInputText NameText
            {
                get
                {
                    return Get<HtmlInputText>("name=Name", "tagname=input");
                }
            }
            public HtmlInputText BusinessNameText
            {
                get
                {
                    return Get<HtmlInputText>("name=BusinessName", "tagname=input");
                }
            }
            public HtmlInputTel MobileTel
            {
                get
                {
                    return Get<HtmlInputTel>("name=Mobile", "tagname=input");
                }
            }
            public HtmlInputText EmailText
            {
                get
                {
                    return Get<HtmlInputText>("name=Email", "tagname=input");
                }
            }
            /// <summary>
            /// This resolves to an HtmlDiv, not a select: the input-group container whose data-bind
            /// attribute contains JobManagerName, since the ~ prefix makes that a substring match.
            /// </summary>
            public HtmlDiv JobManagerNameSelect
            {
                get
                {
                    return Get<HtmlDiv>("class=input-group", "data-bind=~JobManagerName");
                }
            }
            public HtmlButton UpdateButtonTag
            {
                get
                {
                    // Exact text match on Update together with the button tag, so a button whose
                    // label has extra characters is not found.
                    return Get<HtmlButton>("TextContent=Update", "tagname=button");
                }
            }
            public HtmlSelect PropertyMainUseSelect
            {
                get
                {
                    return Get<HtmlSelect>("id=PropertyMainUse", "tagname=select");
                }
            }
            public HtmlButton ProcessSubmitLinkButtonTag
            {
                get
                {
                    // Located by id, so it still resolves if the button's label text changes.
                    return Get<HtmlButton>("id=ProcessSubmitLink", "tagname=button");
                }
            }
            public HtmlSpan JobManagerIdSpan
            {
                get
                {
                    return Get<HtmlSpan>("id=jobManagerId", "tagname=span");
                }
            }
            public HtmlAnchor LodgeNewJobLink
            {
                get
                {
                    return Get<HtmlAnchor>("TagName=li", "title=Lodge New Job");
                }
            }

            // Expression Definitions
            public class ExpressionDefinitions
            {
                /// <summary>
                /// Twenty fields, one per element property above and in the same order; they are
                /// rebuilt on every Expressions read.
                /// </summary>
                public HtmlFindExpression JobLink = new HtmlFindExpression("TagIndex=a:12");
                public HtmlFindExpression BusinessUnitIdSelect = new HtmlFindExpression("id=BusinessUnitId", "tagname=select");
                public HtmlFindExpression JobTypeSelect = new HtmlFindExpression("id=JobType", "tagname=select");
                public HtmlFindExpression ReportedDamageSelect = new HtmlFindExpression("id=ReportedDamage", "tagname=select");
                public HtmlFindExpression AddInstructionButtonTag = new HtmlFindExpression("TextContent=Add Instruction", "tagname=button");
                public HtmlFindExpression DoAndChargeSpan = new HtmlFindExpression("TextContent=^Do and Charge (", "tagname=span");
                public HtmlFindExpression Line1Text = new HtmlFindExpression("TagName=input", "for=Line1", "name=Line1");
                public HtmlFindExpression SuburbText = new HtmlFindExpression("TagName=input", "name=Suburb");
                public HtmlFindExpression StateIdSelect = new HtmlFindExpression("id=divPageDetails", "|", "tagIndex=select:12");
                public HtmlFindExpression PostCodeNumber = new HtmlFindExpression("TagName=input", "name=PostCode");
                public HtmlFindExpression NameText = new HtmlFindExpression("name=Name", "tagname=input");
                public HtmlFindExpression BusinessNameText = new HtmlFindExpression("name=BusinessName", "tagname=input");
                public HtmlFindExpression MobileTel = new HtmlFindExpression("name=Mobile", "tagname=input");
                public HtmlFindExpression EmailText = new HtmlFindExpression("name=Email", "tagname=input");
                public HtmlFindExpression JobManagerNameSelect = new HtmlFindExpression("class=input-group", "data-bind=~JobManagerName");
                public HtmlFindExpression UpdateButtonTag = new HtmlFindExpression("TextContent=Update", "tagname=button");
                public HtmlFindExpression PropertyMainUseSelect = new HtmlFindExpression("id=PropertyMainUse", "tagname=select");
                public HtmlFindExpression ProcessSubmitLinkButtonTag = new HtmlFindExpression("id=ProcessSubmitLink", "tagname=button");
                public HtmlFindExpression JobManagerIdSpan = new HtmlFindExpression("id=jobManagerId", "tagname=span");
                public HtmlFindExpression LodgeNewJobLink = new HtmlFindExpression("TagName=li", "title=Lodge New Job");
            }
            #endregion
        }

        /// <summary>
        /// Each read gives a login page object bound to the currently active browser; the signin
        /// query string is just part of the stored address.
        /// </summary>
        public BraviNoIdentityServer0Page BraviNoIdentityServer0
        {
            get
            {
                return new BraviNoIdentityServer0Page("https://identity-sandbox.example/core/login?signin=cda81e63568f13ff636ddda1c028a498", _manager.ActiveBrowser.Find);
            }
        }

        /// <summary>
        /// Holds only the login button. The next class has the same button locator and adds the
        /// credential fields, under a different base address.
        /// </summary>
        public class BraviNoIdentityServer0Page : HtmlPage
        {
            public BraviNoIdentityServer0Page(string url, Find find)
                : base(url, find)
            {
            }

            #region ExpressionDefinitions
            public ExpressionDefinitions Expressions
            {
                get
                {
                    return new ExpressionDefinitions();
                }
            }
            #endregion

            #region HtmlControls
            public HtmlButton LoginButtonTag
            {
                get
                {
                    return Get<HtmlButton>("TextContent=Login", "tagname=button");
                }
            }

            // Expression Definitions
            public class ExpressionDefinitions
            {
                public HtmlFindExpression LoginButtonTag = new HtmlFindExpression("TextContent=Login", "tagname=button");
            }
            #endregion
        }

        public BraviNoIdentityServerPage BraviNoIdentityServer
        {
            get
            {
                // As with the other login page, the address carries a signin query value that the
                // class only stores.
                return new BraviNoIdentityServerPage("https://identity-sandbox.example/core/login?signin=44e45ec5cd246abc3e524a45db6d4026", _manager.ActiveBrowser.Find);
            }
        }

        /// <summary>
        /// Login form locators: username and password inputs by id, and the login button by its
        /// exact text.
        /// </summary>
        public class BraviNoIdentityServerPage : HtmlPage
        {
            public BraviNoIdentityServerPage(string url, Find find)
                : base(url, find)
            {
            }

            #region ExpressionDefinitions
            public ExpressionDefinitions Expressions
            {
                get
                {
                    return new ExpressionDefinitions();
                }
            }
            #endregion

            #region HtmlControls
            public HtmlInputText UsernameText
            {
                get
                {
                    return Get<HtmlInputText>("id=username", "tagname=input");
                }
            }
            public HtmlInputPassword PasswordPassword
            {
                get
                {
                    // The password field is wrapped as HtmlInputPassword, and the id and tag name
                    // must both match.
                    return Get<HtmlInputPassword>("id=password", "tagname=input");
                }
            }
            public HtmlButton LoginButtonTag
            {
                get
                {
                    return Get<HtmlButton>("TextContent=Login", "tagname=button");
                }
            }

            // Expression Definitions
            public class ExpressionDefinitions
            {
                public HtmlFindExpression UsernameText = new HtmlFindExpression("id=username", "tagname=input");
                public HtmlFindExpression PasswordPassword = new HtmlFindExpression("id=password", "tagname=input");
                /// <summary>
                /// Repeats the LoginButtonTag string from the previous page class's definitions, so
                /// both resolve to the same kind of button.
                /// </summary>
                public HtmlFindExpression LoginButtonTag = new HtmlFindExpression("TextContent=Login", "tagname=button");
            }
            #endregion
        }

        public LodgeANewJobBraviNo0Page LodgeANewJobBraviNo0
        {
            get
            {
                return new LodgeANewJobBraviNo0Page("https://demo.example/JM/Lodgement/Lodge", _manager.ActiveBrowser.Find);
            }
        }

        /// <summary>
        /// Lodgement form locators for policy and claim details under a further base address:
        /// insurer, adjuster and job manager dropdowns and the policy and claim inputs.
        /// </summary>
        public class LodgeANewJobBraviNo0Page : HtmlPage
        {
            public LodgeANewJobBraviNo0Page(string url, Find find)
                : base(url, find)
            {
            }

            #region ExpressionDefinitions
            public ExpressionDefinitions Expressions
            {
                get
                {
                    return new ExpressionDefinitions();
                }
            }
            #endregion

            #region HtmlControls
            public HtmlSpan LodgeANewJobSpan
            {
                get
                {
                    // TextContent without a prefix must equal the span's text exactly, so this
                    // stops matching if the label gains extra words or punctuation.
                    return Get<HtmlSpan>("TextContent=Lodge a New Job", "tagname=span");
                }
            }
            public HtmlSelect InsuranceCompanyIdSelect
            {
                get
                {
                    // Id and select tag together; the options inside are read or chosen through
                    // the returned HtmlSelect.
                    return Get<HtmlSelect>("id=InsuranceCompanyId", "tagname=select");
                }
            }
            public HtmlSelect AdjusterCompanyIdSelect
            {
                get
                {
                    return Get<HtmlSelect>("id=AdjusterCompanyId", "tagname=select");
                }
            }
            public HtmlSelect JobManagerSelectionJobManagerIdSelect
            {
                get
                {
                    return Get<HtmlSelect>("id=jobManagerSelectionJobManagerId", "tagname=select");
                }
            }
            public HtmlInputText PolicyNumberText
            {
                get
                {
                    return Get<HtmlInputText>("name=PolicyNumber", "tagname=input");
                }
            }
            public HtmlInputText PolicyNameText
            {
                get
                {
                    return Get<HtmlInputText>("name=PolicyName", "tagname=input");
                }
            }
            public HtmlInputText ClaimNumberText
            {
                get
                {
                    // Matches the same name attribute that the coded step in
                    // Generate_And_Send_Work_Order passes to Find.ByName before typing into the
                    // field.
                    return Get<HtmlInputText>("name=ClaimNumber", "tagname=input");
                }
            }

            // Expression Definitions
            public class ExpressionDefinitions
            {
                /// <summary>
                /// Same seven locators as the properties above, allocated anew on each Expressions
                /// read.
                /// </summary>
                public HtmlFindExpression LodgeANewJobSpan = new HtmlFindExpression("TextContent=Lodge a New Job", "tagname=span");
                public HtmlFindExpression InsuranceCompanyIdSelect = new HtmlFindExpression("id=InsuranceCompanyId", "tagname=select");
                public HtmlFindExpression AdjusterCompanyIdSelect = new HtmlFindExpression("id=AdjusterCompanyId", "tagname=select");
                public HtmlFindExpression JobManagerSelectionJobManagerIdSelect = new HtmlFindExpression("id=jobManagerSelectionJobManagerId", "tagname=select");
                public HtmlFindExpression PolicyNumberText = new HtmlFindExpression("name=PolicyNumber", "tagname=input");
                public HtmlFindExpression PolicyNameText = new HtmlFindExpression("name=PolicyName", "tagname=input");
                public HtmlFindExpression ClaimNumberText = new HtmlFindExpression("name=ClaimNumber", "tagname=input");
            }
            #endregion
        }
    }
}

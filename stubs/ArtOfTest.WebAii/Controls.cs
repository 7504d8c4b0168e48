// Stands in for the ArtOfTest.WebAii framework's HTML controls and page base, bound to Selenium WebDriver elements.
namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    using OpenQA.Selenium;
    using OpenQA.Selenium.Interactions;

    public class HtmlControl
    {
        internal IWebElement Element;

        // A real pointer click, so that the element takes keyboard focus.
        public void MouseClick()
        {
            new Actions(((IWrapsDriver)Element).WrappedDriver).Click(Element).Perform();
        }

        // The element's property of that name, such as an input's current value, else its attribute.
        public string GetValue(string name)
        {
            return Element.GetDomProperty(name) ?? Element.GetDomAttribute(name);
        }
    }

    public class HtmlAnchor : HtmlControl { }

    public class HtmlSpan : HtmlControl { }

    public class HtmlDiv : HtmlControl { }

    public class HtmlSelect : HtmlControl { }

    public class HtmlButton : HtmlControl { }

    public class HtmlInputText : HtmlControl { }

    public class HtmlInputNumber : HtmlControl { }

    public class HtmlInputTel : HtmlControl { }

    public class HtmlInputPassword : HtmlControl { }
}

namespace ArtOfTest.WebAii.TestTemplates
{
    using ArtOfTest.WebAii.Controls.HtmlControls;
    using ArtOfTest.WebAii.Core;

    public class HtmlPage
    {
        private readonly Find _find;

        public HtmlPage(string url, Find find)
        {
            _find = find;
        }

        protected T Get<T>(params string[] clauses) where T : HtmlControl, new()
        {
            return _find.ByExpression<T>(new HtmlFindExpression(clauses));
        }
    }
}

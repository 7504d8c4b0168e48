/*
 * Checks the stub framework against HTML pages in the site folder of the build output, each test
 * using its own Manager and headless browser, since xunit builds a new class instance, and so runs
 * the constructor and Dispose, for every test. One test runs the coded step and reads back the
 * claim number field. Another opens each page description's page and requires every control
 * property and every find expression in it to reach the element tagged with its own name. A third
 * requires a control of one description to find nothing on the other page.
 */
namespace IxveZa.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using ArtOfTest.WebAii.Controls.HtmlControls;
    using ArtOfTest.WebAii.Core;
    using Xunit;

    // Every test shares Manager.Current, so they stay in this one class, which xunit runs one test at a time.
    public class BrowserTests : IDisposable
    {
        private readonly Manager _manager = new Manager();

        public BrowserTests()
        {
            _manager.LaunchNewBrowser();
        }

        public void Dispose()
        {
            _manager.Dispose();
        }

        private void Open(string page)
        {
            // The page path is built from the test's output folder, and Uri turns it into the file
            // URL that NavigateTo needs.
            _manager.ActiveBrowser.NavigateTo(new Uri(Path.Combine(AppContext.BaseDirectory, "site", page)).AbsoluteUri);
        }

        [Fact]
        public void CodedStepTypesTheClaimNumber()
        {
            Open("lodge-demo.html");
            // The step is called directly, with no runner and no attribute lookup, so it must find
            // the browser through the Manager created for this test.
            new Generate_And_Send_Work_Order().Generate_And_Send_Work_Order_CodedStep();
            Assert.Equal("111222333", _manager.ActiveBrowser.Find.ByName<HtmlInputText>("ClaimNumber").GetValue("value"));
        }

        [Theory]
        [InlineData(nameof(Pages.DashboardBraviNo), "dashboard.html")]
        [InlineData(nameof(Pages.DashboardBraviNo0), "dashboard.html")]
        [InlineData(nameof(Pages.LodgeANewJobBraviNo), "lodge.html")]
        [InlineData(nameof(Pages.BraviNoIdentityServer0), "login.html")]
        [InlineData(nameof(Pages.BraviNoIdentityServer), "login.html")]
        [InlineData(nameof(Pages.LodgeANewJobBraviNo0), "lodge-demo.html")]
        public void PageDescriptionFindsEachControl(string property, string page)
        {
            Open(page);
            // The property named in the inline data is read by reflection, so each case checks one
            // page description on the page it describes.
            object description = typeof(Pages).GetProperty(property).GetValue(new Pages(_manager));
            foreach (var control in description.GetType().GetProperties().Where(p => typeof(HtmlControl).IsAssignableFrom(p.PropertyType)))
            {
                AssertFound(control.Name, (HtmlControl)control.GetValue(description));
            }
            // The Expressions object's public fields are cast to HtmlFindExpression and searched
            // one by one, each checked like a control property.
            object expressions = description.GetType().GetProperty("Expressions").GetValue(description);
            foreach (var field in expressions.GetType().GetFields())
            {
                AssertFound(field.Name, _manager.ActiveBrowser.Find.ByExpression<HtmlControl>((HtmlFindExpression)field.GetValue(expressions)));
            }
        }

        [Fact]
        public void ChainedSearchFindsNothingWithoutItsScope()
        {
            Open("lodge-demo.html");
            // On lodge-demo.html this control of the other lodge page description must resolve to
            // null rather than to some element.
            Assert.Null(new Pages(_manager).LodgeANewJobBraviNo.StateIdSelect);
        }

        private static void AssertFound(string name, HtmlControl control)
        {
            Assert.True(control != null, name + " found nothing");
            // Each element in the test pages carries a data-control attribute equal to the
            // property or field name, so a search that lands on the wrong element fails here, not
            // only one that finds nothing.
            Assert.Equal(name, control.GetValue("data-control"));
        }
    }
}

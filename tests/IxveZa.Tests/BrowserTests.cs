namespace IxveZa.Tests
{
    using System;
    using System.IO;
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
            _manager.ActiveBrowser.NavigateTo(new Uri(Path.Combine(AppContext.BaseDirectory, "site", page)).AbsoluteUri);
        }

        [Fact]
        public void CodedStepTypesTheClaimNumber()
        {
            Open("lodge-demo.html");
            new Generate_And_Send_Work_Order().Generate_And_Send_Work_Order_CodedStep();
            Assert.Equal("111222333", _manager.ActiveBrowser.Find.ByName<HtmlInputText>("ClaimNumber").GetValue("value"));
        }
    }
}

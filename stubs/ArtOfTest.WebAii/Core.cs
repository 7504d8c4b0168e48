// Stands in for the ArtOfTest.WebAii framework's manager, browser, search and keyboard, handing the work to
// Selenium WebDriver driving Debian's Chromium through Debian's chromedriver.
namespace ArtOfTest.WebAii.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ArtOfTest.WebAii.Controls.HtmlControls;
    using ArtOfTest.WebAii.Win32;
    using OpenQA.Selenium;
    using OpenQA.Selenium.Chrome;

    public class Manager : IDisposable
    {
        /// <summary>
        /// The framework's Manager takes a Settings object and must be started before it launches a
        /// browser; this stub takes none and needs no start.
        /// </summary>
        public Manager()
        {
            Desktop = new Desktop(this);
            Current = this;
        }

        public static Manager Current { get; private set; }

        public Browser ActiveBrowser { get; private set; }

        public Desktop Desktop { get; }

        /// <summary>
        /// The framework launches the browser named in its settings; this stub always starts
        /// headless Chromium from fixed paths and keeps it as the only browser.
        /// </summary>
        public void LaunchNewBrowser()
        {
            var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
            options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-dev-shm-usage",
                "--disable-background-networking", "--disable-component-update", "--disable-sync", "--no-first-run");
            var service = ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver");
            service.SuppressInitialDiagnosticInformation = true;
            ActiveBrowser = new Browser(new ChromeDriver(service, options));
        }

        public void Dispose()
        {
            ActiveBrowser?.Driver.Quit();
        }
    }

    public class Browser
    {
        internal Browser(IWebDriver driver)
        {
            Driver = driver;
            Find = new Find(driver);
        }

        internal IWebDriver Driver { get; }

        public Find Find { get; }

        public void NavigateTo(string url)
        {
            Driver.Navigate().GoToUrl(url);
        }
    }

    public class Find
    {
        // Reads every element of the page in document order, with what the find rules compare and the number
        // of elements inside it, in one call.
        private const string Script = @"return Array.from(document.querySelectorAll('*'), function (e) {
            var attributes = {}, start = e.cloneNode(false).outerHTML, end = start.lastIndexOf('</');
            for (var a of e.attributes) attributes[a.name] = a.value;
            return { element: e, tag: e.localName, attributes: attributes, text: e.textContent.trim(),
                startTag: end < 0 ? start : start.slice(0, end), size: e.getElementsByTagName('*').length };
        });";

        private readonly IWebDriver _driver;

        internal Find(IWebDriver driver)
        {
            _driver = driver;
        }

        public T ByName<T>(string name) where T : HtmlControl, new()
        {
            return Bind<T>(_driver.FindElements(By.Name(name)).FirstOrDefault());
        }

        public T ByExpression<T>(HtmlFindExpression expression) where T : HtmlControl, new()
        {
            var nodes = ((IEnumerable<object>)((IJavaScriptExecutor)_driver).ExecuteScript(Script))
                .Cast<IDictionary<string, object>>().ToList();
            int found = expression.Search(nodes);
            return Bind<T>(found < 0 ? null : (IWebElement)nodes[found]["element"]);
        }

        private static T Bind<T>(IWebElement element) where T : HtmlControl, new()
        {
            return element == null ? null : new T { Element = element };
        }
    }

    public class HtmlFindExpression
    {
        private readonly List<List<KeyValuePair<string, string>>> _segments = new List<List<KeyValuePair<string, string>>>();

        public HtmlFindExpression(params string[] clauses)
        {
            var segment = new List<KeyValuePair<string, string>>();
            _segments.Add(segment);
            foreach (string clause in clauses)
            {
                if (clause == "|")
                {
                    _segments.Add(segment = new List<KeyValuePair<string, string>>());
                    continue;
                }
                int equals = clause.IndexOf('=');
                segment.Add(new KeyValuePair<string, string>(clause.Substring(0, equals).ToLowerInvariant(), clause.Substring(equals + 1)));
            }
        }

        // The index in nodes of the first element that every clause of the last segment holds on, each segment
        // searched inside the element that the one before matched; -1 when there is none.
        internal int Search(IList<IDictionary<string, object>> nodes)
        {
            int from = 0, to = nodes.Count, found = -1;
            foreach (var segment in _segments)
            {
                var tagCounts = new Dictionary<string, int>();
                found = -1;
                for (int i = from; i < to && found < 0; i++)
                {
                    string tag = (string)nodes[i]["tag"];
                    tagCounts[tag] = tagCounts.GetValueOrDefault(tag) + 1;
                    if (segment.All(clause => Holds(clause.Key, clause.Value, nodes[i], tagCounts[tag] - 1)))
                    {
                        found = i;
                    }
                }
                if (found < 0)
                {
                    return -1;
                }
                from = found + 1;
                to = from + Convert.ToInt32(nodes[found]["size"]);
            }
            return found;
        }

        private static bool Holds(string key, string value, IDictionary<string, object> node, int tagIndex)
        {
            string tag = (string)node["tag"];
            switch (key)
            {
                case "tagindex":
                    return string.Equals(value, tag + ":" + tagIndex, StringComparison.OrdinalIgnoreCase);
                case "tagname":
                    return Compare(tag, value.ToLowerInvariant());
                case "textcontent":
                    return Compare((string)node["text"], value);
                case "starttagcontent":
                    return Compare((string)node["startTag"], value);
                default:
                    var attributes = (IDictionary<string, object>)node["attributes"];
                    return attributes.TryGetValue(key, out object attribute) && Compare((string)attribute, value);
            }
        }

        // A value starting with ~ means contains, one starting with ^ means starts with; any other must be equal.
        private static bool Compare(string actual, string expected)
        {
            if (expected.StartsWith("~"))
            {
                return actual.Contains(expected.Substring(1));
            }
            if (expected.StartsWith("^"))
            {
                return actual.StartsWith(expected.Substring(1), StringComparison.Ordinal);
            }
            return actual == expected;
        }
    }
}

namespace ArtOfTest.WebAii.Win32
{
    using System;
    using ArtOfTest.WebAii.Core;
    using OpenQA.Selenium.Interactions;

    public class Desktop
    {
        internal Desktop(Manager manager)
        {
            KeyBoard = new KeyBoard(manager);
        }

        public KeyBoard KeyBoard { get; }
    }

    public class KeyBoard
    {
        private readonly Manager _manager;

        internal KeyBoard(Manager manager)
        {
            _manager = manager;
        }

        // Real key events to the element that has focus: each key held for holdTime ms, then a pause of pauseTime ms.
        public void TypeText(string text, int holdTime, int pauseTime)
        {
            var actions = new Actions(_manager.ActiveBrowser.Driver);
            foreach (char key in text)
            {
                actions.KeyDown(key.ToString()).Pause(TimeSpan.FromMilliseconds(holdTime))
                    .KeyUp(key.ToString()).Pause(TimeSpan.FromMilliseconds(pauseTime));
            }
            actions.Perform();
        }
    }
}

// Stands in for the ArtOfTest.WebAii framework's test base, coded step attribute and the namespaces the test imports.
namespace ArtOfTest.WebAii.Design
{
    using ArtOfTest.WebAii.Core;

    public class BaseWebAiiTest
    {
        public Manager Manager
        {
            get { return Manager.Current; }
        }

        public Browser ActiveBrowser
        {
            get { return Manager.ActiveBrowser; }
        }
    }
}

namespace ArtOfTest.WebAii.Design.Execution
{
    using System;

    [AttributeUsage(AttributeTargets.Method)]
    public class CodedStepAttribute : Attribute
    {
        public CodedStepAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; }
    }
}

namespace ArtOfTest.Common.UnitTesting
{
    /// <summary>
    /// Empty here, unlike the framework's Assert, which has checks such as IsTrue and AreEqual.
    /// </summary>
    public static class Assert { }
}

namespace ArtOfTest.WebAii.Controls
{
    internal class Marker { }
}

namespace ArtOfTest.WebAii.Controls.XamlControls
{
    internal class Marker { }
}

namespace ArtOfTest.WebAii.ObjectModel
{
    internal class Marker { }
}

namespace ArtOfTest.WebAii.Win32.Dialogs
{
    internal class Marker { }
}

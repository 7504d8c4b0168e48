/*
 * Holds the WebAii Manager that owns the browsers and desktop input. The constructor stores the
 * instance it is given in a private field.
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
	public class Applications
	{
        private Manager _manager;

        public Applications(Manager manager)
        {
            _manager = manager;
        }
	}
}

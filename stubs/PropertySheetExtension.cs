// Stand-in for LogicNP.EZShellExtensions (see README): the property-page extension base class, a
// control that the host places on a tab of its properties window.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LogicNP.EZShellExtensions
{
    public class PropertySheetExtension : UserControl
    {
        private const string Handlers = "PropertySheetHandlers";

        public static void RegisterExtension(Type type)
        {
            ExtensionRegistry.Register(type, Handlers);
        }

        public static void UnRegisterExtension(Type type)
        {
            ExtensionRegistry.Unregister(type, Handlers);
        }

        /// <summary>
        /// The icon of the page's tab.
        /// </summary>
        public Icon Icon { get; set; }

        /// <summary>
        /// The host calls this with the selection; the page is shown only when it returns true.
        /// </summary>
        public bool Initialize(Interop.IOleDataObject dataObject)
        {
            return OnInitializeEx(dataObject);
        }

        protected virtual bool OnInitializeEx(Interop.IOleDataObject dataObject)
        {
            return false;
        }
    }
}

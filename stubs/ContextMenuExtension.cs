// Stand-in for LogicNP.EZShellExtensions (see README): the context-menu extension base class, its
// menu and its event arguments, with public entry points through which a host raises the menu.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace LogicNP.EZShellExtensions
{
    public abstract class ContextMenuExtension
    {
        private const string Handlers = "ContextMenuHandlers";

        public static void RegisterExtension(Type type)
        {
            ExtensionRegistry.Register(type, Handlers);
        }

        public static void UnRegisterExtension(Type type)
        {
            ExtensionRegistry.Unregister(type, Handlers);
        }

        /// <summary>
        /// The host calls this with the selection; the menu is offered only when it returns true.
        /// </summary>
        public bool Initialize(Interop.IOleDataObject dataObject)
        {
            return OnInitializeEx(dataObject);
        }

        public ShellMenu GetMenu()
        {
            var e = new GetMenuitemsEventArgs();
            OnGetMenuItems(e);
            return e.Menu;
        }

        public bool ExecuteMenuItem(ShellMenuItem item)
        {
            return OnExecuteMenuItem(new ExecuteItemEventArgs(item));
        }

        protected virtual bool OnInitialize()
        {
            return true;
        }

        protected virtual bool OnInitializeEx(Interop.IOleDataObject dataObject)
        {
            return OnInitialize();
        }

        protected virtual void OnGetMenuItems(GetMenuitemsEventArgs e)
        {
        }

        protected virtual bool OnExecuteMenuItem(ExecuteItemEventArgs e)
        {
            return false;
        }
    }

    public sealed class ShellMenu
    {
        private readonly List<ShellMenuItem> _items = new List<ShellMenuItem>();

        public ReadOnlyCollection<ShellMenuItem> Items
        {
            get { return _items.AsReadOnly(); }
        }

        public ShellMenuItem AddItem(string caption, string verb, string helpString)
        {
            var item = new ShellMenuItem(caption, verb, helpString);
            _items.Add(item);
            return item;
        }
    }

    public sealed class ShellMenuItem
    {
        internal ShellMenuItem(string caption, string verb, string helpString)
        {
            Caption = caption;
            Verb = verb;
            HelpString = helpString;
        }

        public string Caption { get; private set; }

        public string Verb { get; private set; }

        public string HelpString { get; private set; }
    }

    public sealed class GetMenuitemsEventArgs : EventArgs
    {
        private readonly ShellMenu _menu = new ShellMenu();

        public ShellMenu Menu
        {
            get { return _menu; }
        }
    }

    public sealed class ExecuteItemEventArgs : EventArgs
    {
        internal ExecuteItemEventArgs(ShellMenuItem menuItem)
        {
            MenuItem = menuItem;
        }

        public ShellMenuItem MenuItem { get; private set; }
    }
}

// The start: a short stand-in for the directory console, the host that loads the extensions. It does
// the console's part and no more: registers or unregisters the extension assembly as regasm would,
// and hands the directory objects it is given to the registered context menus or property pages.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.DirectoryServices;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LogicNP.EZShellExtensions;
using LogicNP.EZShellExtensions.Interop;
using Microsoft.Win32;

namespace DirectoryConsole
{
    public static class Program
    {
        private const string Usage =
            "usage: DirectoryConsole register | unregister | menu <dn>... [--verb <item>] | page <dn>";

        [STAThread]
        public static int Main(string[] args)
        {
            var command = args.Length > 0 ? args[0] : string.Empty;
            var rest = args.Skip(1).ToList();

            if (command == "register" || command == "unregister")
            {
                Register(command == "register");
                return 0;
            }

            if (command == "menu" && rest.Count > 0)
            {
                var at = rest.IndexOf("--verb");
                string verb = null;

                if (at >= 0 && at + 1 < rest.Count)
                {
                    verb = rest[at + 1];
                    rest.RemoveRange(at, 2);
                }

                if (Menu(verb, rest.ToArray()).Count == 0)
                {
                    Console.WriteLine("(no menu items)");
                }

                return 0;
            }

            if (command == "page" && rest.Count == 1)
            {
                var window = Pages(rest[0]);

                if (window == null)
                {
                    Console.WriteLine("(no property pages)");
                }
                else
                {
                    Application.Run(window);
                }

                return 0;
            }

            Console.Error.WriteLine(Usage);
            return 2;
        }

        /// <summary>
        /// Calls the [ComRegisterFunction] (or [ComUnregisterFunction]) methods of the extension
        /// assembly's types with their type, as regasm does.
        /// </summary>
        public static void Register(bool register)
        {
            var attribute = register ? typeof(ComRegisterFunctionAttribute) : typeof(ComUnregisterFunctionAttribute);

            foreach (var type in Assembly.Load("SimplyPSO").GetExportedTypes())
            {
                foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                {
                    if (method.IsDefined(attribute, false))
                    {
                        method.Invoke(null, new object[] { type });
                    }
                }
            }
        }

        /// <summary>
        /// Raises every registered context menu on the objects, prints and returns the items offered,
        /// then runs the one whose verb is given.
        /// </summary>
        public static List<string> Menu(string verb, params string[] distinguishedNames)
        {
            var selection = Select(distinguishedNames);
            var offered = new List<string>();
            Action chosen = null;

            foreach (ContextMenuExtension extension in Registered("ContextMenuHandlers"))
            {
                if (extension.Initialize(selection))
                {
                    foreach (var item in extension.GetMenu().Items)
                    {
                        Console.WriteLine(item.Caption);
                        offered.Add(item.Caption);

                        if (item.Verb == verb)
                        {
                            var owner = extension;
                            var run = item;
                            chosen = () => owner.ExecuteMenuItem(run);
                        }
                    }
                }
            }

            if (chosen != null)
            {
                chosen();
            }

            return offered;
        }

        /// <summary>
        /// A properties window with a tab for every registered page that takes the object, or null
        /// when none does.
        /// </summary>
        public static Form Pages(string distinguishedName)
        {
            var selection = Select(distinguishedName);
            var tabs = new TabControl { Dock = DockStyle.Fill };

            foreach (PropertySheetExtension page in Registered("PropertySheetHandlers"))
            {
                if (page.Initialize(selection))
                {
                    var tab = new TabPage(page.Text);
                    tab.Controls.Add(page);
                    tabs.TabPages.Add(tab);
                }
            }

            if (tabs.TabPages.Count == 0)
            {
                return null;
            }

            var window = new Form { Text = distinguishedName, ClientSize = new Size(390, 480) };
            window.Controls.Add(tabs);
            return window;
        }

        /// <summary>
        /// The library's ldapServer setting as this program's config sets it; empty without one.
        /// </summary>
        public static string LdapServer
        {
            get
            {
                var settings = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/LordeTro.SimplyPSO.Properties.Settings");
                return settings == null ? string.Empty : settings.Settings.Get("ldapServer").Value.ValueXml.InnerText;
            }
        }

        /// <summary>
        /// Creates the extensions recorded under HKCU\Software\Classes\ADSI\shellex\{handlers}.
        /// </summary>
        private static List<object> Registered(string handlers)
        {
            var extensions = new List<object>();

            using (var key = Registry.CurrentUser.OpenSubKey(@"Software\Classes\ADSI\shellex\" + handlers))
            {
                foreach (var name in key == null ? new string[0] : key.GetSubKeyNames())
                {
                    using (var handler = key.OpenSubKey(name))
                    {
                        var assembly = Assembly.LoadFrom((string)handler.GetValue("CodeBase"));
                        extensions.Add(assembly.CreateInstance((string)handler.GetValue(string.Empty)));
                    }
                }
            }

            return extensions;
        }

        /// <summary>
        /// The console's selection: each object's ADsPath on the configured server, and its class,
        /// the last value of objectClass.
        /// </summary>
        private static IOleDataObject Select(params string[] distinguishedNames)
        {
            var server = LdapServer;
            var objects = new DSOBJECT[distinguishedNames.Length];

            for (var i = 0; i < objects.Length; i++)
            {
                var path = (server.Length == 0 ? "LDAP://" : "LDAP://" + server + "/") + distinguishedNames[i];
                var classes = new DirectoryEntry(path).Properties["objectClass"];
                objects[i] = new DSOBJECT { name = path, className = classes[classes.Count - 1].ToString() };
            }

            return new Selection(objects);
        }

        private sealed class Selection : IOleDataObject
        {
            private readonly DSOBJECT[] _objects;

            public Selection(DSOBJECT[] objects)
            {
                _objects = objects;
            }

            public object GetData(string format)
            {
                return format == Utils.CFSTR_DSOBJECTNAMES ? _objects : null;
            }
        }
    }
}

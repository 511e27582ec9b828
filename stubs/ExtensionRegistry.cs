// Stand-in for LogicNP.EZShellExtensions (see README): records a registered extension where the host
// looks for it, under HKEY_CURRENT_USER\Software\Classes\<target>\shellex\<handlers>\{guid}.
// Mono keeps Microsoft.Win32.Registry in files.
using System;
using Microsoft.Win32;

namespace LogicNP.EZShellExtensions
{
    internal static class ExtensionRegistry
    {
        internal static void Register(Type type, string handlers)
        {
            foreach (var keyName in KeyNames(type, handlers))
            {
                using (var key = Registry.CurrentUser.CreateSubKey(keyName))
                {
                    key.SetValue(string.Empty, type.FullName);
                    key.SetValue("CodeBase", type.Assembly.CodeBase);
                }
            }
        }

        internal static void Unregister(Type type, string handlers)
        {
            foreach (var keyName in KeyNames(type, handlers))
            {
                Registry.CurrentUser.DeleteSubKeyTree(keyName, false);
            }
        }

        private static string[] KeyNames(Type type, string handlers)
        {
            var targets = (TargetExtensionAttribute[])type.GetCustomAttributes(typeof(TargetExtensionAttribute), false);
            var keyNames = new string[targets.Length];

            for (var i = 0; i < targets.Length; i++)
            {
                keyNames[i] = string.Format(@"Software\Classes\{0}\shellex\{1}\{2:B}", targets[i].Target, handlers, type.GUID);
            }

            return keyNames;
        }
    }
}

using System;
using System.Configuration;
using System.DirectoryServices;
using System.Linq;
using DirectoryConsole;
using LordeTro.SimplyPSO;

namespace SimplyPSO.Tests
{
    /// <summary>
    /// The seeded directory (scripts/directory), read and changed directly, on the server that the
    /// example's settings name.
    /// </summary>
    internal static class Ad
    {
        internal const string Base = "DC=simplypso,DC=test";
        internal const string Alice = "CN=Alice,CN=Users," + Base;
        internal const string Bob = "CN=Bob,CN=Users," + Base;
        internal const string Staff = "CN=Staff,CN=Users," + Base;
        internal const string LocalStaff = "CN=Local Staff,CN=Users," + Base;
        internal const string Sales = "OU=Sales," + Base;
        internal const string Container = "CN=Password Settings Container,CN=System," + Base;

        private static readonly string Server = Program.LdapServer;

        /// <summary>
        /// Registers the extensions and points the library at the server. The example's run reads
        /// that setting from its config; in the test host, which has no entry assembly, Mono's
        /// settings provider finds no config.
        /// </summary>
        internal static void Ready()
        {
            Program.Register(true);
            var settings = typeof(PropertySheetPso).Assembly.GetType("LordeTro.SimplyPSO.Properties.Settings");
            ((SettingsBase)settings.GetProperty("Default").GetValue(null))["ldapServer"] = Server;
        }

        internal static string Unique(string name)
        {
            return name + "-" + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>
        /// Creates a PSO with the domain's default values, linked to the given objects.
        /// </summary>
        internal static string CreatePso(string name, int precedence, params string[] appliesTo)
        {
            var pso = new DirectoryEntry(Path(Container)).Children.Add("CN=" + name, "msDS-PasswordSettings");
            pso.Properties["objectClass"].Value = "msDS-PasswordSettings";
            pso.Properties["msDS-PasswordSettingsPrecedence"].Value = precedence.ToString();
            pso.Properties["msDS-PasswordReversibleEncryptionEnabled"].Value = "FALSE";
            pso.Properties["msDS-PasswordHistoryLength"].Value = "24";
            pso.Properties["msDS-PasswordComplexityEnabled"].Value = "TRUE";
            pso.Properties["msDS-MinimumPasswordLength"].Value = "7";
            pso.Properties["msDS-MinimumPasswordAge"].Value = "-864000000000";
            pso.Properties["msDS-MaximumPasswordAge"].Value = "-36288000000000";
            pso.Properties["msDS-LockoutThreshold"].Value = "0";
            pso.Properties["msDS-LockoutObservationWindow"].Value = "-18000000000";
            pso.Properties["msDS-LockoutDuration"].Value = "-18000000000";

            foreach (var target in appliesTo)
            {
                pso.Properties["msDS-PSOAppliesTo"].Add(target);
            }

            pso.CommitChanges();
            return "CN=" + name + "," + Container;
        }

        /// <summary>
        /// The attribute's values joined with "|", or null when the object does not exist.
        /// </summary>
        internal static string Read(string dn, string attribute)
        {
            try
            {
                var values = new DirectoryEntry(Path(dn)).Properties[attribute];
                return string.Join("|", values.Cast<object>());
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static void Delete(params string[] dns)
        {
            foreach (var dn in dns.Where(dn => Read(dn, "name") != null))
            {
                var entry = new DirectoryEntry(Path(dn));
                entry.Parent.Children.Remove(entry);
            }
        }

        private static string Path(string dn)
        {
            return "LDAP://" + Server + "/" + dn;
        }
    }
}

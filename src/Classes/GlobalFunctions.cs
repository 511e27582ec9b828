using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using LordeTro.SimplyPSO.Properties;

namespace LordeTro.SimplyPSO.Classes
{
    internal static class GlobalFunctions
    {
        #region Methods

        /// <summary>
        /// Goes before a distinguished name to make an LDAP path: the server named by the
        /// ldapServer setting, or none for a serverless bind.
        /// </summary>
        internal static string LdapPrefix
        {
            get { return string.IsNullOrEmpty(Settings.Default.ldapServer) ? "LDAP://" : "LDAP://" + Settings.Default.ldapServer + "/"; }
        }

        /// <summary>
        /// Returns true once every target has been handled, and also for an empty list, where
        /// nothing is committed. Returns false after logging when any step throws. Targets
        /// committed before the failure stay assigned.
        /// </summary>
        internal static bool AssignToPso(string psoObjectPath, List<string> psoTargetPaths)
        {
            if (!psoObjectPath.StartsWith("LDAP://", StringComparison.OrdinalIgnoreCase))
            {
                psoObjectPath = LdapPrefix + psoObjectPath;
            }

            var entry = new DirectoryEntry(psoObjectPath);
            try
            {
                if (entry != null)
                {
                    foreach (var psoTargetPath in psoTargetPaths)
                    {
                        // The value stored is the target's distinguished name read from the
                        // directory, not the path the caller passed.
                        entry.Properties[PublicConsts.PsoParameters.PSO_APPLIES_TO].Add(GetAdProperty(psoTargetPath, PublicConsts.AdValues.AD_DISTINGUISHED_NAME_PROP));
                        // Committing inside the loop writes each target as its own change rather
                        // than one batch at the end.
                        entry.CommitChanges();
                    }

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                WriteToEventViewer(string.Concat(ex.Source, ":globalFunctions.assignToPSO - ", ex.Message, "\n\r", ex.StackTrace));
                return false;
            }
            finally
            {
                // Runs on every exit, including the early returns and the catch path.
                entry.Close();
            }
        }

        /// <summary>
        /// Mirrors AssignToPso, removing each target's distinguished name instead of adding it.
        /// Targets already removed before a failure stay removed.
        /// </summary>
        internal static bool UnassignFromPso(string psoObjectPath, List<string> psoTargetPaths)
        {
            if (!psoObjectPath.StartsWith("LDAP://", StringComparison.OrdinalIgnoreCase))
            {
                psoObjectPath = LdapPrefix + psoObjectPath;
            }

            var entry = new DirectoryEntry(psoObjectPath);
            try
            {
                if (entry != null)
                {
                    foreach (var psoTargetPath in psoTargetPaths)
                    {
                        entry.Properties[PublicConsts.PsoParameters.PSO_APPLIES_TO].Remove(GetAdProperty(psoTargetPath, PublicConsts.AdValues.AD_DISTINGUISHED_NAME_PROP));
                        entry.CommitChanges();
                    }

                    return true;
                }
                
                return false;
            }
            catch (Exception ex)
            {
                WriteToEventViewer(string.Concat(ex.Source, ":globalFunctions.unassignFromPSO - ", ex.Message, "\n\r", ex.StackTrace));
                return false;
            }
            finally
            {
                entry.Close();
            }
        }

        /// <summary>
        /// The event log entry is written with type Error and event id 1. The message box shows
        /// only the fixed error text, never messageToLog. SystemExceptions from setting the log or
        /// source, from WriteToLogFile or from the box are swallowed, so reporting an error does
        /// not raise another.
        /// </summary>
        internal static void WriteToEventViewer(string messageToLog)
        {
            var eventLog = new EventLog();

            try
            {
                eventLog.Log = PublicConsts.General.EVENTLOG_NAME;
                eventLog.Source = PublicConsts.General.PRODUCT_NAME;
                // A failed event log write, as for a user who may not register the source, still
                // leaves the log file and the message box.
                try
                {
                    eventLog.WriteEntry(messageToLog, EventLogEntryType.Error, 1);
                }
                catch (SystemException)
                {
                }

                // The message reaches the file before the modal box blocks the calling thread.
                WriteToLogFile(messageToLog);

                MessageBox.Show(
                    string.Format("{0}\n\r{1}",
                    PublicConsts.Messages.MESSAGE_ERROR,
                    PublicConsts.Messages.MESSAGE_COPY),
                    "SimplyPSO by Example Software Co.",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
            catch (SystemException)
            {
            }
            finally
            {
                eventLog.Close();
            }
        }

        /// <summary>
        /// Returns the TEMP variable with a trailing backslash, so "C:\Temp" becomes "C:\Temp\".
        /// Returns null when TEMP is unset.
        /// </summary>
        private static string GetTempPath()
        {
            try
            {
                var tempPath = Environment.GetEnvironmentVariable("TEMP");
                
                if (tempPath != null)
                {
                    if (!tempPath.EndsWith("\\"))
                    {
                        tempPath += "\\";
                    }

                    return tempPath;
                }

                return null;
            }
            catch (Exception ex)
            {
                WriteToEventViewer(string.Concat(ex.Source, ":globalFunctions.GetTempPath - ", ex.Message, "\n\r", ex.StackTrace));
                return null;
            }
        }

        /// <summary>
        /// Appends a line only when debugOn is set, and File.AppendText creates the file if it is
        /// absent. If GetTempPath returns null, the concatenation leaves only the file name, which
        /// resolves against the working directory. Errors while opening the file fall outside the
        /// inner try.
        /// </summary>
        internal static void WriteToLogFile(string messageToLog)
        {
            if (Settings.Default.debugOn)
            {
                var sw = File.AppendText(GetTempPath() + PublicConsts.General.LOG_FILE);
                
                try
                {
                    // Each line starts with the local time in general ("G") format and ends with a
                    // period.
                    sw.WriteLine("{0:G}: {1}.", DateTime.Now, messageToLog);
                }
                catch (SystemException)
                {
                }
                finally
                {
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Turns a distinguished name into a slash-separated path read from the top down. For
        /// example, "CN=Bob,OU=Sales,OU=Staff,DC=corp,DC=com" gives "Staff/Sales/Bob/". Null or
        /// empty input gives null. Input with no ",DC=" makes Remove throw, which is logged and
        /// also gives null.
        /// </summary>
        internal static string ConvertDncn(string adsPath)
        {
            try
            {
                if (!string.IsNullOrEmpty(adsPath))
                {
                    // Cuts the domain part from the first ",DC=" onward, leaving
                    // "CN=Bob,OU=Sales,OU=Staff".
                    adsPath = adsPath.Remove(adsPath.IndexOf(",DC=", StringComparison.Ordinal));
                    var names = adsPath.Split(',');

                    for (var i = 0; i <= names.Length - 1; i++)
                    {
                        // Drops the three-character "XX=" prefix. For example, "OU=Sales" becomes
                        // "Sales".
                        names[i] = names[i].Substring(3);
                    }

                    var dncn = string.Empty;

                    // Walks the names from last to first, reversing their order.
                    for (var i = 0; i <= names.Length - 1; i++)
                    {
                        dncn += names[names.Length - (i + 1)];

                        // With more than one name, a slash follows every name, including the last.
                        // A single name such as "OU=Sales,DC=x" gives just "Sales".
                        if (names.Length > 1)
                        {
                            dncn += "/";
                        }
                    }

                    return dncn;
                }

                return null;
            }
            catch (Exception ex)
            {
                WriteToEventViewer(string.Concat(ex.Source, ":globalFunctions.convertDNCN - ", ex.Message, "\n\r", ex.StackTrace));
                return null;
            }
        }

        /// <summary>
        /// Null or empty arguments and failures both give null, while a property with no values
        /// gives an empty string. A single value is returned via ToString. Several values are
        /// joined with a trailing "|" after each non-null one, so ["a","b"] gives "a|b|".
        /// </summary>
        internal static string GetAdProperty(string adsPath, string propertyName)
        {
            try
            {
                if (string.IsNullOrEmpty(adsPath) || string.IsNullOrEmpty(propertyName))
                {
                    return null;
                }

                var returnValue = string.Empty;

                if (!adsPath.StartsWith("LDAP://", StringComparison.OrdinalIgnoreCase))
                {
                    adsPath = LdapPrefix + adsPath;
                }

                using (var entry = new DirectoryEntry(adsPath))
                {
                    if (entry != null)
                    {
                        // The class comes from the entry's schema class name rather than from a
                        // stored attribute.
                        if (propertyName == PublicConsts.AdValues.AD_CLASS_PROP)
                        {
                            if (!string.IsNullOrEmpty(entry.SchemaClassName))
                            {
                                returnValue = entry.SchemaClassName;
                            }
                        }
                        else
                        {
                            var props = entry.Properties[propertyName];

                            if (props != null)
                            {
                                if (props.Count == 1)
                                {
                                    if (props[0] != null)
                                    {
                                        returnValue = props[0].ToString();
                                    }
                                }
                                else
                                {
                                    if (props.Count > 1)
                                    {
                                        for (var i = 0; i < props.Count; i++)
                                        {
                                            if (props[i] != null)
                                            {
                                                returnValue = string.Concat(returnValue, props[i], "|");
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }

                return returnValue;
            }
            catch (Exception ex)
            {
                WriteToEventViewer(string.Concat(ex.Source, ":globalFunctions.GetADProperty - ", ex.Message, "\n\r", ex.StackTrace));
                return null;
            }
        }

        /// <summary>
        /// Lists the paths of the container's immediate children only, without recursing. The path
        /// is bound as given, with no LDAP prefix added. An empty container gives an empty list;
        /// null or empty input, or a failure, gives null.
        /// </summary>
        internal static List<string> GetOuChildren(string containerPath)
        {
            try
            {
                if (string.IsNullOrEmpty(containerPath))
                {
                    return null;
                }

                var children = new List<string>();
                using (var entry = new DirectoryEntry(containerPath))
                {
                    if (entry != null)
                    {
                        foreach (DirectoryEntry child in entry.Children)
                        {
                            children.Add(child.Path);
                            // Each child is disposed as soon as its path has been copied out.
                            child.Dispose();
                        }

                        return children;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                WriteToEventViewer(string.Concat(ex.Source, ":globalFunctions.getOUChildren - ", ex.Message, "\n\r", ex.StackTrace));
                return null;
            }
        }

        /// <summary>
        /// Searches the whole subtree for objects of the given class and returns one
        /// "name|distinguishedName" string per match. An empty result gives an empty list; a
        /// failure gives null.
        /// </summary>
        internal static List<string> SearchAd(string searchRootPath, string searchFilterClass, bool fullDn)
        {
            try
            {
                List<string> searchEntries = null;
                var searchRootProtocolBasePath = searchRootPath;
                
                // A relative root gets the domain's default naming context from rootDSE appended,
                // so "OU=Sales" becomes "OU=Sales,DC=corp,DC=com". If that lookup gives null or
                // empty, the root is used unchanged.
                if (!fullDn)
                {
                    var adDefaultDomainNaming = GetAdProperty(PublicConsts.AdValues.AD_ROOTDSE, PublicConsts.AdValues.AD_DEFAULT_NAMING_CONTEXT);
                    
                    if (!string.IsNullOrEmpty(adDefaultDomainNaming))
                    {
                        searchRootProtocolBasePath = searchRootPath + "," + adDefaultDomainNaming;
                    }
                }

                // The test looks at the caller's original path, but the prefix goes on the
                // combined path.
                if (!searchRootPath.StartsWith("LDAP://", StringComparison.OrdinalIgnoreCase))
                {
                    searchRootProtocolBasePath = LdapPrefix + searchRootProtocolBasePath;
                }

                using (var entry = new DirectoryEntry(searchRootProtocolBasePath))
                {
                    if (entry != null)
                    {
                        using (var searcher = new DirectorySearcher(entry) { Filter = "objectClass=" + searchFilterClass, SearchScope = SearchScope.Subtree })
                        using (var results = searcher.FindAll())
                        {
                            searchEntries = new List<string>();

                            foreach (SearchResult result in results)
                            {
                                // A result with no name or distinguishedName value throws here, so
                                // the whole search returns null.
                                searchEntries.Add(string.Concat(result.Properties[PublicConsts.AdValues.AD_NAME_PROP][0], "|", result.Properties[PublicConsts.AdValues.AD_DISTINGUISHED_NAME_PROP][0]));
                            }
                        }
                    }
                }

                return searchEntries;
            }
            catch (Exception ex)
            {
                WriteToEventViewer(string.Concat(ex.Source, ":globalFunctions.searchAD - ", ex.Message, "\n\r", ex.StackTrace));
                return null;
            }
        }

        /// <summary>
        /// Reads HighPart and LowPart by late binding and rebuilds the 64-bit value. Failures and
        /// overflow both return 0 after logging, which callers cannot tell apart from a real zero.
        /// </summary>
        internal static long ConvertToI8(object largeAdsInt)
        {
            try
            {
                var largeIntegerType = largeAdsInt.GetType();
                long highPart = (int)largeIntegerType.InvokeMember("HighPart", BindingFlags.GetProperty, null, largeAdsInt, null);
                long lowPart = (int)largeIntegerType.InvokeMember("LowPart", BindingFlags.GetProperty, null, largeAdsInt, null);

                // A negative LowPart, read as signed, equals its unsigned value minus 2^32, so one
                // is added to highPart to make up for it. For example, HighPart 0 and LowPart -1
                // give 1 * 4294967296 - 1 = 4294967295.
                if (lowPart < 0)
                {
                    highPart = highPart + 1;
                }

                // Math.Pow(2, 32) is exact as a double. The checked block turns any overflow into
                // an OverflowException, which is then caught.
                return checked(highPart * (long)Math.Pow(2, 32) + lowPart);
            }
            catch (Exception ex)
            {
                WriteToEventViewer(string.Concat(ex.Source, ":globalFunctions.convertToI8 - ", ex.Message, "\n\r", ex.StackTrace));
                return 0;
            }
        }

        /// <summary>
        /// Passes the url as the file name of a new process and asks for a maximized window. A
        /// failure to start is logged rather than thrown.
        /// </summary>
        internal static void OpenWebPage(string url)
        {
            try
            {
                var process = new Process();
                var startInfo = new ProcessStartInfo(url) { WindowStyle = ProcessWindowStyle.Maximized };
                process.StartInfo = startInfo;
                process.Start();
            }
            catch (Exception ex)
            {
                WriteToEventViewer(string.Concat(ex.Source, ":globalFunctions.openWebPage - ", ex.Message, "\n\r", ex.StackTrace));
            }
        }

      #endregion
    }
}

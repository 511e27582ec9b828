#region

using System;
using System.DirectoryServices;
using System.Windows.Forms;
using LordeTro.SimplyPSO.Classes;

#endregion

namespace LordeTro.SimplyPSO.Forms.Main
{
    /// <summary>
    /// Lists the directory objects that an LDAP filter finds, and lets the user pick one.
    /// </summary>
    internal sealed partial class AdSearcher : Form
    {
        #region Constructors

        /// <summary>
        /// </summary>
        private AdSearcher()
        {
            InitializeComponent();
        }

        #endregion

        #region Initializations

        /// <summary>
        /// Returns the path of the object chosen with OK, or null.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="filter">The LDAP filter.</param>
        /// <param name="searchRoot">The distinguished name to search under, or null for the whole domain.</param>
        internal static string GetAdSearcher(Form sender, string filter, string searchRoot)
        {
            var adSearcher = new AdSearcher();

            try
            {
                adSearcher.Search(filter, searchRoot ?? GlobalFunctions.GetAdProperty(PublicConsts.AdValues.AD_ROOTDSE, PublicConsts.AdValues.AD_DEFAULT_NAMING_CONTEXT));

                if (adSearcher.ShowDialog(sender) == DialogResult.OK && adSearcher.listViewResults.SelectedItems.Count == 1)
                {
                    return adSearcher.listViewResults.SelectedItems[0].Tag.ToString();
                }

                return null;
            }
            finally
            {
                adSearcher.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Fills the list with each match's name and location; the Tag keeps its path.
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="searchRoot"></param>
        private void Search(string filter, string searchRoot)
        {
            try
            {
                using (var root = new DirectoryEntry(GlobalFunctions.LdapPrefix + searchRoot))
                using (var searcher = new DirectorySearcher(root, filter) { SearchScope = SearchScope.Subtree })
                using (var results = searcher.FindAll())
                {
                    foreach (SearchResult result in results)
                    {
                        var item = new ListViewItem(result.Properties[PublicConsts.AdValues.AD_NAME_PROP][0].ToString()) { Tag = result.Path };
                        item.SubItems.Add(GlobalFunctions.ConvertDncn(result.Properties[PublicConsts.AdValues.AD_DISTINGUISHED_NAME_PROP][0].ToString()));
                        listViewResults.Items.Add(item);
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.WriteToEventViewer(exception.Source + @":AdSearcher.Search - " +
                                                   exception.Message + "\n\r" + exception.StackTrace);
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void LinkLabelUbLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            GlobalFunctions.OpenWebPage(PublicConsts.General.COMPANY_WEB);
        }
    }
}

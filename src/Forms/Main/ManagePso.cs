/*
 * Lists the domain's Password Settings Objects and lets the user add, edit, delete them and view
 * the objects linked to them. GetManagePso builds the form, fills the list through ListPsos and
 * shows it modally. Each list item's Tag keeps the path string that GlobalFunctions.GetOuChildren
 * returned, and every handler reads that Tag to reach the directory. The edit, add and remove
 * handlers call ListPsos after their work, so the list is rebuilt from the directory rather than
 * patched. Exceptions in the handlers are written to the event log through WriteToEventViewer and
 * are not shown to the user.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.Windows.Forms;
using LordeTro.SimplyPSO.Classes;
using LordeTro.SimplyPSO.Properties;

#endregion

namespace LordeTro.SimplyPSO.Forms.Main
{
    /// <summary>
    /// </summary>
    internal sealed partial class ManagePso : Form
    {
        /// <summary>
        /// This comparer is the list view's ListViewItemSorter, so it holds the sort state across
        /// clicks. ListViewPsoColumnClick changes its column, order and IsInteger, and ListPsos
        /// relies on it when it calls Sort.
        /// </summary>
        private readonly ListViewColumnSorter _lvwColumnSorter = new ListViewColumnSorter();

        #region Constructors

        /// <summary>
        /// </summary>
        private ManagePso()
        {
            InitializeComponent();

            // This must come after InitializeComponent, because listViewPSO does not exist until
            // then.
            listViewPSO.ListViewItemSorter = _lvwColumnSorter;
        }

        #endregion

        #region Initializations

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        internal static void GetManagePso(Form sender)
        {
            // The constructor is private, so this method is the only way to open the dialog.
            var managePso = new ManagePso();

            try
            {
                // The list is filled before ShowDialog, so the items are there when the dialog
                // first appears.
                managePso.ListPsos();
                managePso.ShowDialog(sender);
                managePso.Activate();
                managePso.listViewPSO.Focus();
            }
            finally
            {
                // A form shown with ShowDialog is not disposed when it closes, so the finally
                // block releases it even if filling or showing it throws.
                managePso.Dispose();
            }
        }

        #endregion

        #region Form Controls

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ManagePsoFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    // Set the result to cancel.
                    //Dialog Box closed via "X" use Cancel.
                    DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.WriteToEventViewer(exception.Source + @":ManagePSO.ManagePSO_FormClosing - " +
                                                   exception.Message + "\n\r" + exception.StackTrace);
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListViewPsoSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Edit and View Linked act on one PSO, so they need exactly one selected item,
                // while Remove accepts several. For example, three selected items leave Edit and
                // Linked disabled and Remove enabled, and none selected disables all three.
                if (listViewPSO.SelectedItems.Count == 1)
                {
                    buttonEdit.Enabled = true;
                    buttonLinked.Enabled = true;
                }
                else
                {
                    buttonEdit.Enabled = false;
                    buttonLinked.Enabled = false;
                }
                buttonRemove.Enabled = listViewPSO.SelectedItems.Count >= 1;
            }
            catch (Exception exception)
            {
                GlobalFunctions.WriteToEventViewer(exception.Source + @":ManagePSO.listViewPSO_SelectedIndexChanged - " +
                                                   exception.Message + "\n\r" + exception.StackTrace);
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEditClick(object sender, EventArgs e)
        {
            try
            {
                if (listViewPSO.SelectedItems.Count == 1)
                {
                    // The item Tag holds the path string from GetOuChildren that ListPsos stored,
                    // not the displayed name.
                    EditPso.GetEditPso(this, listViewPSO.SelectedItems[0].Tag.ToString());
                    // Reloading clears and rebuilds every item, so edits made in the dialog appear
                    // here and the current selection is lost.
                    ListPsos();

                    Application.DoEvents();
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.WriteToEventViewer(exception.Source + @":ManagePSO.buttonEdit_Click - " +
                                                   exception.Message + "\n\r" + exception.StackTrace);
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonRemoveClick(object sender, EventArgs e)
        {
            try
            {
                if (listViewPSO.SelectedItems.Count > 0)
                {
                    // This builds the same container path that ListPsos uses, and the LDAP prefix
                    // is added only when the path does not already start with it.
                    string adsPath = PublicConsts.AdValues.AD_PSC +
                                     GlobalFunctions.GetAdProperty(PublicConsts.AdValues.AD_ROOTDSE, PublicConsts.AdValues.AD_DEFAULT_NAMING_CONTEXT);

                    if (!adsPath.StartsWith("LDAP://"))
                    {
                        adsPath = GlobalFunctions.LdapPrefix + adsPath;
                    }

                    using (var container = new DirectoryEntry(adsPath))
                    {
                        if (container != null)
                        {
                            //Delete all selected PSOs
                            foreach (ListViewItem item in listViewPSO.SelectedItems)
                            {
                                // Each PSO's name is read from the directory through the item's
                                // Tag path and then found in the container as "CN=" plus that
                                // name, limited to the PSO object class.
                                DirectoryEntry pso = container.Children.Find(
                                    "CN=" + GlobalFunctions.GetAdProperty(item.Tag.ToString(), PublicConsts.AdValues.AD_NAME_PROP), PublicConsts.AdValues.AD_OBJ_CLASS_PSO);
                                container.Children.Remove(pso);
                                // Changes are committed once per item. If a later item throws, the
                                // earlier deletions stay, the remaining items are skipped, and the
                                // reload below is skipped too, because it sits inside the same
                                // try.
                                container.CommitChanges();
                            }

                            container.Close();
                        }
                    }
                }

                // The list reloads even when nothing was selected.
                ListPsos();

                Application.DoEvents();
            }
            catch (Exception exception)
            {
                GlobalFunctions.WriteToEventViewer(exception.Source + @":ManagePSO.buttonRemove_Click - " +
                                                   exception.Message + "\n\r" + exception.StackTrace);
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonAddClick(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one has no try block, so an exception from NewPso or
            // ListPsos is not logged here. The second argument is passed as null.
            NewPso.GetNewPso(this, null);

            ListPsos();

            Application.DoEvents();
        }

        #endregion

        #region ListView Controls

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListViewPsoDoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (listViewPSO.SelectedItems.Count == 1)
                {
                    EditPso.GetEditPso(this, listViewPSO.SelectedItems[0].Tag.ToString());
                    ListPsos();

                    Application.DoEvents();
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.WriteToEventViewer(exception.Source + @":ManagePSO.listViewPSO_DoubleClick - " +
                                                   exception.Message + "\n\r" + exception.StackTrace);
            }
        }

        #endregion

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ManagePsoLoad(object sender, EventArgs e)
        {
            // AutoPopDelay is in milliseconds, so each tip stays up for one second and appears
            // half a second after the pointer rests on a button.
            var toolTip = new ToolTip
                              { AutoPopDelay = 1000, InitialDelay = 500, ReshowDelay = 100, ShowAlways = true };
            // Set up the ToolTip text for the Button and Checkbox.
            toolTip.SetToolTip(buttonEdit, "Edit PSO");
            toolTip.SetToolTip(buttonAdd, "New PSO");
            toolTip.SetToolTip(buttonRemove, "Delete PSO");
            toolTip.SetToolTip(buttonLinked, "View Linked Objects");
        }

        /// <summary>
        /// </summary>
        private void ListPsos()
        {
            try
            {
                // Clearing first keeps repeated reloads from adding the same PSOs twice.
                listViewPSO.Items.Clear();

                string adsPath = PublicConsts.AdValues.AD_PSC +
                                 GlobalFunctions.GetAdProperty(PublicConsts.AdValues.AD_ROOTDSE, PublicConsts.AdValues.AD_DEFAULT_NAMING_CONTEXT);

                if (!adsPath.StartsWith("LDAP://"))
                {
                    adsPath = GlobalFunctions.LdapPrefix + adsPath;
                }

                // When GetOuChildren returns null or an empty list, the view is left empty and no
                // sort is done. Null entries inside the list are skipped.
                List<string> psos = GlobalFunctions.GetOuChildren(adsPath);

                if (psos != null && psos.Count > 0)
                {
                    foreach (string pso in psos)
                    {
                        if (pso != null)
                        {
                            // Image index 0 is the only image that imageListPSO holds. The path is
                            // kept in Tag so that the handlers can reach the object later.
                            var item = new ListViewItem { ImageIndex = 0, Tag = pso };

                            // The priority becomes the item text, so it shows in column 0, and the
                            // name is added as a subitem in column 1. This matches the column
                            // order Priority, then Name.
                            item.Text = GlobalFunctions.GetAdProperty(pso, PublicConsts.PsoParameters.PSO_PRIORITY);

                            item.SubItems.Add(GlobalFunctions.GetAdProperty(pso, PublicConsts.AdValues.AD_NAME_PROP));

                            listViewPSO.Items.Add(item);
                        }
                    }

                    // Sort uses _lvwColumnSorter with whatever column and order the last header
                    // click left in it.
                    listViewPSO.Sort();
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.WriteToEventViewer(exception.Source + @":ManagePSO.listViewPSO_DoubleClick - " +
                                                   exception.Message + "\n\r" + exception.StackTrace);
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void LinkLabelUbLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            GlobalFunctions.OpenWebPage("http://www.samplevendor.example");
        }

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonLinkedClick(object sender, EventArgs e)
        {
            try
            {
                if (listViewPSO.SelectedItems.Count == 1)
                {
                    // The constant's "*" is the placeholder, and every "*" in it is replaced by
                    // the selected PSO's distinguished name. Backslashes are escaped first, so the
                    // backslashes added by the later escapes are not doubled. For example, "CN=Pso
                    // (2),..." becomes "CN=Pso \282\29,...".
                    string filter = PublicConsts.AdFilters.AD_FILTER_APPLIED_PSO;
                    // The DN is escaped as a filter value (RFC 4515), so a name such as "Pso (2)" stays one value.
                    filter = filter.Replace("*", GlobalFunctions.GetAdProperty(listViewPSO.SelectedItems[0].Tag.ToString(), PublicConsts.AdValues.AD_DISTINGUISHED_NAME_PROP)
                        .Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29"));

                    // The filter goes to AdSearcher, and its other two arguments are passed as
                    // null.
                    AdSearcher.GetAdSearcher(null, filter, null);
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.WriteToEventViewer(exception.Source + @":ManagePSO.buttonLinked_Click - " +
                                                   exception.Message + "\n\r" + exception.StackTrace);
            }
        }

        private void ListViewPsoColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Column 0 holds priorities (its header Tag is "Numeric"), so it is compared as
            // integers. Any other column is compared as text.
            if (e.Column == 0)
            {
                _lvwColumnSorter.IsInteger = true;
            }
            else
            {
                _lvwColumnSorter.IsInteger = false;
            }

            // The order flips on every click, whichever column is clicked. For example, after
            // sorting Priority ascending, a click on Name sorts Name in descending order, not
            // ascending.
            if (_lvwColumnSorter.Order == SortOrder.Ascending)
            {
                // Set the SortColumn and toggle the sort direction.
                _lvwColumnSorter.SortColumn = e.Column;
                _lvwColumnSorter.Order = SortOrder.Descending;
            }
            else
            {
                // Set the SortColumn and toggle the sort direction.
                _lvwColumnSorter.SortColumn = e.Column;
                _lvwColumnSorter.Order = SortOrder.Ascending;
            }


            // Perform the sort with these new sort options.
            listViewPSO.Sort();
        }
    }
}

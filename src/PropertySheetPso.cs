/*
 * Adds a page to the property sheet of directory objects that lists the Password Settings Objects
 * (PSOs) linked to a single user or global security group, and shows the PSO in effect for it.
 * OnInitializeEx reads the selection from the shell data object and accepts only one object of
 * those kinds. It stores the object's path in _objectPath, which every button and list handler
 * reuses. GetObjectLinkedPsos fills the list and GetObjectEffectivePso fills the label below it,
 * and each change is followed by calling both again. Exceptions are written to the event log
 * rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using LogicNP.EZShellExtensions;

using LordeTro.SimplyPSO.Forms.Main;
using LordeTro.SimplyPSO.Classes;

namespace LordeTro.SimplyPSO
{
    /// <summary>
    /// .NET Class for the SimplyPSO property page extension.
    /// </summary>
    [ComVisible(true)]
    [Guid("DD9C5350-5398-472f-A7E5-87E0596C8625")]
    [TargetExtension("ADSI", false)]
    public sealed class PropertySheetPso : PropertySheetExtension
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PropertySheetPso()
        {
            // If building the controls fails, the error is only logged and the constructor still
            // completes, so the page can exist with missing controls.
            try
            {
                // Required for Windows Form Designer support
                InitializeComponent();
                // Precedence values are compared as numbers, so 2 comes before 10.
                _listViewPso.ListViewItemSorter = new ListViewColumnSorter();
            }
            catch (Exception ex)
            {
                GlobalFunctions.WriteToEventViewer(ex.Source + ":PropertySheetPSO.OnInitializeEx: " + ex.Message + "\n\r" + ex.StackTrace);
            }
        }

        #region Registration

        /// <summary>
        /// Called when regsvr32 is called on this assembly.
        /// </summary>
        /// <param name="t"></param>
        [ComRegisterFunction]
        public static void Register(Type t)
        {
            try
            {
                // Registers the class itself rather than the passed Type, so the registration
                // target is fixed whatever regsvr32 passes in.
                RegisterExtension(typeof(PropertySheetPso));
            }
            catch (Exception ex)
            {
                GlobalFunctions.WriteToEventViewer(ex.Source + ":PropertySheetPSO.Register: " + ex.Message + "\n\r" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Called when regsvr32 is called on this assembly.
        /// </summary>
        /// <param name="t"></param>
        [ComUnregisterFunction]
        public static void UnRegister(Type t)
        {
            try
            {
                // Mirrors Register by removing the same class, so the two calls undo each other.
                UnRegisterExtension(typeof(PropertySheetPso));
            }
            catch (Exception ex)
            {
                GlobalFunctions.WriteToEventViewer(ex.Source + ":PropertySheetPSO.UnRegister: " + ex.Message + "\n\r" + ex.StackTrace);
            }
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertySheetPso));
            this._labelTitle = new System.Windows.Forms.Label();
            this._groupBoxMain = new System.Windows.Forms.GroupBox();
            this._labelEffectivePso = new System.Windows.Forms.Label();
            this._labelSubTitle = new System.Windows.Forms.Label();
            this._buttonRemove = new System.Windows.Forms.Button();
            this._buttonEdit = new System.Windows.Forms.Button();
            this._buttonAdd = new System.Windows.Forms.Button();
            this._listViewPso = new System.Windows.Forms.ListView();
            this._columnHeaderPsoPriority = new System.Windows.Forms.ColumnHeader();
            this._columnHeaderPsoName = new System.Windows.Forms.ColumnHeader();
            this._labelPso = new System.Windows.Forms.Label();
            this._labelCorp = new System.Windows.Forms.Label();
            this._linkLabelUb = new System.Windows.Forms.LinkLabel();
            this._pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.imageListPSO = new System.Windows.Forms.ImageList(this.components);
            this._groupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this._labelTitle.AutoSize = true;
            this._labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this._labelTitle.Location = new System.Drawing.Point(10, 10);
            this._labelTitle.Name = "_labelTitle";
            this._labelTitle.Size = new System.Drawing.Size(330, 17);
            this._labelTitle.TabIndex = 0;
            this._labelTitle.Text = "The following PSOs are linked to this object:";
            // 
            // groupBoxMain
            // 
            this._groupBoxMain.Controls.Add(this._labelEffectivePso);
            this._groupBoxMain.Controls.Add(this._labelSubTitle);
            this._groupBoxMain.Controls.Add(this._buttonRemove);
            this._groupBoxMain.Controls.Add(this._buttonEdit);
            this._groupBoxMain.Controls.Add(this._buttonAdd);
            this._groupBoxMain.Controls.Add(this._listViewPso);
            this._groupBoxMain.Controls.Add(this._labelPso);
            this._groupBoxMain.Location = new System.Drawing.Point(3, 26);
            this._groupBoxMain.Name = "_groupBoxMain";
            this._groupBoxMain.Size = new System.Drawing.Size(366, 370);
            this._groupBoxMain.TabIndex = 1;
            this._groupBoxMain.TabStop = false;
            // 
            // labelEffectivePso
            // 
            this._labelEffectivePso.AutoSize = true;
            this._labelEffectivePso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this._labelEffectivePso.Location = new System.Drawing.Point(24, 347);
            this._labelEffectivePso.Name = "_labelEffectivePso";
            this._labelEffectivePso.Size = new System.Drawing.Size(428, 17);
            this._labelEffectivePso.TabIndex = 7;
            this._labelEffectivePso.Text = "- Effective PSO is not available or the current object is not a user...";
            // 
            // labelSubTitle
            // 
            this._labelSubTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this._labelSubTitle.Location = new System.Drawing.Point(6, 325);
            this._labelSubTitle.Name = "_labelSubTitle";
            this._labelSubTitle.Size = new System.Drawing.Size(354, 17);
            this._labelSubTitle.TabIndex = 6;
            this._labelSubTitle.Text = "The currently effective PSO is:";
            // 
            // buttonRemove
            // 
            this._buttonRemove.Enabled = false;
            this._buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._buttonRemove.Image = global::LordeTro.SimplyPSO.Properties.Resources.Remove;
            this._buttonRemove.Location = new System.Drawing.Point(41, 12);
            this._buttonRemove.Name = "_buttonRemove";
            this._buttonRemove.Size = new System.Drawing.Size(25, 23);
            this._buttonRemove.TabIndex = 2;
            this._buttonRemove.UseVisualStyleBackColor = true;
            this._buttonRemove.Click += new System.EventHandler(this.ButtonRemoveClick);
            // 
            // buttonEdit
            // 
            this._buttonEdit.Enabled = false;
            this._buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._buttonEdit.Image = global::LordeTro.SimplyPSO.Properties.Resources.Edit;
            this._buttonEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonEdit.Location = new System.Drawing.Point(72, 12);
            this._buttonEdit.Name = "_buttonEdit";
            this._buttonEdit.Size = new System.Drawing.Size(25, 23);
            this._buttonEdit.TabIndex = 3;
            this._buttonEdit.UseVisualStyleBackColor = true;
            this._buttonEdit.Click += new System.EventHandler(this.ButtonEditClick);
            // 
            // buttonAdd
            // 
            this._buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._buttonAdd.Image = global::LordeTro.SimplyPSO.Properties.Resources.Add;
            this._buttonAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonAdd.Location = new System.Drawing.Point(10, 12);
            this._buttonAdd.Name = "_buttonAdd";
            this._buttonAdd.Size = new System.Drawing.Size(25, 23);
            this._buttonAdd.TabIndex = 1;
            this._buttonAdd.UseVisualStyleBackColor = true;
            this._buttonAdd.Click += new System.EventHandler(this.ButtonAddClick);
            // 
            // listViewPSO
            // 
            this._listViewPso.AutoArrange = false;
            this._listViewPso.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._columnHeaderPsoPriority,
            this._columnHeaderPsoName});
            this._listViewPso.FullRowSelect = true;
            this._listViewPso.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._listViewPso.HideSelection = false;
            this._listViewPso.LabelWrap = false;
            this._listViewPso.Location = new System.Drawing.Point(6, 57);
            this._listViewPso.Name = "_listViewPso";
            this._listViewPso.ShowItemToolTips = true;
            this._listViewPso.Size = new System.Drawing.Size(354, 262);
            this._listViewPso.SmallImageList = this.imageListPSO;
            this._listViewPso.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this._listViewPso.TabIndex = 5;
            this._listViewPso.UseCompatibleStateImageBehavior = false;
            this._listViewPso.View = System.Windows.Forms.View.Details;
            this._listViewPso.SelectedIndexChanged += new System.EventHandler(this.ListViewPsoSelectedIndexChanged);
            this._listViewPso.DoubleClick += new System.EventHandler(this.ListViewPsoDoubleClick);
            // 
            // columnHeaderPsoPriority
            // 
            this._columnHeaderPsoPriority.Text = "Priority";
            this._columnHeaderPsoPriority.Width = 50;
            // 
            // columnHeaderPsoName
            // 
            this._columnHeaderPsoName.Text = "PSO Name";
            this._columnHeaderPsoName.Width = 275;
            // 
            // labelPso
            // 
            this._labelPso.AutoSize = true;
            this._labelPso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this._labelPso.Location = new System.Drawing.Point(7, 41);
            this._labelPso.Name = "_labelPso";
            this._labelPso.Size = new System.Drawing.Size(180, 17);
            this._labelPso.TabIndex = 4;
            this._labelPso.Tag = "";
            this._labelPso.Text = "Password Settings Objects:";
            // 
            // labelCorp
            // 
            this._labelCorp.AutoSize = true;
            this._labelCorp.Location = new System.Drawing.Point(6, 402);
            this._labelCorp.Name = "_labelCorp";
            this._labelCorp.Size = new System.Drawing.Size(391, 17);
            this._labelCorp.TabIndex = 2;
            this._labelCorp.Text = "SimplyPSO by LordeTro Solutions LTD. Copyright 2007-2009";
            // 
            // linkLabelUb
            // 
            this._linkLabelUb.AutoSize = true;
            this._linkLabelUb.Location = new System.Drawing.Point(6, 423);
            this._linkLabelUb.Name = "_linkLabelUb";
            this._linkLabelUb.Size = new System.Drawing.Size(153, 17);
            this._linkLabelUb.TabIndex = 1027;
            this._linkLabelUb.TabStop = true;
            this._linkLabelUb.Text = "http://www.lordetro.com";
            this._linkLabelUb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._linkLabelUb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelUbLinkClicked);
            // 
            // pictureBoxLogo
            // 
            this._pictureBoxLogo.Image = global::LordeTro.SimplyPSO.Properties.Resources.U_BTech_Logo;
            this._pictureBoxLogo.Location = new System.Drawing.Point(321, 402);
            this._pictureBoxLogo.Name = "_pictureBoxLogo";
            this._pictureBoxLogo.Size = new System.Drawing.Size(48, 40);
            this._pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._pictureBoxLogo.TabIndex = 1026;
            this._pictureBoxLogo.TabStop = false;
            // 
            // imageListPSO
            // 
            this.imageListPSO.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPSO.ImageStream")));
            this.imageListPSO.TransparentColor = System.Drawing.Color.White;
            this.imageListPSO.Images.SetKeyName(0, "Policy.bmp");
            // 
            // PropertySheetPso
            // 
            this.Controls.Add(this._linkLabelUb);
            this.Controls.Add(this._labelCorp);
            this.Controls.Add(this._groupBoxMain);
            this.Controls.Add(this._pictureBoxLogo);
            this.Controls.Add(this._labelTitle);
            this.Icon = global::LordeTro.SimplyPSO.Properties.Resources.PropertiesLogo;
            this.Name = "PropertySheetPso";
            this.Size = new System.Drawing.Size(372, 450);
            this.Text = "SimplyPSO";
            this.Load += new System.EventHandler(this.PropertySheetPsoLoad);
            this._groupBoxMain.ResumeLayout(false);
            this._groupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The directory objects taken from the data object in OnInitializeEx. Only the first entry
        /// is used, and only when there is exactly one.
        /// </summary>
        private DSOBJECT[] _dsObjects;
        /// <summary>
        /// Path of the accepted object. It is set only when OnInitializeEx succeeds, and every
        /// handler passes it to the AD calls and to both refresh methods.
        /// </summary>
        private string _objectPath;

        private System.Windows.Forms.Label _labelTitle;
        private System.Windows.Forms.PictureBox _pictureBoxLogo;
        private System.Windows.Forms.Button _buttonRemove;
        private System.Windows.Forms.Button _buttonEdit;
        private System.Windows.Forms.Button _buttonAdd;
        private System.Windows.Forms.ListView _listViewPso;
        private System.Windows.Forms.ColumnHeader _columnHeaderPsoName;
        private System.Windows.Forms.Label _labelPso;
        private System.Windows.Forms.ColumnHeader _columnHeaderPsoPriority;
        private System.Windows.Forms.Label _labelCorp;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label _labelSubTitle;
        private System.Windows.Forms.Label _labelEffectivePso;
        private System.Windows.Forms.LinkLabel _linkLabelUb;
        private System.Windows.Forms.ImageList imageListPSO;
        private System.Windows.Forms.GroupBox _groupBoxMain;

        /// <summary>
        /// Called when the sheet initializes.
        /// Overridden here to provide the PSO list
        /// </summary>
        /// <param name="dataObject"></param>
        protected override bool OnInitializeEx(LogicNP.EZShellExtensions.Interop.IOleDataObject dataObject)
        {
            try
            {
                // Get the current ADSPath
                _dsObjects = Utils.GetDSOBJECTFromDataObject(dataObject);

                // An empty selection skips all the work and falls through to return false.
                if (_dsObjects.Length > 0)
                {
                    List<string> classNames = new List<string>(_dsObjects.Length);
                    List<string> names = new List<string>(_dsObjects.Length);

                    // Copies each object's path and class into parallel lists, so index 0 of both
                    // refers to the same object.
                    for (var i = 0; i < _dsObjects.Length; i++)
                    {
                        names.Add(_dsObjects[i].name);
                        classNames.Add(_dsObjects[i].className);
                    }

                    // If doing multiple selection is very complex to get it done with Shell COM
                    if (classNames.Count == 1)
                    {
                        // The ClassNames is the one that defines the ClassType.
                        if (classNames[0] == PublicConsts.AdValues.AD_OBJ_CLASS_USER || GlobalFunctions.GetAdProperty(names[0], PublicConsts.AdValues.AD_GROUP_TYPE_PROP) == PublicConsts.AdValues.AD_GROUP_TYPE_GLOBAL_SECURITY)
                        {
                            _objectPath = names[0];
                            if (!String.IsNullOrEmpty(_objectPath))
                            {
                                // Fills the list first and then the effective PSO label. Both
                                // methods read AD on their own, so neither depends on the other's
                                // result.
                                GetObjectLinkedPsos(_objectPath);
                                GetObjectEffectivePso(_objectPath);
                                return true;
                            }
                            return false;
                        }
                        return false;
                    }
                }
                // Returning false also covers multiple selections, because classNames.Count is
                // then greater than 1.
                return false;
            }
            catch (Exception ex)
            {
                // A failure during initialization is logged and reported as false, the same result
                // as an object that is not accepted.
                GlobalFunctions.WriteToEventViewer(ex.Source + ":PropertySheetPSO.OnInitializeEx: " + ex.Message + "\n\r" + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Fills the list with the PSOs linked to the object.
        /// </summary>
        private void GetObjectLinkedPsos(string adsPath)
        {
            try
            {
                // Clearing first makes each refresh replace the rows instead of adding duplicates
                // after an add, remove or edit.
                _listViewPso.Items.Clear();
                string list = GlobalFunctions.GetAdProperty(adsPath, PublicConsts.PsoParameters.PSO_APPLIED);
                if (!String.IsNullOrEmpty(list))
                {
                    // The property value is treated as a '|'-separated list. Each entry is later
                    // used as a path for AD lookups.
                    string[] psos = list.Split('|');
                    foreach (string pso in psos)
                    {
                        // Entries of seven characters or fewer are dropped. For "A-path|B-path|"
                        // the split gives a trailing "" of length 0, which is skipped.
                        if (pso.Length > 7)
                        {
                            // Add item to the list first...
                            ListViewItem item = new ListViewItem();
                            // Index 0 is the only image in imageListPSO, so every row gets the
                            // same icon.
                            item.ImageIndex = 0;
                            // The PSO path is kept in Tag. Remove, Edit and double-click read it
                            // back with Tag.ToString().
                            item.Tag = pso;
                            // The first column holds the precedence value, and the list sorts on
                            // it as a number.
                            item.Text = GlobalFunctions.GetAdProperty(pso, PublicConsts.PsoParameters.PSO_PRIORITY);
                            _listViewPso.Items.Add(item);

                            // Get individual fields...
                            item.SubItems.Add(GlobalFunctions.GetAdProperty(pso, PublicConsts.AdValues.AD_NAME_PROP));
                        }
                    }
                    // Sorts once after all rows and their name sub-items are in place, so the
                    // final order reflects every loaded precedence.
                    _listViewPso.Sort();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.WriteToEventViewer(ex.Source + ":PropertySheetPSO.getObjectLinkedPSOs - " + ex.Message + "\n\r" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows the PSO currently in effect for the object.
        /// </summary>
        private void GetObjectEffectivePso(string adsPath)
        {
            try
            {
                using (DirectoryEntry obj = new DirectoryEntry(adsPath))
                {
                    if (obj != null)
                    {
                        // Loads only this one attribute into the entry's property cache before it
                        // is read on the next line.
                        obj.RefreshCache(new [] { PublicConsts.PsoParameters.PSO_EFFECTIVE });
						// A missing value becomes an empty string, which sends control to the "no
						// effective PSO" branch.
						string pso = obj.Properties[PublicConsts.PsoParameters.PSO_EFFECTIVE].Value != null ? obj.Properties[PublicConsts.PsoParameters.PSO_EFFECTIVE].Value.ToString() : string.Empty;
                        if (!String.IsNullOrEmpty(pso))
                        {
                            // The label's Tag holds the effective PSO's path while the text shows
                            // its name. When there is none, Tag is reset to null so it never keeps
                            // a stale path.
                            _labelEffectivePso.Tag = pso;
                            _labelEffectivePso.Text = String.Format("- {0}", GlobalFunctions.GetAdProperty(pso, PublicConsts.AdValues.AD_NAME_PROP));
                        }
                        else
                        {
                            _labelEffectivePso.Tag = null;
                            _labelEffectivePso.Text = PublicConsts.Messages.MESSAGE_NO_EFFECTIVE_PSO;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.WriteToEventViewer(ex.Source + ":PropertySheetPSO.getObjectLinkedPSOs - " + ex.Message + "\n\r" + ex.StackTrace);
            }
        }

        private void ListViewPsoSelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Edit works on exactly one PSO, while Remove accepts any non-empty selection.
                // Selecting three rows enables Remove only.
                _buttonEdit.Enabled = (_listViewPso.SelectedItems.Count == 1);
                _buttonRemove.Enabled = (_listViewPso.SelectedItems.Count >= 1);
            }
            catch (Exception ex)
            {
                GlobalFunctions.WriteToEventViewer(ex.Source + ":PropertySheetPSO.listViewPSO_SelectedIndexChanged - " + ex.Message + "\n\r" + ex.StackTrace);
            }
        }

        private void ButtonAddClick(object sender, System.EventArgs e)
        {
            try
            {
                // Get PSOs from AD Search
                string chosenPso = AdSearcher.GetAdSearcher(null, PublicConsts.AdFilters.AD_FILTER_PSO, null);
                if (!String.IsNullOrEmpty(chosenPso))
                {
                    List<string> objects = new List<string>();
                    // AssignToPso takes a list of objects. This page only ever passes its single
                    // object.
                    objects.Add(_objectPath);

                    // Apply to the AD
                    if (GlobalFunctions.AssignToPso(chosenPso, objects))
                    {
                        // After a successful assignment, both views are reloaded because the new
                        // link can also change which PSO is effective.
                        GetObjectLinkedPsos(_objectPath);
                        GetObjectEffectivePso(_objectPath);
                        // Processes pending window messages so the reloaded list and label repaint
                        // before the handler returns.
                        Application.DoEvents();
                    }
                    else
                    {
                        // On failure only a message box is shown. The list is not reloaded, so it
                        // still shows the state before the attempt.
                        MessageBox.Show(null, PublicConsts.Messages.MESSAGE_ASSIGN_FAILURE, "SimplyPSO by LordeTro Solutions LTD.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.WriteToEventViewer(ex.Source + ":PropertySheetPSO.buttonAdd_Click - " + ex.Message + "\n\r" + ex.StackTrace);
            }
        }

        private void ButtonRemoveClick(object sender, System.EventArgs e)
        {
            try
            {
                if (_listViewPso.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem itemPso in _listViewPso.SelectedItems)
                    {
                        // Use a list as this may be a multiple Assignment to PSO
                        List<string> objects = new List<string>();
                        objects.Add(_objectPath);

                        // Apply to the AD
                        if (!GlobalFunctions.UnassignFromPso(itemPso.Tag.ToString(), objects))
                        {
                            // After a failed unlink the error is shown, and the views are still
                            // reloaded below either way.
                            MessageBox.Show(null, PublicConsts.Messages.MESSAGE_ASSIGN_FAILURE, "SimplyPSO by LordeTro Solutions LTD.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                        GetObjectLinkedPsos(_objectPath);
                        GetObjectEffectivePso(_objectPath);
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.WriteToEventViewer(ex.Source + ":PropertySheetPSO.buttonRemove_Click - " + ex.Message + "\n\r" + ex.StackTrace);
            }
        }

        private void ButtonEditClick(object sender, System.EventArgs e)
        {
            try
            {
                if (_listViewPso.SelectedItems.Count == 1)
                {
                    // Passes the selected row's PSO path to the editor. Afterwards both views are
                    // reloaded, since an edit can change the precedence or name shown in the list.
                    EditPso.GetEditPso(null, _listViewPso.SelectedItems[0].Tag.ToString());
                    GetObjectLinkedPsos(_objectPath);
                    GetObjectEffectivePso(_objectPath);
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.WriteToEventViewer(ex.Source + ":PropertySheetPSO.buttonEdit_Click - " + ex.Message + "\n\r" + ex.StackTrace);
            }
        }

        private void ListViewPsoDoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // Double-click runs the same steps as the Edit button, including the
                // single-selection rule.
                if (_listViewPso.SelectedItems.Count == 1)
                {
                    EditPso.GetEditPso(null, _listViewPso.SelectedItems[0].Tag.ToString());
                    GetObjectLinkedPsos(_objectPath);
                    GetObjectEffectivePso(_objectPath);
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.WriteToEventViewer(ex.Source + ":PropertySheetPSO.listViewPSO_DoubleClick - " + ex.Message + "\n\r" + ex.StackTrace);
            }
        }

        private void PropertySheetPsoLoad(object sender, System.EventArgs e)
        {
            // Create ToolTip object.
            System.Windows.Forms.ToolTip toolTip1 = new ToolTip();
            // Delays are in milliseconds. A tip appears after 0.5 s, stays for 1 s, and moving to
            // another button re-shows it after 0.1 s.
            toolTip1.AutoPopDelay = 1000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 100;
            // ShowAlways lets the tips appear even when the sheet is not the active window.
            toolTip1.ShowAlways = true;

            // Set up the ToolTip text for the buttons.
            toolTip1.SetToolTip(this._buttonEdit, "Edit PSO");
            toolTip1.SetToolTip(this._buttonAdd, "Link PSO");
            toolTip1.SetToolTip(this._buttonRemove, "UnLink PSO");
        }

        private void LinkLabelUbLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a fixed address through GlobalFunctions.OpenWebPage, not the text shown in the
            // link label.
            GlobalFunctions.OpenWebPage("http://www.LordeTro.com");
        }
    }
}

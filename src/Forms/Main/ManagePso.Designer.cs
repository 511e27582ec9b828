namespace LordeTro.SimplyPSO.Forms.Main
{
    internal sealed partial class ManagePso
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagePso));
            this.columnHeaderPSOName = new System.Windows.Forms.ColumnHeader();
            this.imageListPSO = new System.Windows.Forms.ImageList(this.components);
            this.buttonRemove = new System.Windows.Forms.Button();
            this.labelCorp = new System.Windows.Forms.Label();
            this.columnHeaderPSOPriority = new System.Windows.Forms.ColumnHeader();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.linkLabelUB = new System.Windows.Forms.LinkLabel();
            this.listViewPSO = new System.Windows.Forms.ListView();
            this.labelPSO = new System.Windows.Forms.Label();
            this.groupBoxMain = new System.Windows.Forms.GroupBox();
            this.buttonLinked = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // columnHeaderPSOName
            // 
            this.columnHeaderPSOName.Text = "PSO Name";
            this.columnHeaderPSOName.Width = 352;
            // 
            // imageListPSO
            // 
            this.imageListPSO.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPSO.ImageStream")));
            this.imageListPSO.TransparentColor = System.Drawing.Color.White;
            this.imageListPSO.Images.SetKeyName(0, "Policy.bmp");
            // 
            // buttonRemove
            // 
            this.buttonRemove.Enabled = false;
            this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonRemove.Image = global::LordeTro.SimplyPSO.Properties.Resources.Remove;
            this.buttonRemove.Location = new System.Drawing.Point(41, 12);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(25, 23);
            this.buttonRemove.TabIndex = 1;
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.ButtonRemoveClick);
            // 
            // labelCorp
            // 
            this.labelCorp.AutoSize = true;
            this.labelCorp.Location = new System.Drawing.Point(5, 332);
            this.labelCorp.Name = "labelCorp";
            this.labelCorp.Size = new System.Drawing.Size(293, 13);
            this.labelCorp.TabIndex = 1;
            this.labelCorp.Text = "SimplyPSO by Sample Vendor. Copyright 2007-2009";
            // 
            // columnHeaderPSOPriority
            // 
            this.columnHeaderPSOPriority.Tag = "Numeric";
            this.columnHeaderPSOPriority.Text = "Priority";
            this.columnHeaderPSOPriority.Width = 50;
            // 
            // buttonEdit
            // 
            this.buttonEdit.Enabled = false;
            this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonEdit.Image = global::LordeTro.SimplyPSO.Properties.Resources.Edit;
            this.buttonEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonEdit.Location = new System.Drawing.Point(72, 12);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(25, 23);
            this.buttonEdit.TabIndex = 2;
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.ButtonEditClick);
            // 
            // linkLabelUB
            // 
            this.linkLabelUB.AutoSize = true;
            this.linkLabelUB.Location = new System.Drawing.Point(5, 353);
            this.linkLabelUB.Name = "linkLabelUB";
            this.linkLabelUB.Size = new System.Drawing.Size(124, 13);
            this.linkLabelUB.TabIndex = 2;
            this.linkLabelUB.TabStop = true;
            this.linkLabelUB.Text = "http://www.samplevendor.example";
            this.linkLabelUB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelUB.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(LinkLabelUbLinkClicked);
            // 
            // listViewPSO
            // 
            this.listViewPSO.AutoArrange = false;
            this.listViewPSO.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderPSOPriority,
            this.columnHeaderPSOName});
            this.listViewPSO.FullRowSelect = true;
            this.listViewPSO.HideSelection = false;
            this.listViewPSO.LabelWrap = false;
            this.listViewPSO.Location = new System.Drawing.Point(6, 57);
            this.listViewPSO.Name = "listViewPSO";
            this.listViewPSO.ShowItemToolTips = true;
            this.listViewPSO.Size = new System.Drawing.Size(417, 262);
            this.listViewPSO.SmallImageList = this.imageListPSO;
            this.listViewPSO.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewPSO.TabIndex = 6;
            this.listViewPSO.UseCompatibleStateImageBehavior = false;
            this.listViewPSO.View = System.Windows.Forms.View.Details;
            this.listViewPSO.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListViewPsoColumnClick);
            this.listViewPSO.SelectedIndexChanged += new System.EventHandler(this.ListViewPsoSelectedIndexChanged);
            this.listViewPSO.DoubleClick += new System.EventHandler(this.ListViewPsoDoubleClick);
            // 
            // labelPSO
            // 
            this.labelPSO.AutoSize = true;
            this.labelPSO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.labelPSO.Location = new System.Drawing.Point(7, 41);
            this.labelPSO.Name = "labelPSO";
            this.labelPSO.Size = new System.Drawing.Size(136, 13);
            this.labelPSO.TabIndex = 5;
            this.labelPSO.Tag = "";
            this.labelPSO.Text = "Password Settings Objects:";
            // 
            // groupBoxMain
            // 
            this.groupBoxMain.Controls.Add(this.buttonLinked);
            this.groupBoxMain.Controls.Add(this.labelTitle);
            this.groupBoxMain.Controls.Add(this.pictureBoxLogo);
            this.groupBoxMain.Controls.Add(this.buttonRemove);
            this.groupBoxMain.Controls.Add(this.buttonEdit);
            this.groupBoxMain.Controls.Add(this.buttonAdd);
            this.groupBoxMain.Controls.Add(this.listViewPSO);
            this.groupBoxMain.Controls.Add(this.labelPSO);
            this.groupBoxMain.Location = new System.Drawing.Point(2, 1);
            this.groupBoxMain.Name = "groupBoxMain";
            this.groupBoxMain.Size = new System.Drawing.Size(429, 325);
            this.groupBoxMain.TabIndex = 0;
            this.groupBoxMain.TabStop = false;
            // 
            // buttonLinked
            // 
            this.buttonLinked.Enabled = false;
            this.buttonLinked.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonLinked.Image = global::LordeTro.SimplyPSO.Properties.Resources.Linked;
            this.buttonLinked.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonLinked.Location = new System.Drawing.Point(103, 12);
            this.buttonLinked.Name = "buttonLinked";
            this.buttonLinked.Size = new System.Drawing.Size(25, 23);
            this.buttonLinked.TabIndex = 3;
            this.buttonLinked.UseVisualStyleBackColor = true;
            this.buttonLinked.Click += new System.EventHandler(this.ButtonLinkedClick);
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(149, 11);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(220, 40);
            this.labelTitle.TabIndex = 4;
            this.labelTitle.Text = "Use this dialog box to manage all the PSOs you've created in your domain.";
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = global::LordeTro.SimplyPSO.Properties.Resources.U_BTech_Logo;
            this.pictureBoxLogo.Location = new System.Drawing.Point(375, 11);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(48, 40);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLogo.TabIndex = 1034;
            this.pictureBoxLogo.TabStop = false;
            // 
            // buttonAdd
            // 
            this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonAdd.Image = global::LordeTro.SimplyPSO.Properties.Resources.Add;
            this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdd.Location = new System.Drawing.Point(10, 12);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(25, 23);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAddClick);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(329, 332);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(96, 26);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "&OK";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // ManagePso
            // 
            this.AcceptButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(433, 373);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelCorp);
            this.Controls.Add(this.linkLabelUB);
            this.Controls.Add(this.groupBoxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManagePso";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manage Password Settings Object";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManagePsoFormClosing);
            this.Load += new System.EventHandler(this.ManagePsoLoad);
            this.groupBoxMain.ResumeLayout(false);
            this.groupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ColumnHeader columnHeaderPSOName;
        private System.Windows.Forms.ImageList imageListPSO;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Label labelCorp;
        private System.Windows.Forms.ColumnHeader columnHeaderPSOPriority;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.LinkLabel linkLabelUB;
        private System.Windows.Forms.ListView listViewPSO;
        private System.Windows.Forms.Label labelPSO;
        private System.Windows.Forms.GroupBox groupBoxMain;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button buttonLinked;
    }
}

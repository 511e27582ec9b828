namespace LordeTro.SimplyPSO.Forms.Main
{
    internal sealed partial class EditPso
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Text = "Use this dialog box to change the settings of this PSO, its name and precedence included.";
            // 
            // EditPso
            // 
            this.Name = "EditPso";
            this.Text = "Edit Password Settings Object";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

#region

using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Windows.Forms;
using LordeTro.SimplyPSO.Classes;

#endregion

namespace LordeTro.SimplyPSO.Forms.Main
{
    /// <summary>
    /// Creates a password settings object and links it to the objects it was given. EditPso shows
    /// the same fields for an existing one.
    /// </summary>
    internal partial class NewPso : Form
    {
        private List<string> _targets;

        #region Constructors

        /// <summary>
        /// </summary>
        protected NewPso()
        {
            InitializeComponent();
        }

        #endregion

        #region Initializations

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="targets">The paths of the objects to link the new PSO to, or null.</param>
        internal static void GetNewPso(Form sender, List<string> targets)
        {
            var newPso = new NewPso { _targets = targets };

            try
            {
                newPso.ShowDialog(sender);
            }
            finally
            {
                newPso.Dispose();
            }
        }

        #endregion

        #region Form Controls

        /// <summary>
        /// Saves, and closes the dialog only when the values were accepted and saved.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonOkClick(object sender, EventArgs e)
        {
            try
            {
                int precedence;

                if (PsoName.Length == 0 || !int.TryParse(textBoxPrecedence.Text.Trim(), out precedence))
                {
                    ShowMessage(PublicConsts.Messages.MESSAGE_MISSING_PARAMS, MessageBoxIcon.Warning);
                }
                else if (numericUpDownWindow.Value > numericUpDownDuration.Value)
                {
                    ShowMessage(PublicConsts.Messages.MESSAGE_WINDOW_DURATION, MessageBoxIcon.Warning);
                }
                else
                {
                    SavePso();
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.WriteToEventViewer(exception.Source + @":" + Name + ".buttonOk_Click - " +
                                                   exception.Message + "\n\r" + exception.StackTrace);
            }
        }

        #endregion

        /// <summary>
        /// The name typed in the dialog.
        /// </summary>
        protected string PsoName
        {
            get { return textBoxName.Text.Trim(); }
        }

        /// <summary>
        /// Creates the PSO in the Password Settings Container, then links it to the targets.
        /// </summary>
        protected virtual void SavePso()
        {
            var container = new DirectoryEntry(GlobalFunctions.LdapPrefix + PublicConsts.AdValues.AD_PSC +
                                               GlobalFunctions.GetAdProperty(PublicConsts.AdValues.AD_ROOTDSE, PublicConsts.AdValues.AD_DEFAULT_NAMING_CONTEXT));

            try
            {
                var pso = container.Children.Add("CN=" + PsoName, PublicConsts.AdValues.AD_OBJ_CLASS_PSO);
                pso.Properties[PublicConsts.AdValues.AD_OBJ_CLASS].Value = PublicConsts.AdValues.AD_OBJ_CLASS_PSO;
                WriteValues(pso);
                pso.CommitChanges();

                var linked = _targets == null || GlobalFunctions.AssignToPso(pso.Path, _targets);

                ShowMessage(linked ? PublicConsts.Messages.MESSAGE_CREATE_SUCCESS : PublicConsts.Messages.MESSAGE_ASSIGN_FAILURE,
                            linked ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            }
            finally
            {
                container.Close();
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="text"></param>
        /// <param name="icon"></param>
        protected void ShowMessage(string text, MessageBoxIcon icon)
        {
            MessageBox.Show(this, text, PublicConsts.General.TITLE, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Fills the fields from a PSO. The directory gives the intervals as negative counts of
        /// 100-nanosecond ticks.
        /// </summary>
        /// <param name="pso"></param>
        protected void ReadValues(DirectoryEntry pso)
        {
            textBoxName.Text = pso.Properties[PublicConsts.AdValues.AD_NAME_PROP].Value.ToString();
            textBoxPrecedence.Text = pso.Properties[PublicConsts.PsoParameters.PSO_PRIORITY].Value.ToString();
            checkBoxReversible.Checked = Convert.ToBoolean(pso.Properties[PublicConsts.PsoParameters.PSO_REVERSIBLE_ENCRYPTION].Value);
            numericUpDownHistory.Value = Convert.ToInt32(pso.Properties[PublicConsts.PsoParameters.PSO_PASSWORD_HISTORY].Value);
            checkBoxComplex.Checked = Convert.ToBoolean(pso.Properties[PublicConsts.PsoParameters.PSO_PASSWORD_COMPLEX].Value);
            numericUpDownMinLength.Value = Convert.ToInt32(pso.Properties[PublicConsts.PsoParameters.PSO_MINIMUM_PASSWORD_LENGTH].Value);
            numericUpDownMinAge.Value = ReadInterval(pso, PublicConsts.PsoParameters.PSO_MINIMUM_PASSWORD_AGE) / PublicConsts.AdValues.AD_DURATION_DAY;
            numericUpDownMaxAge.Value = ReadInterval(pso, PublicConsts.PsoParameters.PSO_MAXIMUM_PASSWORD_AGE) / PublicConsts.AdValues.AD_DURATION_DAY;
            numericUpDownThreshold.Value = Convert.ToInt32(pso.Properties[PublicConsts.PsoParameters.PSO_LOCKOUT_THRESHOLD].Value);
            numericUpDownWindow.Value = ReadInterval(pso, PublicConsts.PsoParameters.PSO_LOCKOUT_WINDOW) / PublicConsts.AdValues.AD_DURATION_MINUTE;
            numericUpDownDuration.Value = ReadInterval(pso, PublicConsts.PsoParameters.PSO_LOCKOUT_DURATION) / PublicConsts.AdValues.AD_DURATION_MINUTE;
        }

        /// <summary>
        /// Sets every value a PSO must hold, all as strings, the form the directory takes them in.
        /// </summary>
        /// <param name="pso"></param>
        protected void WriteValues(DirectoryEntry pso)
        {
            pso.Properties[PublicConsts.PsoParameters.PSO_PRIORITY].Value = textBoxPrecedence.Text.Trim();
            pso.Properties[PublicConsts.PsoParameters.PSO_REVERSIBLE_ENCRYPTION].Value = checkBoxReversible.Checked ? "TRUE" : "FALSE";
            pso.Properties[PublicConsts.PsoParameters.PSO_PASSWORD_HISTORY].Value = numericUpDownHistory.Value.ToString("0");
            pso.Properties[PublicConsts.PsoParameters.PSO_PASSWORD_COMPLEX].Value = checkBoxComplex.Checked ? "TRUE" : "FALSE";
            pso.Properties[PublicConsts.PsoParameters.PSO_MINIMUM_PASSWORD_LENGTH].Value = numericUpDownMinLength.Value.ToString("0");
            pso.Properties[PublicConsts.PsoParameters.PSO_MINIMUM_PASSWORD_AGE].Value = (numericUpDownMinAge.Value * PublicConsts.AdValues.AD_DURATION_DAY).ToString("0");
            pso.Properties[PublicConsts.PsoParameters.PSO_MAXIMUM_PASSWORD_AGE].Value = (numericUpDownMaxAge.Value * PublicConsts.AdValues.AD_DURATION_DAY).ToString("0");
            pso.Properties[PublicConsts.PsoParameters.PSO_LOCKOUT_THRESHOLD].Value = numericUpDownThreshold.Value.ToString("0");
            pso.Properties[PublicConsts.PsoParameters.PSO_LOCKOUT_WINDOW].Value = (numericUpDownWindow.Value * PublicConsts.AdValues.AD_DURATION_MINUTE).ToString("0");
            pso.Properties[PublicConsts.PsoParameters.PSO_LOCKOUT_DURATION].Value = (numericUpDownDuration.Value * PublicConsts.AdValues.AD_DURATION_MINUTE).ToString("0");
        }

        /// <summary>
        /// An interval comes as a decimal string from an LDAP library, and as a COM large integer
        /// from ADSI.
        /// </summary>
        private static long ReadInterval(DirectoryEntry pso, string propertyName)
        {
            var value = pso.Properties[propertyName].Value;

            return value is string ? long.Parse((string)value) : GlobalFunctions.ConvertToI8(value);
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

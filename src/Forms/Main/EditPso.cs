#region

using System;
using System.DirectoryServices;
using System.Windows.Forms;
using LordeTro.SimplyPSO.Classes;

#endregion

namespace LordeTro.SimplyPSO.Forms.Main
{
    /// <summary>
    /// Shows an existing password settings object in NewPso's fields and saves the changes.
    /// </summary>
    internal sealed partial class EditPso : NewPso
    {
        private string _psoPath;

        #region Constructors

        /// <summary>
        /// </summary>
        private EditPso()
        {
            InitializeComponent();
        }

        #endregion

        #region Initializations

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="psoPath">The PSO's ADsPath or distinguished name.</param>
        internal static void GetEditPso(Form sender, string psoPath)
        {
            if (!psoPath.StartsWith("LDAP://", StringComparison.OrdinalIgnoreCase))
            {
                psoPath = GlobalFunctions.LdapPrefix + psoPath;
            }

            var editPso = new EditPso { _psoPath = psoPath };

            try
            {
                var pso = new DirectoryEntry(psoPath);
                editPso.ReadValues(pso);
                pso.Close();

                editPso.ShowDialog(sender);
            }
            finally
            {
                editPso.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Writes the values, then renames the PSO when its name was changed.
        /// </summary>
        protected override void SavePso()
        {
            var pso = new DirectoryEntry(_psoPath);

            try
            {
                WriteValues(pso);
                pso.CommitChanges();

                if (PsoName != pso.Properties[PublicConsts.AdValues.AD_NAME_PROP].Value.ToString())
                {
                    pso.Rename("CN=" + PsoName);
                }

                ShowMessage(PublicConsts.Messages.MESSAGE_SAVE_SUCCESS, MessageBoxIcon.Information);
            }
            finally
            {
                pso.Close();
            }
        }
    }
}

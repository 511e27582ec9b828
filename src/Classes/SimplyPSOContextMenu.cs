/*
 * Adds a shell context menu to directory objects exposed through ADSI and carries out the chosen
 * password settings object task on them. The COM registration hooks register or unregister the
 * class with the shell extension library. Each time the menu is raised, OnInitializeEx reads the
 * selected objects into _dsObjects and decides whether to show the menu. OnGetMenuItems then adds
 * three items, and OnExecuteMenuItem handles a click by reading that stored selection. Every
 * handler catches its exceptions and writes them to the event log instead of letting them reach
 * the shell.
 */
using System;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Collections.Generic;
using System.Security.Principal;
using LogicNP.EZShellExtensions;
using System.Runtime.InteropServices;
using Main = LordeTro.SimplyPSO.Forms.Main;

namespace LordeTro.SimplyPSO.Classes
{
    /// <summary>
    /// The SimplyPSO.dll Context menu extension.
    /// </summary>
    [Guid("965614EA-FA43-4cd0-A93D-9E1CCBD1EEDB")]
    [TargetExtension("ADSI", false)]
    [ComVisible(true)]
    public sealed class SimplyPsoContextMenu : ContextMenuExtension
    {
        /// <summary>
        /// Holds the selection from the latest OnInitializeEx call and is replaced on each call; it
        /// stays null until that method has run.
        /// </summary>
        DSOBJECT[] _dsObjects;

        /// <summary>
        /// Registers the dll as context menu shell extension.
        /// </summary>
        /// <param name="t">The Type.</param>
        [ComRegisterFunction]
        public static void Register(Type t)
        {
            // Failures are written to the event log and not rethrown, so this registration hook
            // returns normally even when the extension was not registered.
            try
            {
                ContextMenuExtension.RegisterExtension(typeof(SimplyPsoContextMenu));
            }
            catch (Exception ex)
            {
                GlobalFunctions.WriteToEventViewer("SimplyPSOContextMenu.ContextMenuExtension.Register: " + ex.Message + "\n\r" + ex.StackTrace);
            }
        }
        /// <summary>
        /// UnRegisters the dll as context menu shell extension.
        /// </summary>
        /// <param name="t">The Type.</param>
        [ComUnregisterFunction]
        public static void UnRegister(Type t)
        {
            // Like Register, this logs a failed unregistration and returns normally.
            try
            {
                ContextMenuExtension.UnRegisterExtension(typeof(SimplyPsoContextMenu));
            }
            catch (Exception ex)
            {
                GlobalFunctions.WriteToEventViewer("SimplyPSOContextMenu.ContextMenuExtension.UnRegister: " + ex.Message + "\n\r" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Approves or not the availability of the context menu everytime it is raised.
        /// </summary>
        /// <param name="dataObject">Selected element(s).</param>
        /// <returns></returns>
        protected override bool OnInitializeEx(LogicNP.EZShellExtensions.Interop.IOleDataObject dataObject)
        {
            try
            {
                // The result is stored in the field so that OnExecuteMenuItem can act on the same
                // objects later.
                _dsObjects = Utils.GetDSOBJECTFromDataObject(dataObject);
                // An empty selection skips the block and ends at return false, so no menu is
                // shown.
                if (_dsObjects.Length > 0)
                {
                    List<string> adclass = new List<string>(_dsObjects.Length);
                    List<string> adsname = new List<string>(_dsObjects.Length);
                    for (int i = 0; i < _dsObjects.Length; i++)
                    {
                        adsname.Add(_dsObjects[i].name);
                        adclass.Add(_dsObjects[i].className);
                    }
                    // Class checks apply only to a single selection; any selection of two or more
                    // objects returns true without checking classes.
                    if (adclass.Count == 1)
                    {
                        // A lone container-type object, such as an organizational unit or a
                        // domain, never gets the menu.
                        if (adclass[0] == PublicConsts.AdValues.AD_OBJ_CLASS_ORGUNIT || adclass[0] == PublicConsts.AdValues.AD_OBJ_CLASS_CONTAINER || adclass[0] == PublicConsts.AdValues.AD_OBJ_CLASS_BUILTIN_DOMAIN || adclass[0] == PublicConsts.AdValues.AD_OBJ_CLASS_DOMAIN_DNS)
                            return false;
                        else if (adclass[0] == PublicConsts.AdValues.AD_OBJ_CLASS_USER || GlobalFunctions.GetAdProperty(adsname[0], PublicConsts.AdValues.AD_GROUP_TYPE_PROP) == PublicConsts.AdValues.AD_GROUP_TYPE_GLOBAL_SECURITY)
                            return true;
                    }
                    else
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.WriteToEventViewer("SimplyPSOContextMenu.ContextMenuExtension.OnInitializeEx: " + ex.Message + "\n\r" + ex.StackTrace);
                // A failure during the check still shows the menu, with the error in the event
                // log.
                return true;
            }
        }
        /// <summary>
        /// Approves or not the availability of the context menu everytime it is raised.
        /// </summary>
        /// <returns></returns>
        protected override bool OnInitialize()
        {
            try
            {
                // Returns true unconditionally; the filtering is done in OnInitializeEx.
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.WriteToEventViewer("SimplyPSOContextMenu.ContextMenuExtension.OnInitialize: " + ex.Message + "\n\r" + ex.StackTrace);
                return false;
            }
        }
        /// <summary>
        /// Builds the context menu and its handlers.
        /// </summary>
        /// <param name="e">The GetMenuItemsEventArgs.</param>
        protected override void OnGetMenuItems(GetMenuitemsEventArgs e)
        {
            try
            {
                // Each item uses the same constant as its caption and its verb, and
                // OnExecuteMenuItem switches on that verb, so the two must stay equal.
                e.Menu.AddItem(PublicConsts.PsoTasks.AD_TASK_NEW_PSO, PublicConsts.PsoTasks.AD_TASK_NEW_PSO, "SimplyPSO by LordeTro Solutions LTD.");
                e.Menu.AddItem(PublicConsts.PsoTasks.AD_TASK_EXISTING_PSO, PublicConsts.PsoTasks.AD_TASK_EXISTING_PSO, "SimplyPSO by LordeTro Solutions LTD.");
                e.Menu.AddItem(PublicConsts.PsoTasks.AD_TASK_MANAGE_PSO, PublicConsts.PsoTasks.AD_TASK_MANAGE_PSO, "SimplyPSO by LordeTro Solutions LTD.");
            }
            catch (Exception ex)
            {
                GlobalFunctions.WriteToEventViewer("SimplyPSOContextMenu.ContextMenuExtension.OnGetMenuItems: " + ex.Message + "\n\r" + ex.StackTrace);
            }
        }
        /// <summary>
        /// The handler for the Context Menu Items.
        /// </summary>
        /// <param name="e">The ExecuteItemEventArgs.</param>
        /// <returns></returns>
        protected override bool OnExecuteMenuItem(ExecuteItemEventArgs e)
        {
            try
            {
                switch (e.MenuItem.Verb)
                {
                    // The names of every selected object go to the new-object form, which is given
                    // a null owner.
                    case PublicConsts.PsoTasks.AD_TASK_NEW_PSO:
                        List<string> adsname = new List<string>(_dsObjects.Length);
                        for (int i = 0; i < _dsObjects.Length; i++)
                        {
                            adsname.Add(_dsObjects[i].name);
                        }
                        Main.NewPso.GetNewPso(null, adsname);
                        break;
                    case PublicConsts.PsoTasks.AD_TASK_EXISTING_PSO:
                        // A null or empty result means no object was picked, and then nothing is
                        // assigned and no message box is shown.
                        string selectedPso = Main.AdSearcher.GetAdSearcher(null, PublicConsts.AdFilters.AD_FILTER_PSO, null);
                        if (!string.IsNullOrEmpty(selectedPso))
                        {
                            List<string> selectedNames = new List<string>(_dsObjects.Length);
                            for (int i = 0; i < _dsObjects.Length; i++)
                            {
                                selectedNames.Add(_dsObjects[i].name);
                            }
                            // The selected names are assigned in one call, and its boolean result
                            // chooses between the success and failure messages.
                            if (GlobalFunctions.AssignToPso(selectedPso, selectedNames))
                                MessageBox.Show(null, PublicConsts.Messages.MESSAGE_ASSIGN_SUCCESS, "SimplyPSO by LordeTro Solutions LTD.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            else
                                MessageBox.Show(null, PublicConsts.Messages.MESSAGE_ASSIGN_FAILURE, "SimplyPSO by LordeTro Solutions LTD.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                        break;
                    // This task does not use the current selection.
                    case PublicConsts.PsoTasks.AD_TASK_MANAGE_PSO:
                        Main.ManagePso.GetManagePso(null);
                        break;
                }
                // A verb matching no case does nothing, and the method still returns true.
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.WriteToEventViewer("SimplyPSOContextMenu.ContextMenuExtension.OnExecuteMenuItem: " + ex.Message + "\n\r" + ex.StackTrace);
                // Returns true on failure as well, so the error is only logged and never reported
                // to the shell.
                return true;
            }
        }
    }
}

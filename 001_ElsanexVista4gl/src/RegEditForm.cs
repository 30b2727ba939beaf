/*
 * Lets the user browse and edit Vista4gl registry settings for the current user and, when
 * readable, the local machine. A tree lists each program key and its sections; clicking a section
 * shows its values read-only, while the "Logins" section opens an editable grid of numbered login
 * subkeys. Edits are tracked per login number in loginStates and held in the grid until Save
 * writes them through the active VistaRegistry. Each grid cell's Tag keeps the last loaded or
 * saved value, so only changed values are written. Leaving the grid or closing the form offers to
 * save any pending changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Elsanex.Vista4gl {
    public partial class RegEditForm :Form {
        /// <summary>
        /// Per-number edit state: NoChange and Modified mark logins that have a registry key, New
        /// marks a number taken by an unsaved row, and Unused marks a free number.
        /// </summary>
        private enum LoginState { NoChange, Modified, New, Unused };

        /// <summary>
        /// Set to false when the current user's registry cannot be opened or has no logins; in that
        /// case the constructor stops before building the tree.
        /// </summary>
        public bool IsRunnable { get; private set; } = true;

        private readonly VistaRegistry currentUser;
        private readonly VistaRegistry localMachine;
        /// <summary>
        /// The registry behind the logins grid now on show, chosen in ShowLoginsPanel from the
        /// clicked key's hive; Save, Delete and CreateLoginKey all go through it.
        /// </summary>
        private VistaRegistry registry;

        /// <summary>
        /// Indexed by login number 0–99, so a grid cell value such as "07" maps to index 7 through
        /// Convert.ToInt32.
        /// </summary>
        private readonly LoginState[] loginStates = new LoginState[RegEditForm.MAXNUMBERLOGINS];
        /// <summary>
        /// Two-digit strings "00" to "99"; used as the number column's choices and for the
        /// free-number filtering in InitNewRow.
        /// </summary>
        private readonly string[] loginNumbers = new string[RegEditForm.MAXNUMBERLOGINS];

        private const int numColIndex = 0;
        /// <summary>
        /// Registry value names in grid column order: index i is the value behind column i. Index 0
        /// is only a label, because the number is the key name and SetLoginValues starts at column
        /// 1.
        /// </summary>
        private readonly string[] valueNames = { "Number", "WindowName", "Nodename", "JobName", "Icon", "userId", "Directory", "Autoconnect", "Object" };

        /// <summary>
        /// Kept so that Cancel can reload the same logins key from the registry.
        /// </summary>
        private System.Windows.Forms.TreeNode currentNode;

        public RegEditForm() {
            // Every number starts as Unused; ShowLoginsPanel later marks the numbers that exist in
            // the registry as NoChange.
            for(int i = 0 ; i < loginNumbers.Length ; i++) {
                loginStates[i] = LoginState.Unused;
                loginNumbers[i] = i.ToString("D2");
            }

            InitializeComponent();
            this.Text = this.Text + " v" + typeof(RegEditForm).Assembly.GetName().Version?.ToString();
            currentUser = new VistaRegistry(Registry.CurrentUser);
            // On failure this returns early, so localMachine stays null and the tree is never
            // built; the form is not meant to be shown then.
            if(!currentUser.IsValid || !currentUser.HasLogins) {
                System.Windows.Forms.MessageBox.Show("No access to your user registry or the expected registry keys do not exist - the program will exit.", "Registry Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                IsRunnable = false;
                return;
            }

            localMachine = new VistaRegistry(Registry.LocalMachine);
            // A local machine registry that cannot be read is only a warning; the tree then has
            // just the user node.
            if(!localMachine.IsValid) {
                System.Windows.Forms.MessageBox.Show("No access to your local machine registry or the expected registry keys do not exist - 'All User Settings' will not be shown.", "Registry Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

            InitSettingsTree();
        }

        private void InitSettingsTree() {
            this.SettingsTree.BeginUpdate();
            this.SettingsTree.Nodes.Add("User Settings");
            PopulateTree(this.currentUser, this.SettingsTree.Nodes[0]);

            if(localMachine.IsValid) {
                this.SettingsTree.Nodes.Add("All User Settings");
                PopulateTree(this.localMachine, this.SettingsTree.Nodes[1]);
            }

            // Expands the tree down to the first user section. The catch covers a registry with no
            // program keys or sections, where the indexing throws ArgumentOutOfRangeException.
            try {
                this.SettingsTree.Nodes[0].Nodes[0].Nodes[0].EnsureVisible();
            }
            catch(ArgumentOutOfRangeException) {
            }
            if(localMachine.IsValid) {
                try {
                    this.SettingsTree.Nodes[1].Nodes[0].EnsureVisible();
                }
                catch(ArgumentOutOfRangeException) {
                }
            }
            this.SettingsTree.EndUpdate();
        }

        private void PopulateTree(VistaRegistry vistaRegistry, TreeNode rootNode) {
            for(int i = 0 ; i < vistaRegistry.ProgramKeyNames.Length ; i++) {
                // Program nodes get no Tag, so clicking one does nothing in
                // SettingsTree_NodeMouseClick.
                TreeNode programNode = rootNode.Nodes.Add(this.TranslateName(vistaRegistry.ProgramKeyNames[i]));
                string[] nodeNames = vistaRegistry.ProgramKeys[i].GetSubKeyNames();
                for(var j = 0 ; j < nodeNames.Length ; j++) {
                    // Pairs the j-th subkey name with SectionKeys[i][j], so this relies on
                    // VistaRegistry holding the section keys in the same order that GetSubKeyNames
                    // returns them.
                    programNode.Nodes.Add(TranslateName(nodeNames[j])).Tag = vistaRegistry.SectionKeys[i][j];
                }
            }
        }

        private string TranslateName(string name) {
            // Display names come from appSettings keyed by the raw registry name; a missing or
            // blank entry falls back to the name itself.
            string desc = ConfigurationManager.AppSettings[name];
            return string.IsNullOrWhiteSpace(desc) ? name : desc;
        }

        private void ShowGenericGrid(TreeNode node) {
            this.LoginsPanel.Visible = false;

            this.GenericGrid.Rows.Clear();
            RegistryKey hklm = node.Tag as RegistryKey;
            string[] valueNames = hklm.GetValueNames();
            for(var i = 0 ; i < valueNames.Length ; i++) {
                // The unnamed default value appears as "(Default)". A value that is not a string,
                // such as a DWORD, shows as an empty cell because the "as string" cast yields
                // null.
                this.GenericGrid.Rows.Add(new object[] { string.IsNullOrWhiteSpace(valueNames[i]) ? "(Default)" : valueNames[i], hklm.GetValue(valueNames[i]) as string });
            }
            this.GenericGrid.CurrentCell = null;
            this.GenericHeading.Text = this.TranslateName(hklm.Name);
            this.GenericPanel.Visible = true;
        }

        private const int MAXNUMBERLOGINS = 100;

        private void ShowLoginsPanel(TreeNode node) {
            this.GenericPanel.Visible = false;

            currentNode = node;
            // The hive is taken from the key's full path text, so any key under HKEY_LOCAL_MACHINE
            // edits through localMachine and every other key through currentUser.
            if((node.Tag as RegistryKey).ToString().StartsWith("HKEY_LOCAL_MACHINE")) {
                registry = localMachine;
            }
            else {
                registry = currentUser;
            }

            this.LoginsGrid.ReadOnly = !registry.IsWriteable;

            this.LoginsGrid.Rows.Clear();
            ((DataGridViewComboBoxColumn)this.LoginsGrid.Columns[RegEditForm.numColIndex]).Items.AddRange(this.loginNumbers);
            // A login exists only where LoginKeys has a non-null key. The row shows its index as
            // two digits, so key 7 appears as "07", and Autoconnect is true only when the stored
            // string is exactly "1".
            for(int i = 0 ; i < RegEditForm.MAXNUMBERLOGINS ; i++) {
                if(registry.LoginKeys[i] != null) {
                    RegistryKey loginKey = registry.LoginKeys[i];
                    int row = this.LoginsGrid.Rows.Add(new object[] { i.ToString("D2"),
                        loginKey.GetValue(this.valueNames[1]),
                        loginKey.GetValue(this.valueNames[2]),
                        loginKey.GetValue(this.valueNames[3]),
                        loginKey.GetValue(this.valueNames[4]),
                        loginKey.GetValue(this.valueNames[5]),
                        loginKey.GetValue(this.valueNames[6]),
                        ((string)loginKey.GetValue(this.valueNames[7])) == "1",
                        loginKey.GetValue(this.valueNames[8])});
                    this.loginStates[i] = LoginState.NoChange;
                    // Saved logins cannot be renumbered, because the number is the registry key
                    // name.
                    this.LoginsGrid.Rows[row].Cells[0].ReadOnly = true;
                    for(var col = 0 ; col < this.LoginsGrid.Columns.Count ; col++) {
                        // Takes a snapshot of each loaded value into the cell's Tag;
                        // SetLoginValues compares against it to write only cells that changed.
                        this.LoginsGrid.Rows[row].Cells[col].Tag = this.LoginsGrid.Rows[row].Cells[col].Value;
                    }
                }
            }

            this.LoginsPanel.Visible = true;
            // Clearing the current cell stops a row from being entered at once, so RowEnter does
            // not set up the new-row placeholder on display.
            this.LoginsGrid.CurrentCell = null;
        }

        private void SetLoginValues(DataGridViewRow row, RegistryKey key) {
            // A null Tag means the row was never loaded or saved, so every value is written.
            // Otherwise a value is written only when it differs from the Tag; for example, Tag
            // "abc" with Value "abd" is written, while an unchanged "abc" is skipped.
            for(var i = 1 ; i < this.LoginsGrid.Columns.Count ; i++) {
                if(this.valueNames[i] == "Autoconnect") {
                    // Special case - only record changes to checkbox state ...
                    if(row.Cells[i].Tag == null || (bool)row.Cells[i].Value != (bool)row.Cells[i].Tag) {
                        // Autoconnect is stored as the string "1" or "0", and an unset checkbox
                        // counts as unchecked.
                        key.SetValue(this.valueNames[i], (bool)(row.Cells[i].Value ?? false) ? "1" : "0");
                    }
                }
                else {
                    if(row.Cells[i].Tag == null || ((row.Cells[i].Value as string) != (row.Cells[i].Tag as string))) {
                        key.SetValue(this.valueNames[i], row.Cells[i].Value ?? string.Empty);
                    }
                }
                // Sets the new baseline, so a later save of the same row writes only what has
                // changed since this one.
                row.Cells[i].Tag = row.Cells[i].Value;
            }
        }

        /*
        Initialise a row as "login-ready" - set the choices of number, one that's unused is thereafter used as the "new" number, and the state to reflect the new row ...
        */
        private void InitNewRow(int newRowIndex) {
            DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)this.LoginsGrid.Rows[newRowIndex].Cells[0];
            DataGridViewComboBoxCell.ObjectCollection options = cb.Items;
            options.Clear();
            options.AddRange(this.loginNumbers);

            // Leaves in the dropdown only numbers that no row uses yet.
            foreach(DataGridViewRow row in this.LoginsGrid.Rows) {
                options.Remove(row.Cells[RegEditForm.numColIndex].Value);
            }

            // should always have one free
            int next = this.NextFreeLogin();

            this.LoginsGrid.Rows[newRowIndex].Cells[RegEditForm.numColIndex].Value = next.ToString("D2");
            // RowLeave locks the number of a new row that was left; entering it again lets it be chosen.
            this.LoginsGrid.Rows[newRowIndex].Cells[RegEditForm.numColIndex].ReadOnly = false;
            this.loginStates[next] = LoginState.New;
        }

        private int NextFreeLogin() {
            // The scan starts at 1, so "00" is never picked automatically. For example, if numbers
            // 1 and 2 are in use and 3 is Unused, it returns 3, which the row shows as "03".
            int i = 1;
            for(; i < RegEditForm.MAXNUMBERLOGINS && this.loginStates[i] != LoginState.Unused ; i++) {
            }

            return i;
        }

        private void CheckOutstandingChanges() {
            // The Save button's Enabled flag serves as the dirty flag. Answering No keeps the
            // edits in the grid and in loginStates.
            if(this.loginSave.Enabled) {
                DialogResult choice = MessageBox.Show("You have outstanding changes - save them?", "Unsaved Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if(choice == DialogResult.Yes) {
                    this.SaveChanges();
                }
            }
        }

        private void SaveChanges() {
            // Clearing the current cell ends any edit in progress, so its value is committed (and
            // CellValueChanged runs) before the rows are read.
            this.LoginsGrid.CurrentCell = null;
            foreach(DataGridViewRow row in this.LoginsGrid.Rows) {
                // A number cell emptied by RowLeave converts to 0, because Convert.ToInt32 of null
                // returns 0; such a row is then handled by whatever state number 0 has.
                int login = Convert.ToInt32(row.Cells[RegEditForm.numColIndex].Value);
                switch(this.loginStates[login]) {
                    case LoginState.Modified: {
                            RegistryKey key = registry.LoginKeys[login];
                            this.SetLoginValues(row, key);
                            this.loginStates[login] = LoginState.NoChange;
                        }
                        break;
                    case LoginState.New: {
                            // A new row gets its registry key created under its chosen number, and
                            // all its values are written, since its Tags are still null.
                            RegistryKey key = registry.CreateLoginKey(row.Cells[RegEditForm.numColIndex].Value as string);
                            this.SetLoginValues(row, key);
                            this.loginStates[login] = LoginState.NoChange;
                            // Once saved, the number is the key name, so it is locked like the
                            // rows loaded from the registry.
                            row.Cells[RegEditForm.numColIndex].ReadOnly = true;
                        }
                        break;
                    case LoginState.NoChange:
                        break;
                }
            }
            this.loginSave.Enabled = this.loginCancelChanges.Enabled = false;
        }

        private void SettingsTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
            if(e.Node.Tag != null) {
                // Matches on the shown text, which is the TranslateName result, so an appSettings
                // entry that renames the logins section would route it to the generic grid.
                if(e.Node.Text == "Logins") {
                    this.ShowLoginsPanel(e.Node);
                }
                else {
                    this.ShowGenericGrid(e.Node);
                }
            }
        }

        private void LoginSave_Click(object sender, EventArgs e) {
            this.SaveChanges();
        }

        private void LoginsGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            // Only the number column of real rows matters here; a blank old or new value, or an
            // unchanged choice, leaves the states as they are.
            if(e.RowIndex < 0 || e.ColumnIndex != 0) {
                return;
            }

            if(string.IsNullOrWhiteSpace(e.FormattedValue as string) || string.IsNullOrWhiteSpace(this.LoginsGrid.Rows[e.RowIndex].Cells[0].Value as string)) {
                return;
            }

            if((e.FormattedValue as string) == (this.LoginsGrid.Rows[e.RowIndex].Cells[0].Value as string)) {
                return;
            }

            int oldLogin = Convert.ToInt32(this.LoginsGrid.Rows[e.RowIndex].Cells[0].Value as string);

            // new login number, need to update states
            int newLogin = Convert.ToInt32(e.FormattedValue as string);

            // Moves the reservation to the chosen number. For example, changing "05" to "07" frees
            // 5 and marks 7 New, so the key is created under 07 on save.
            this.loginStates[oldLogin] = LoginState.Unused;
            this.loginStates[newLogin] = LoginState.New;
        }

        private void LoginsGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // Number changes are tracked in CellValidating instead, so column 0 is skipped here.
            if(e.RowIndex < 0 || e.ColumnIndex == 0) {
                return;
            }

            // Only need to set state for an existing row, not a new one ...
            int login = Convert.ToInt32(this.LoginsGrid.Rows[e.RowIndex].Cells[0].Value as string);
            // A New row stays New, so that Save creates its key and does not look up a key that
            // does not exist.
            if(this.loginStates[login] == LoginState.NoChange) {
                this.loginStates[login] = LoginState.Modified;
            }

            this.loginSave.Enabled = this.loginCancelChanges.Enabled = true;
        }

        private void LoginCopy_Click(object sender, EventArgs e) {
            // SelectedRows counts only rows that are fully selected, such as by clicking a row
            // header; a selected single cell is not enough.
            if(this.LoginsGrid.SelectedRows.Count == 0) {
                MessageBox.Show("No row selected to copy from.", "Copy Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataGridViewRow selectedRow = this.LoginsGrid.SelectedRows[0];
            if(selectedRow.IsNewRow) {
                MessageBox.Show("Cannot copy from a new row.", "Copy Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int newRow = this.LoginsGrid.Rows.Add();
            // The copy gets a fresh free number marked New. Copying columns 1 onward then runs
            // CellValueChanged, which enables Save.
            this.InitNewRow(newRow);

            for(var i = 1 ; i < this.LoginsGrid.Columns.Count ; i++) {
                this.LoginsGrid.Rows[newRow].Cells[i].Value = this.LoginsGrid.Rows[selectedRow.Index].Cells[i].Value;
            }
        }

        private void LoginDelete_Click(object sender, EventArgs e) {
            if(this.LoginsGrid.SelectedRows.Count == 0) {
                MessageBox.Show("No row selected to delete.", "Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The number is read before the row is removed, so its state can be freed afterwards.
            int login = Convert.ToInt32(this.LoginsGrid.Rows[this.LoginsGrid.SelectedRows[0].Index].Cells[RegEditForm.numColIndex].Value as string);
            if(this.LoginsGrid.SelectedRows[0].IsNewRow) {
                // The placeholder row has nothing in the registry; only its reserved number is
                // released, and only when other rows exist.
                if(this.LoginsGrid.Rows.Count > 1) {
                    this.loginStates[login] = LoginState.Unused;
                    this.LoginsGrid.CurrentCell = null;
                }
                return;
            }

            DialogResult choice = MessageBox.Show("Deleting the selected row is irreversible - are you sure you want to delete it?", "Delete Row", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if(choice == DialogResult.No) {
                return;
            }

            this.registry.DeleteLoginKey(this.LoginsGrid.SelectedRows[0].Cells[0].Value as string);
            this.LoginsGrid.Rows.Remove(this.LoginsGrid.SelectedRows[0]);
            this.LoginsGrid.CurrentCell = null;
            this.loginStates[login] = LoginState.Unused;
        }

        private void LoginsGrid_RowEnter(object sender, DataGridViewCellEventArgs e) {
            // Entering the placeholder new row reserves a number for it at once, so the number is
            // set before any other cell is edited.
            if(this.LoginsGrid.Rows[e.RowIndex].IsNewRow) {
                this.InitNewRow(e.RowIndex);
            }
        }

        private void LoginsGrid_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            _ = MessageBox.Show($"Data error at row {e.RowIndex}, column {e.ColumnIndex}. Please take a screenshot that includes " +  "this message and the form, and send it to Elsanex support.", 
                "LoginsGrid DataError", MessageBoxButtons.OK);
        }

        private void LoginsGrid_RowLeave(object sender, DataGridViewCellEventArgs e) {
            Debug.WriteLine($"RowLeave row = {e.RowIndex}, col = {e.ColumnIndex}");
            // A placeholder row that is left without being committed gives back its number, and
            // the cell is cleared and locked. When the row is entered again, InitNewRow picks a
            // number and unlocks it.
            if(this.LoginsGrid.Rows[e.RowIndex].IsNewRow) {
                // Reset state so duff login number not written ...
                int login = Convert.ToInt32(this.LoginsGrid.Rows[e.RowIndex].Cells[0].Value as string);
                this.loginStates[login] = LoginState.Unused;
                this.LoginsGrid.Rows[e.RowIndex].Cells[0].Value = null;
                this.LoginsGrid.Rows[e.RowIndex].Cells[0].ReadOnly = true;
            }
        }

        private void LoginsGrid_Leave(object sender, EventArgs e) {
            this.CheckOutstandingChanges();
        }

        private void RegEditForm_FormClosing(object sender, FormClosingEventArgs e) {
            this.CheckOutstandingChanges();
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e) {
            // Closing runs FormClosing, which asks about unsaved changes.
            this.Close();
        }

        private void LoginCancelChanges_Click(object sender, EventArgs e) {
            DialogResult choice = MessageBox.Show("Are you sure you want to cancel your outstanding changes?", "Cancel Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if(choice == DialogResult.No) {
                return;
            }

            // The buttons are disabled before the reload, so the pending-changes prompt will not
            // appear for the discarded edits.
            this.loginSave.Enabled = this.loginCancelChanges.Enabled = false;
            // Refresh the grid to cancel unsaved changes
            this.ShowLoginsPanel(this.currentNode);
        }
    }
}

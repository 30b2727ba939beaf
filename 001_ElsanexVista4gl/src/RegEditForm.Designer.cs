namespace Elsanex.Vista4gl {
    partial class RegEditForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle genericAlternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle genericColumnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle genericDefaultStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle genericRowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle loginsAlternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle loginsColumnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle loginsDefaultStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle loginsRowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegEditForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingsTree = new System.Windows.Forms.TreeView();
            this.GenericGrid = new System.Windows.Forms.DataGridView();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoginsPanel = new System.Windows.Forms.Panel();
            this.LoginsGrid = new System.Windows.Forms.DataGridView();
            this.number = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.windowName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nodeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jobName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.icon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.directory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoConnect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoginsToolstrip = new System.Windows.Forms.ToolStrip();
            this.loginCopy = new System.Windows.Forms.ToolStripButton();
            this.loginSave = new System.Windows.Forms.ToolStripButton();
            this.loginDelete = new System.Windows.Forms.ToolStripButton();
            this.loginCancelChanges = new System.Windows.Forms.ToolStripButton();
            this.LoginsHeading = new System.Windows.Forms.TextBox();
            this.GenericPanel = new System.Windows.Forms.Panel();
            this.GenericHeading = new System.Windows.Forms.TextBox();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GenericGrid)).BeginInit();
            this.LoginsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoginsGrid)).BeginInit();
            this.LoginsToolstrip.SuspendLayout();
            this.GenericPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(977, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // SettingsTree
            // 
            this.SettingsTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.SettingsTree.Location = new System.Drawing.Point(0, 24);
            this.SettingsTree.Name = "SettingsTree";
            this.SettingsTree.ShowRootLines = false;
            this.SettingsTree.Size = new System.Drawing.Size(198, 424);
            this.SettingsTree.TabIndex = 1;
            this.SettingsTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.SettingsTree_NodeMouseClick);
            // 
            // GenericGrid
            // 
            this.GenericGrid.AllowUserToAddRows = false;
            this.GenericGrid.AllowUserToDeleteRows = false;
            genericAlternatingStyle.BackColor = System.Drawing.Color.LightCyan;
            this.GenericGrid.AlternatingRowsDefaultCellStyle = genericAlternatingStyle;
            this.GenericGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GenericGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            genericColumnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            genericColumnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            genericColumnHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            genericColumnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            genericColumnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            genericColumnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            genericColumnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GenericGrid.ColumnHeadersDefaultCellStyle = genericColumnHeadersStyle;
            this.GenericGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GenericGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.name,
            this.data});
            genericDefaultStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            genericDefaultStyle.BackColor = System.Drawing.SystemColors.Window;
            genericDefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            genericDefaultStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            genericDefaultStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            genericDefaultStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            genericDefaultStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GenericGrid.DefaultCellStyle = genericDefaultStyle;
            this.GenericGrid.Location = new System.Drawing.Point(0, 20);
            this.GenericGrid.Name = "GenericGrid";
            this.GenericGrid.ReadOnly = true;
            genericRowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            genericRowHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            genericRowHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            genericRowHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            genericRowHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            genericRowHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            genericRowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GenericGrid.RowHeadersDefaultCellStyle = genericRowHeadersStyle;
            this.GenericGrid.Size = new System.Drawing.Size(779, 404);
            this.GenericGrid.TabIndex = 2;
            // 
            // name
            // 
            this.name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.name.HeaderText = "Name";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 60;
            // 
            // data
            // 
            this.data.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.data.HeaderText = "Data";
            this.data.Name = "data";
            this.data.ReadOnly = true;
            // 
            // LoginsPanel
            // 
            this.LoginsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LoginsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LoginsPanel.Controls.Add(this.LoginsGrid);
            this.LoginsPanel.Controls.Add(this.LoginsToolstrip);
            this.LoginsPanel.Controls.Add(this.LoginsHeading);
            this.LoginsPanel.Location = new System.Drawing.Point(198, 24);
            this.LoginsPanel.Name = "LoginsPanel";
            this.LoginsPanel.Size = new System.Drawing.Size(779, 424);
            this.LoginsPanel.TabIndex = 3;
            this.LoginsPanel.Visible = false;
            // 
            // LoginsGrid
            // 
            loginsAlternatingStyle.BackColor = System.Drawing.Color.LightCyan;
            this.LoginsGrid.AlternatingRowsDefaultCellStyle = loginsAlternatingStyle;
            this.LoginsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            loginsColumnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            loginsColumnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            loginsColumnHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            loginsColumnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            loginsColumnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            loginsColumnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            loginsColumnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.LoginsGrid.ColumnHeadersDefaultCellStyle = loginsColumnHeadersStyle;
            this.LoginsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LoginsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.number,
            this.windowName,
            this.nodeName,
            this.jobName,
            this.icon,
            this.userId,
            this.directory,
            this.autoConnect,
            this.port});
            this.LoginsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            loginsDefaultStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            loginsDefaultStyle.BackColor = System.Drawing.SystemColors.Window;
            loginsDefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            loginsDefaultStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            loginsDefaultStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            loginsDefaultStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            loginsDefaultStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.LoginsGrid.DefaultCellStyle = loginsDefaultStyle;
            this.LoginsGrid.Location = new System.Drawing.Point(0, 50);
            this.LoginsGrid.MultiSelect = false;
            this.LoginsGrid.Name = "LoginsGrid";
            loginsRowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            loginsRowHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            loginsRowHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            loginsRowHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            loginsRowHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            loginsRowHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            loginsRowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.LoginsGrid.RowHeadersDefaultCellStyle = loginsRowHeadersStyle;
            this.LoginsGrid.Size = new System.Drawing.Size(777, 372);
            this.LoginsGrid.TabIndex = 2;
            this.LoginsGrid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.LoginsGrid_CellValidating);
            this.LoginsGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.LoginsGrid_CellValueChanged);
            this.LoginsGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.LoginsGrid_DataError);
            this.LoginsGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.LoginsGrid_RowEnter);
            this.LoginsGrid.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.LoginsGrid_RowLeave);
            this.LoginsGrid.Leave += new System.EventHandler(this.LoginsGrid_Leave);
            // 
            // number
            // 
            this.number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.number.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.number.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.number.HeaderText = "Number";
            this.number.Name = "number";
            this.number.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.number.Width = 69;
            // 
            // windowName
            // 
            this.windowName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.windowName.HeaderText = "Window Name";
            this.windowName.Name = "windowName";
            this.windowName.Width = 102;
            // 
            // nodeName
            // 
            this.nodeName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nodeName.HeaderText = "Node Name";
            this.nodeName.Name = "nodeName";
            this.nodeName.Width = 89;
            // 
            // jobName
            // 
            this.jobName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.jobName.HeaderText = "Job Name";
            this.jobName.Name = "jobName";
            this.jobName.Width = 80;
            // 
            // icon
            // 
            this.icon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.icon.HeaderText = "Icon";
            this.icon.Name = "icon";
            this.icon.Width = 53;
            // 
            // userId
            // 
            this.userId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.userId.HeaderText = "User ID";
            this.userId.Name = "userId";
            this.userId.Width = 68;
            // 
            // directory
            // 
            this.directory.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.directory.HeaderText = "Directory/Config";
            this.directory.Name = "directory";
            this.directory.Width = 109;
            // 
            // autoConnect
            // 
            this.autoConnect.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.autoConnect.HeaderText = "Auto Connect";
            this.autoConnect.Name = "autoConnect";
            this.autoConnect.Width = 78;
            // 
            // port
            // 
            this.port.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.port.HeaderText = "Port";
            this.port.Name = "port";
            this.port.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.port.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LoginsToolstrip
            // 
            this.LoginsToolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.LoginsToolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loginCopy,
            this.loginSave,
            this.loginDelete,
            this.loginCancelChanges});
            this.LoginsToolstrip.Location = new System.Drawing.Point(0, 20);
            this.LoginsToolstrip.Name = "LoginsToolstrip";
            this.LoginsToolstrip.Padding = new System.Windows.Forms.Padding(0, 3, 1, 0);
            this.LoginsToolstrip.Size = new System.Drawing.Size(777, 26);
            this.LoginsToolstrip.TabIndex = 1;
            this.LoginsToolstrip.Text = "Logins Toolstrip";
            // 
            // loginCopy
            // 
            this.loginCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.loginCopy.Image = ((System.Drawing.Image)(resources.GetObject("loginCopy.Image")));
            this.loginCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loginCopy.Name = "loginCopy";
            this.loginCopy.Size = new System.Drawing.Size(23, 20);
            this.loginCopy.Text = "Copy";
            this.loginCopy.ToolTipText = "Copy to new row";
            this.loginCopy.Click += new System.EventHandler(this.LoginCopy_Click);
            // 
            // loginSave
            // 
            this.loginSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.loginSave.Enabled = false;
            this.loginSave.Image = ((System.Drawing.Image)(resources.GetObject("loginSave.Image")));
            this.loginSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loginSave.Name = "loginSave";
            this.loginSave.Size = new System.Drawing.Size(23, 20);
            this.loginSave.Text = "Save";
            this.loginSave.ToolTipText = "Save all changes";
            this.loginSave.Click += new System.EventHandler(this.LoginSave_Click);
            // 
            // loginDelete
            // 
            this.loginDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.loginDelete.Image = ((System.Drawing.Image)(resources.GetObject("loginDelete.Image")));
            this.loginDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loginDelete.Name = "loginDelete";
            this.loginDelete.Size = new System.Drawing.Size(23, 20);
            this.loginDelete.Text = "Delete";
            this.loginDelete.ToolTipText = "Delete selected row";
            this.loginDelete.Click += new System.EventHandler(this.LoginDelete_Click);
            // 
            // loginCancelChanges
            // 
            this.loginCancelChanges.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.loginCancelChanges.Enabled = false;
            this.loginCancelChanges.Image = ((System.Drawing.Image)(resources.GetObject("loginCancelChanges.Image")));
            this.loginCancelChanges.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loginCancelChanges.Name = "loginCancelChanges";
            this.loginCancelChanges.Size = new System.Drawing.Size(23, 20);
            this.loginCancelChanges.Text = "Cancel";
            this.loginCancelChanges.ToolTipText = "Cancel changes not yet saved";
            this.loginCancelChanges.Click += new System.EventHandler(this.LoginCancelChanges_Click);
            // 
            // LoginsHeading
            // 
            this.LoginsHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.LoginsHeading.Location = new System.Drawing.Point(0, 0);
            this.LoginsHeading.Name = "LoginsHeading";
            this.LoginsHeading.Size = new System.Drawing.Size(777, 20);
            this.LoginsHeading.TabIndex = 0;
            this.LoginsHeading.Text = "Vista Client Logins";
            this.LoginsHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // GenericPanel
            // 
            this.GenericPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GenericPanel.Controls.Add(this.GenericHeading);
            this.GenericPanel.Controls.Add(this.GenericGrid);
            this.GenericPanel.Location = new System.Drawing.Point(198, 24);
            this.GenericPanel.Name = "GenericPanel";
            this.GenericPanel.Size = new System.Drawing.Size(779, 424);
            this.GenericPanel.TabIndex = 4;
            this.GenericPanel.Visible = false;
            // 
            // GenericHeading
            // 
            this.GenericHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.GenericHeading.Location = new System.Drawing.Point(0, 0);
            this.GenericHeading.Name = "GenericHeading";
            this.GenericHeading.Size = new System.Drawing.Size(779, 20);
            this.GenericHeading.TabIndex = 0;
            this.GenericHeading.Text = "Vista Client Logins";
            this.GenericHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // RegEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(977, 448);
            this.Controls.Add(this.SettingsTree);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.LoginsPanel);
            this.Controls.Add(this.GenericPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "RegEditForm";
            this.Text = "Vista Registry Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegEditForm_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GenericGrid)).EndInit();
            this.LoginsPanel.ResumeLayout(false);
            this.LoginsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoginsGrid)).EndInit();
            this.LoginsToolstrip.ResumeLayout(false);
            this.LoginsToolstrip.PerformLayout();
            this.GenericPanel.ResumeLayout(false);
            this.GenericPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.TreeView SettingsTree;
        private System.Windows.Forms.DataGridView GenericGrid;
        private System.Windows.Forms.Panel LoginsPanel;
        private System.Windows.Forms.ToolStrip LoginsToolstrip;
        private System.Windows.Forms.TextBox LoginsHeading;
        private System.Windows.Forms.DataGridView LoginsGrid;
        private System.Windows.Forms.ToolStripButton loginCopy;
        private System.Windows.Forms.ToolStripButton loginSave;
        private System.Windows.Forms.ToolStripButton loginDelete;
        private System.Windows.Forms.Panel GenericPanel;
        private System.Windows.Forms.TextBox GenericHeading;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn data;
        private System.Windows.Forms.DataGridViewComboBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn windowName;
        private System.Windows.Forms.DataGridViewTextBoxColumn nodeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn jobName;
        private System.Windows.Forms.DataGridViewTextBoxColumn icon;
        private System.Windows.Forms.DataGridViewTextBoxColumn userId;
        private System.Windows.Forms.DataGridViewTextBoxColumn directory;
        private System.Windows.Forms.DataGridViewCheckBoxColumn autoConnect;
        private System.Windows.Forms.DataGridViewTextBoxColumn port;
        private System.Windows.Forms.ToolStripButton loginCancelChanges;
    }
}

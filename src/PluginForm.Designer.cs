namespace SmartBackup
{
    partial class PluginForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.PluginSmartBackup = new System.Windows.Forms.TabPage();
            this.btMainMenu = new System.Windows.Forms.Button();
            this.ctxMenuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxMenuMainBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenuMainAbort = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ctxMenuMainLogfiles = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbProfiles = new System.Windows.Forms.ComboBox();
            this.btProfileMenu = new System.Windows.Forms.Button();
            this.btHelp = new System.Windows.Forms.Button();
            this.lvwElements = new System.Windows.Forms.ListView();
            this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.ctxMenuListItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxMnuAddFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMnuAddFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMnuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMnuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ctxMnuBackupPath = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMnuBackupPathDel = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMnuExclusions = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMnuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ctxMnuSaveThis = new System.Windows.Forms.ToolStripMenuItem();
            this.btUpdate = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.ctxMenuProfiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxMenuProfilesAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenuProfilesRename = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenuProfilesClone = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenuProfilesDel = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.PluginSmartBackup.SuspendLayout();
            this.ctxMenuMain.SuspendLayout();
            this.ctxMenuListItem.SuspendLayout();
            this.ctxMenuProfiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(632, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.PluginSmartBackup);
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(632, 410);
            this.tabControl1.TabIndex = 1;
            // 
            // PluginSmartBackup
            // 
            this.PluginSmartBackup.Controls.Add(this.btMainMenu);
            this.PluginSmartBackup.Controls.Add(this.cmbProfiles);
            this.PluginSmartBackup.Controls.Add(this.btProfileMenu);
            this.PluginSmartBackup.Controls.Add(this.btHelp);
            this.PluginSmartBackup.Controls.Add(this.lvwElements);
            this.PluginSmartBackup.Controls.Add(this.btUpdate);
            this.PluginSmartBackup.Controls.Add(this.lblStatus);
            this.PluginSmartBackup.Location = new System.Drawing.Point(4, 22);
            this.PluginSmartBackup.Name = "PluginSmartBackup";
            this.PluginSmartBackup.Padding = new System.Windows.Forms.Padding(3);
            this.PluginSmartBackup.Size = new System.Drawing.Size(624, 384);
            this.PluginSmartBackup.TabIndex = 0;
            this.PluginSmartBackup.Text = "SmartBackup";
            this.PluginSmartBackup.UseVisualStyleBackColor = true;
            // 
            // btMainMenu
            // 
            this.btMainMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btMainMenu.ContextMenuStrip = this.ctxMenuMain;
            this.btMainMenu.Image = global::SmartBackup.Properties.Resources.ctxMenuMain;
            this.btMainMenu.Location = new System.Drawing.Point(593, 6);
            this.btMainMenu.Name = "btMainMenu";
            this.btMainMenu.Size = new System.Drawing.Size(23, 23);
            this.btMainMenu.TabIndex = 8;
            this.btMainMenu.UseVisualStyleBackColor = true;
            this.btMainMenu.Click += new System.EventHandler(this.btMainMenu_Click);
            // 
            // ctxMenuMain
            // 
            this.ctxMenuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxMenuMainBackup,
            this.ctxMenuMainAbort,
            this.toolStripSeparator1,
            this.ctxMenuMainLogfiles});
            this.ctxMenuMain.Name = "ctxMenuMain";
            this.ctxMenuMain.Size = new System.Drawing.Size(201, 76);
            // 
            // ctxMenuMainBackup
            // 
            this.ctxMenuMainBackup.Name = "ctxMenuMainBackup";
            this.ctxMenuMainBackup.Size = new System.Drawing.Size(200, 22);
            this.ctxMenuMainBackup.Text = "Backup!";
            this.ctxMenuMainBackup.Click += new System.EventHandler(this.ctxMenuMainBackup_Click);
            // 
            // ctxMenuMainAbort
            // 
            this.ctxMenuMainAbort.Enabled = false;
            this.ctxMenuMainAbort.Name = "ctxMenuMainAbort";
            this.ctxMenuMainAbort.Size = new System.Drawing.Size(200, 22);
            this.ctxMenuMainAbort.Text = "Abbrechen";
            this.ctxMenuMainAbort.Click += new System.EventHandler(this.ctxMenuMainAbort_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(197, 6);
            // 
            // ctxMenuMainLogfiles
            // 
            this.ctxMenuMainLogfiles.Name = "ctxMenuMainLogfiles";
            this.ctxMenuMainLogfiles.Size = new System.Drawing.Size(200, 22);
            this.ctxMenuMainLogfiles.Text = "Logdatei-Ordner öffnen";
            this.ctxMenuMainLogfiles.Click += new System.EventHandler(this.ctxMenuMainLogfiles_Click);
            // 
            // cmbProfiles
            // 
            this.cmbProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbProfiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProfiles.DropDownWidth = 200;
            this.cmbProfiles.Location = new System.Drawing.Point(418, 7);
            this.cmbProfiles.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cmbProfiles.MaxDropDownItems = 16;
            this.cmbProfiles.Name = "cmbProfiles";
            this.cmbProfiles.Size = new System.Drawing.Size(148, 21);
            this.cmbProfiles.Sorted = true;
            this.cmbProfiles.TabIndex = 1;
            this.cmbProfiles.SelectedIndexChanged += new System.EventHandler(this.cmbProfiles_SelectedIndexChanged);
            // 
            // btProfileMenu
            // 
            this.btProfileMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btProfileMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btProfileMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btProfileMenu.Location = new System.Drawing.Point(566, 7);
            this.btProfileMenu.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btProfileMenu.Name = "btProfileMenu";
            this.btProfileMenu.Size = new System.Drawing.Size(21, 21);
            this.btProfileMenu.TabIndex = 2;
            this.btProfileMenu.Text = ">";
            this.btProfileMenu.UseVisualStyleBackColor = true;
            this.btProfileMenu.Click += new System.EventHandler(this.btProfileMenu_Click);
            // 
            // btHelp
            // 
            this.btHelp.Location = new System.Drawing.Point(6, 0);
            this.btHelp.Name = "btHelp";
            this.btHelp.Size = new System.Drawing.Size(20, 20);
            this.btHelp.TabIndex = 7;
            this.btHelp.Text = "?";
            this.btHelp.UseVisualStyleBackColor = true;
            this.btHelp.Click += new System.EventHandler(this.btHelp_Click);
            // 
            // lvwElements
            // 
            this.lvwElements.AllowDrop = true;
            this.lvwElements.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwElements.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader0,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.lvwElements.ContextMenuStrip = this.ctxMenuListItem;
            this.lvwElements.FullRowSelect = true;
            this.lvwElements.GridLines = true;
            this.lvwElements.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwElements.LabelWrap = false;
            this.lvwElements.Location = new System.Drawing.Point(8, 35);
            this.lvwElements.Name = "lvwElements";
            this.lvwElements.ShowItemToolTips = true;
            this.lvwElements.Size = new System.Drawing.Size(608, 325);
            this.lvwElements.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwElements.TabIndex = 6;
            this.lvwElements.UseCompatibleStateImageBehavior = false;
            this.lvwElements.View = System.Windows.Forms.View.Details;
            this.lvwElements.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lvwElements_ColumnWidthChanged);
            this.lvwElements.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvwElements_DragDrop);
            this.lvwElements.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvwElements_DragEnter);
            this.lvwElements.DoubleClick += new System.EventHandler(this.ctxMnuEdit_Click);
            this.lvwElements.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvwElements_KeyDown);
            this.lvwElements.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwElements_MouseClick);
            // 
            // columnHeader0
            // 
            this.columnHeader0.Text = "Dateisystem-Objekt";
            this.columnHeader0.Width = 500;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "DIR";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "SUB";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 40;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "OIN";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 40;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "OIL";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 40;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "COA";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 40;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "COE";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 40;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "CON";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader7.Width = 40;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "CLD";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader8.Width = 40;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "DSR";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader9.Width = 40;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "DNT";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader10.Width = 40;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "DNS";
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader11.Width = 40;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Individueller Zielpfad";
            this.columnHeader12.Width = 300;
            // 
            // ctxMenuListItem
            // 
            this.ctxMenuListItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxMnuAddFile,
            this.ctxMnuAddFolder,
            this.ctxMnuEdit,
            this.ctxMnuDel,
            this.ctxMnuSeparator1,
            this.ctxMnuBackupPath,
            this.ctxMnuBackupPathDel,
            this.ctxMnuExclusions,
            this.ctxMnuSeparator2,
            this.ctxMnuSaveThis});
            this.ctxMenuListItem.Name = "contextMenuStrip1";
            this.ctxMenuListItem.Size = new System.Drawing.Size(212, 192);
            this.ctxMenuListItem.Opening += new System.ComponentModel.CancelEventHandler(this.ctxMenuListItem_Opening);
            // 
            // ctxMnuAddFile
            // 
            this.ctxMnuAddFile.Name = "ctxMnuAddFile";
            this.ctxMnuAddFile.Size = new System.Drawing.Size(211, 22);
            this.ctxMnuAddFile.Text = "Datei hinzufügen";
            this.ctxMnuAddFile.Click += new System.EventHandler(this.ctxMnuAddFile_Click);
            // 
            // ctxMnuAddFolder
            // 
            this.ctxMnuAddFolder.Name = "ctxMnuAddFolder";
            this.ctxMnuAddFolder.Size = new System.Drawing.Size(211, 22);
            this.ctxMnuAddFolder.Text = "Ordner hinzufügen";
            this.ctxMnuAddFolder.Click += new System.EventHandler(this.ctxMnuAddFolder_Click);
            // 
            // ctxMnuEdit
            // 
            this.ctxMnuEdit.Name = "ctxMnuEdit";
            this.ctxMnuEdit.Size = new System.Drawing.Size(211, 22);
            this.ctxMnuEdit.Text = "Objekt bearbeiten";
            this.ctxMnuEdit.Click += new System.EventHandler(this.ctxMnuEdit_Click);
            // 
            // ctxMnuDel
            // 
            this.ctxMnuDel.Name = "ctxMnuDel";
            this.ctxMnuDel.Size = new System.Drawing.Size(211, 22);
            this.ctxMnuDel.Text = "Objekt löschen";
            this.ctxMnuDel.Click += new System.EventHandler(this.ctxMnuDel_Click);
            // 
            // ctxMnuSeparator1
            // 
            this.ctxMnuSeparator1.Name = "ctxMnuSeparator1";
            this.ctxMnuSeparator1.Size = new System.Drawing.Size(208, 6);
            // 
            // ctxMnuBackupPath
            // 
            this.ctxMnuBackupPath.Name = "ctxMnuBackupPath";
            this.ctxMnuBackupPath.Size = new System.Drawing.Size(211, 22);
            this.ctxMnuBackupPath.Text = "Zielpfad auswählen";
            this.ctxMnuBackupPath.ToolTipText = "Der individuelle Zielpfad überschreibt den Profil-Backup-Pfafd für dieses Objekt";
            this.ctxMnuBackupPath.Click += new System.EventHandler(this.ctxMnuBackupPath_Click);
            // 
            // ctxMnuBackupPathDel
            // 
            this.ctxMnuBackupPathDel.Name = "ctxMnuBackupPathDel";
            this.ctxMnuBackupPathDel.Size = new System.Drawing.Size(211, 22);
            this.ctxMnuBackupPathDel.Text = "Zielpfad entfernen";
            this.ctxMnuBackupPathDel.Click += new System.EventHandler(this.ctxMnuBackupPathDel_Click);
            // 
            // ctxMnuExclusions
            // 
            this.ctxMnuExclusions.Name = "ctxMnuExclusions";
            this.ctxMnuExclusions.Size = new System.Drawing.Size(211, 22);
            this.ctxMnuExclusions.Text = "Ausnahmen...";
            this.ctxMnuExclusions.Click += new System.EventHandler(this.ctxMnuExclusions_Click);
            // 
            // ctxMnuSeparator2
            // 
            this.ctxMnuSeparator2.Name = "ctxMnuSeparator2";
            this.ctxMnuSeparator2.Size = new System.Drawing.Size(208, 6);
            // 
            // ctxMnuSaveThis
            // 
            this.ctxMnuSaveThis.Name = "ctxMnuSaveThis";
            this.ctxMnuSaveThis.Size = new System.Drawing.Size(211, 22);
            this.ctxMnuSaveThis.Text = "Dieses Objekt jetzt sichern";
            this.ctxMnuSaveThis.Click += new System.EventHandler(this.ctxMnuSaveThis_Click);
            // 
            // btUpdate
            // 
            this.btUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btUpdate.AutoSize = true;
            this.btUpdate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btUpdate.Location = new System.Drawing.Point(329, 5);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(83, 23);
            this.btUpdate.TabIndex = 0;
            this.btUpdate.Text = "Aktualisierung";
            this.btUpdate.UseVisualStyleBackColor = true;
            this.btUpdate.Visible = false;
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStatus.Location = new System.Drawing.Point(3, 363);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(618, 18);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Meldungen";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.AddExtension = false;
            this.openFileDialog1.Title = "Datei auswählen";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Ordner auswählen";
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // ctxMenuProfiles
            // 
            this.ctxMenuProfiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxMenuProfilesAdd,
            this.ctxMenuProfilesRename,
            this.ctxMenuProfilesClone,
            this.ctxMenuProfilesDel});
            this.ctxMenuProfiles.Name = "ctxMenuProfiles";
            this.ctxMenuProfiles.ShowImageMargin = false;
            this.ctxMenuProfiles.Size = new System.Drawing.Size(152, 92);
            // 
            // ctxMenuProfilesAdd
            // 
            this.ctxMenuProfilesAdd.Name = "ctxMenuProfilesAdd";
            this.ctxMenuProfilesAdd.Size = new System.Drawing.Size(151, 22);
            this.ctxMenuProfilesAdd.Text = "Profil erstellen";
            this.ctxMenuProfilesAdd.Click += new System.EventHandler(this.ctxMenuProfilesAdd_Click);
            // 
            // ctxMenuProfilesRename
            // 
            this.ctxMenuProfilesRename.Name = "ctxMenuProfilesRename";
            this.ctxMenuProfilesRename.Size = new System.Drawing.Size(151, 22);
            this.ctxMenuProfilesRename.Text = "Profil umbenennen";
            this.ctxMenuProfilesRename.Click += new System.EventHandler(this.ctxMenuProfilesRename_Click);
            // 
            // ctxMenuProfilesClone
            // 
            this.ctxMenuProfilesClone.Name = "ctxMenuProfilesClone";
            this.ctxMenuProfilesClone.Size = new System.Drawing.Size(151, 22);
            this.ctxMenuProfilesClone.Text = "Profil klonen";
            this.ctxMenuProfilesClone.Click += new System.EventHandler(this.ctxMenuProfilesClone_Click);
            // 
            // ctxMenuProfilesDel
            // 
            this.ctxMenuProfilesDel.Name = "ctxMenuProfilesDel";
            this.ctxMenuProfilesDel.Size = new System.Drawing.Size(151, 22);
            this.ctxMenuProfilesDel.Text = "Profil löschen";
            this.ctxMenuProfilesDel.Click += new System.EventHandler(this.ctxMenuProfilesDel_Click);
            // 
            // PluginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 453);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PluginForm";
            this.Text = "PluginForm";
            this.tabControl1.ResumeLayout(false);
            this.PluginSmartBackup.ResumeLayout(false);
            this.PluginSmartBackup.PerformLayout();
            this.ctxMenuMain.ResumeLayout(false);
            this.ctxMenuListItem.ResumeLayout(false);
            this.ctxMenuProfiles.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage PluginSmartBackup;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btUpdate;
        internal System.Windows.Forms.ListView lvwElements;
        private System.Windows.Forms.ColumnHeader columnHeader0;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ContextMenuStrip ctxMenuListItem;
        private System.Windows.Forms.ToolStripMenuItem ctxMnuAddFolder;
        private System.Windows.Forms.ToolStripMenuItem ctxMnuDel;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem ctxMnuAddFile;
        private System.Windows.Forms.ToolStripMenuItem ctxMnuEdit;
        private System.Windows.Forms.Button btHelp;
        private System.Windows.Forms.ToolStripSeparator ctxMnuSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ctxMnuSaveThis;
        private System.Windows.Forms.Button btProfileMenu;
        private System.Windows.Forms.ContextMenuStrip ctxMenuProfiles;
        private System.Windows.Forms.ToolStripMenuItem ctxMenuProfilesAdd;
        private System.Windows.Forms.ToolStripMenuItem ctxMenuProfilesClone;
        private System.Windows.Forms.ToolStripMenuItem ctxMenuProfilesDel;
        internal System.Windows.Forms.ComboBox cmbProfiles;
        private System.Windows.Forms.ToolStripMenuItem ctxMenuProfilesRename;
        private System.Windows.Forms.ToolStripSeparator ctxMnuSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ctxMnuBackupPath;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ToolStripMenuItem ctxMnuBackupPathDel;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ToolStripMenuItem ctxMnuExclusions;
        private System.Windows.Forms.Button btMainMenu;
        private System.Windows.Forms.ContextMenuStrip ctxMenuMain;
        private System.Windows.Forms.ToolStripMenuItem ctxMenuMainBackup;
        private System.Windows.Forms.ToolStripMenuItem ctxMenuMainAbort;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ctxMenuMainLogfiles;
    }
}

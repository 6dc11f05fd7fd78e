namespace SmartBackup
{
    partial class OptionForm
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
            this.grpPlugin = new System.Windows.Forms.GroupBox();
            this.chkSilentMode = new System.Windows.Forms.CheckBox();
            this.chkConfirmDelete = new System.Windows.Forms.CheckBox();
            this.chkUseRecycleBin = new System.Windows.Forms.CheckBox();
            this.chkLogging = new System.Windows.Forms.CheckBox();
            this.grpProfile = new System.Windows.Forms.GroupBox();
            this.lblProfilename = new System.Windows.Forms.Label();
            this.lblTarget = new System.Windows.Forms.Label();
            this.txtTarget = new System.Windows.Forms.TextBox();
            this.chkCycleFolders = new System.Windows.Forms.CheckBox();
            this.lblCycles = new System.Windows.Forms.Label();
            this.udCycles = new System.Windows.Forms.NumericUpDown();
            this.lblLevel1 = new System.Windows.Forms.Label();
            this.txtLevel1Archive = new System.Windows.Forms.TextBox();
            this.udLevel1 = new System.Windows.Forms.NumericUpDown();
            this.lblLevel2 = new System.Windows.Forms.Label();
            this.txtLevel2Archive = new System.Windows.Forms.TextBox();
            this.udLevel2 = new System.Windows.Forms.NumericUpDown();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.grpPlugin.SuspendLayout();
            this.grpProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udCycles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udLevel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udLevel2)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPlugin
            // 
            this.grpPlugin.Controls.Add(this.chkSilentMode);
            this.grpPlugin.Controls.Add(this.chkConfirmDelete);
            this.grpPlugin.Controls.Add(this.chkUseRecycleBin);
            this.grpPlugin.Controls.Add(this.chkLogging);
            this.grpPlugin.Location = new System.Drawing.Point(12, 12);
            this.grpPlugin.Size = new System.Drawing.Size(360, 118);
            this.grpPlugin.Text = "Plugin-Einstellungen";
            this.grpPlugin.Name = "grpPlugin";
            this.grpPlugin.TabIndex = 0;
            // 
            // chkSilentMode
            // 
            this.chkSilentMode.AutoSize = true;
            this.chkSilentMode.Location = new System.Drawing.Point(10, 20);
            this.chkSilentMode.Text = "Stiller Modus (keine Meldungsfenster während der Sicherung)";
            this.chkSilentMode.Name = "chkSilentMode";
            this.chkSilentMode.TabIndex = 1;
            // 
            // chkConfirmDelete
            // 
            this.chkConfirmDelete.AutoSize = true;
            this.chkConfirmDelete.Location = new System.Drawing.Point(10, 43);
            this.chkConfirmDelete.Text = "Löschen vor der Ausführung bestätigen";
            this.chkConfirmDelete.Name = "chkConfirmDelete";
            this.chkConfirmDelete.TabIndex = 2;
            // 
            // chkUseRecycleBin
            // 
            this.chkUseRecycleBin.AutoSize = true;
            this.chkUseRecycleBin.Location = new System.Drawing.Point(10, 66);
            this.chkUseRecycleBin.Text = "Gelöschte Dateien in den Papierkorb verschieben";
            this.chkUseRecycleBin.Name = "chkUseRecycleBin";
            this.chkUseRecycleBin.TabIndex = 3;
            // 
            // chkLogging
            // 
            this.chkLogging.AutoSize = true;
            this.chkLogging.Location = new System.Drawing.Point(10, 89);
            this.chkLogging.Text = "Logdatei schreiben";
            this.chkLogging.Name = "chkLogging";
            this.chkLogging.TabIndex = 4;
            // 
            // grpProfile
            // 
            this.grpProfile.Controls.Add(this.lblProfilename);
            this.grpProfile.Controls.Add(this.lblTarget);
            this.grpProfile.Controls.Add(this.txtTarget);
            this.grpProfile.Controls.Add(this.chkCycleFolders);
            this.grpProfile.Controls.Add(this.lblCycles);
            this.grpProfile.Controls.Add(this.udCycles);
            this.grpProfile.Controls.Add(this.lblLevel1);
            this.grpProfile.Controls.Add(this.txtLevel1Archive);
            this.grpProfile.Controls.Add(this.udLevel1);
            this.grpProfile.Controls.Add(this.lblLevel2);
            this.grpProfile.Controls.Add(this.txtLevel2Archive);
            this.grpProfile.Controls.Add(this.udLevel2);
            this.grpProfile.Location = new System.Drawing.Point(12, 136);
            this.grpProfile.Size = new System.Drawing.Size(360, 178);
            this.grpProfile.Text = "Profil-Einstellungen";
            this.grpProfile.Name = "grpProfile";
            this.grpProfile.TabIndex = 5;
            // 
            // lblProfilename
            // 
            this.lblProfilename.AutoSize = true;
            this.lblProfilename.Location = new System.Drawing.Point(10, 20);
            this.lblProfilename.Text = "Profil:";
            this.lblProfilename.Name = "lblProfilename";
            this.lblProfilename.TabIndex = 6;
            // 
            // lblTarget
            // 
            this.lblTarget.AutoSize = true;
            this.lblTarget.Location = new System.Drawing.Point(10, 45);
            this.lblTarget.Text = "Zielpfad:";
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.TabIndex = 7;
            // 
            // txtTarget
            // 
            this.txtTarget.Location = new System.Drawing.Point(110, 42);
            this.txtTarget.Size = new System.Drawing.Size(240, 20);
            this.txtTarget.Name = "txtTarget";
            this.txtTarget.TabIndex = 8;
            // 
            // chkCycleFolders
            // 
            this.chkCycleFolders.AutoSize = true;
            this.chkCycleFolders.Location = new System.Drawing.Point(10, 72);
            this.chkCycleFolders.Text = "Zyklus-Ordner verwenden";
            this.chkCycleFolders.Name = "chkCycleFolders";
            this.chkCycleFolders.TabIndex = 9;
            // 
            // lblCycles
            // 
            this.lblCycles.AutoSize = true;
            this.lblCycles.Location = new System.Drawing.Point(10, 100);
            this.lblCycles.Text = "Anzahl Zyklen:";
            this.lblCycles.Name = "lblCycles";
            this.lblCycles.TabIndex = 10;
            // 
            // udCycles
            // 
            this.udCycles.Location = new System.Drawing.Point(290, 98);
            this.udCycles.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.udCycles.Size = new System.Drawing.Size(60, 20);
            this.udCycles.Name = "udCycles";
            this.udCycles.TabIndex = 11;
            // 
            // lblLevel1
            // 
            this.lblLevel1.AutoSize = true;
            this.lblLevel1.Location = new System.Drawing.Point(10, 126);
            this.lblLevel1.Text = "Wochen-Archiv / Anzahl:";
            this.lblLevel1.Name = "lblLevel1";
            this.lblLevel1.TabIndex = 12;
            // 
            // txtLevel1Archive
            // 
            this.txtLevel1Archive.Location = new System.Drawing.Point(150, 123);
            this.txtLevel1Archive.Size = new System.Drawing.Size(130, 20);
            this.txtLevel1Archive.Name = "txtLevel1Archive";
            this.txtLevel1Archive.TabIndex = 13;
            // 
            // udLevel1
            // 
            this.udLevel1.Location = new System.Drawing.Point(290, 123);
            this.udLevel1.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.udLevel1.Size = new System.Drawing.Size(60, 20);
            this.udLevel1.Name = "udLevel1";
            this.udLevel1.TabIndex = 14;
            // 
            // lblLevel2
            // 
            this.lblLevel2.AutoSize = true;
            this.lblLevel2.Location = new System.Drawing.Point(10, 152);
            this.lblLevel2.Text = "Monats-Archiv / Anzahl:";
            this.lblLevel2.Name = "lblLevel2";
            this.lblLevel2.TabIndex = 15;
            // 
            // txtLevel2Archive
            // 
            this.txtLevel2Archive.Location = new System.Drawing.Point(150, 149);
            this.txtLevel2Archive.Size = new System.Drawing.Size(130, 20);
            this.txtLevel2Archive.Name = "txtLevel2Archive";
            this.txtLevel2Archive.TabIndex = 16;
            // 
            // udLevel2
            // 
            this.udLevel2.Location = new System.Drawing.Point(290, 149);
            this.udLevel2.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.udLevel2.Size = new System.Drawing.Size(60, 20);
            this.udLevel2.Name = "udLevel2";
            this.udLevel2.TabIndex = 17;
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(297, 322);
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Name = "btOk";
            this.btOk.TabIndex = 18;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(12, 322);
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.Text = "Abbrechen";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 19;
            // 
            // OptionForm
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(384, 357);
            this.Controls.Add(this.grpPlugin);
            this.Controls.Add(this.grpProfile);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SmartBackup: Optionen";
            this.grpPlugin.ResumeLayout(false);
            this.grpPlugin.PerformLayout();
            this.grpProfile.ResumeLayout(false);
            this.grpProfile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udCycles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udLevel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udLevel2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPlugin;
        internal System.Windows.Forms.CheckBox chkSilentMode;
        internal System.Windows.Forms.CheckBox chkConfirmDelete;
        internal System.Windows.Forms.CheckBox chkUseRecycleBin;
        internal System.Windows.Forms.CheckBox chkLogging;
        private System.Windows.Forms.GroupBox grpProfile;
        internal System.Windows.Forms.Label lblProfilename;
        private System.Windows.Forms.Label lblTarget;
        internal System.Windows.Forms.TextBox txtTarget;
        internal System.Windows.Forms.CheckBox chkCycleFolders;
        private System.Windows.Forms.Label lblCycles;
        internal System.Windows.Forms.NumericUpDown udCycles;
        private System.Windows.Forms.Label lblLevel1;
        internal System.Windows.Forms.TextBox txtLevel1Archive;
        internal System.Windows.Forms.NumericUpDown udLevel1;
        private System.Windows.Forms.Label lblLevel2;
        internal System.Windows.Forms.TextBox txtLevel2Archive;
        internal System.Windows.Forms.NumericUpDown udLevel2;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}

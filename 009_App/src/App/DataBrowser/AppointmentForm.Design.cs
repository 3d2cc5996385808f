/*
 * Builds the appointment editing dialog: labels, text boxes, a combo box prefilled with fixed
 * entries, a date picker limited to 2025 through 2099, OK and Cancel buttons, and a toolbar with
 * geometry-edit, point-select and point-delete buttons. Names, captions and tooltips come from
 * StringTable and images from ImageResources. Handlers for the buttons, toolbar items, Load and
 * FormClosing are attached here, with layout suspended while controls are configured.
 */
using App.Resources;
namespace App.DataBrowser
{
    partial class AppointmentForm
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null until InitializeComponent runs, and managed parts are released
            // only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppointmentForm));
            this.label1 = new System.Windows.Forms.Label();
            this.txtMiejsce = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.AnulujButton = new System.Windows.Forms.Button();
            this.cmbZespol = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.lblDateTimePicker = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.txtGeodetaUprawniony = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip = new ExControls.ExToolStrip();
            this.tsbEditGeom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSelectPoint = new System.Windows.Forms.ToolStripButton();
            this.pointLabel = new System.Windows.Forms.ToolStripLabel();
            this.deletePointButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(71, 58);
            this.label1.Name = StringTable.StringAt1023();
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = StringTable.StringAt1024();
            this.toolTip.SetToolTip(this.label1, StringTable.StringAt1025());
            // 
            // txtMiejsce
            // 
            this.txtMiejsce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMiejsce.Location = new System.Drawing.Point(117, 55);
            this.txtMiejsce.Name = StringTable.StringAt1026();
            this.txtMiejsce.Size = new System.Drawing.Size(186, 20);
            this.txtMiejsce.TabIndex = 4;
            this.toolTip.SetToolTip(this.txtMiejsce, StringTable.StringAt1025());
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(257, 140);
            this.OkButton.Name = StringTable.StringAt1027();
            this.OkButton.Size = new System.Drawing.Size(46, 23);
            this.OkButton.TabIndex = 8;
            this.OkButton.Text = StringTable.StringAt952();
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // AnulujButton
            // 
            this.AnulujButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AnulujButton.Location = new System.Drawing.Point(12, 140);
            this.AnulujButton.Name = StringTable.CachedString184();
            this.AnulujButton.Size = new System.Drawing.Size(46, 23);
            this.AnulujButton.TabIndex = 7;
            this.AnulujButton.Text = StringTable.CachedString185();
            this.AnulujButton.UseVisualStyleBackColor = true;
            this.AnulujButton.Click += new System.EventHandler(this.AnulujButton_Click);
            // 
            // cmbZespol
            // 
            this.cmbZespol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbZespol.FormattingEnabled = true;
            this.cmbZespol.Items.AddRange(new object[] {
            StringTable.CachedString2(),
            StringTable.StringAt1028(),
            StringTable.StringAt1029(),
            StringTable.StringAt1030(),
            StringTable.StringAt1031(),
            StringTable.StringAt1032(),
            StringTable.StringAt1033(),
            StringTable.StringAt1034(),
            StringTable.StringAt1035(),
            StringTable.StringAt1036(),
            StringTable.StringAt1037()});
            this.cmbZespol.Location = new System.Drawing.Point(117, 27);
            this.cmbZespol.Name = StringTable.StringAt1038();
            this.cmbZespol.Size = new System.Drawing.Size(186, 21);
            this.cmbZespol.TabIndex = 2;
            this.toolTip.SetToolTip(this.cmbZespol, StringTable.StringAt1039());
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(73, 30);
            this.label3.Name = StringTable.StringAt1040();
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = StringTable.StringAt1041();
            this.toolTip.SetToolTip(this.label3, StringTable.StringAt1039());
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker.CustomFormat = StringTable.StringAt1042();
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker.Location = new System.Drawing.Point(117, 82);
            this.dateTimePicker.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker.MinDate = new System.DateTime(2025, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker.Name = StringTable.StringAt1043();
            this.dateTimePicker.Size = new System.Drawing.Size(186, 20);
            this.dateTimePicker.TabIndex = 6;
            this.toolTip.SetToolTip(this.dateTimePicker, StringTable.StringAt1044());
            // 
            // lblDateTimePicker
            // 
            this.lblDateTimePicker.AutoSize = true;
            this.lblDateTimePicker.Location = new System.Drawing.Point(75, 86);
            this.lblDateTimePicker.Name = StringTable.StringAt1045();
            this.lblDateTimePicker.Size = new System.Drawing.Size(42, 13);
            this.lblDateTimePicker.TabIndex = 5;
            this.lblDateTimePicker.Text = StringTable.StringAt1046();
            this.toolTip.SetToolTip(this.lblDateTimePicker, StringTable.StringAt1044());
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 410;
            this.toolTip.ReshowDelay = 82;
            // 
            // txtGeodetaUprawniony
            // 
            this.txtGeodetaUprawniony.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGeodetaUprawniony.Location = new System.Drawing.Point(117, 109);
            this.txtGeodetaUprawniony.Name = StringTable.StringAt1047();
            this.txtGeodetaUprawniony.Size = new System.Drawing.Size(186, 20);
            this.txtGeodetaUprawniony.TabIndex = 14;
            this.toolTip.SetToolTip(this.txtGeodetaUprawniony, StringTable.StringAt1025());
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 112);
            this.label2.Name = StringTable.StringAt1048();
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = StringTable.StringAt1049();
            this.toolTip.SetToolTip(this.label2, StringTable.StringAt1025());
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbEditGeom,
            this.toolStripSeparator1,
            this.tsbSelectPoint,
            this.pointLabel,
            this.deletePointButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = StringTable.CachedString97();
            this.toolStrip.Size = new System.Drawing.Size(314, 25);
            this.toolStrip.TabIndex = 12;
            this.toolStrip.Text = StringTable.CachedString97();
            // 
            // tsbEditGeom
            // 
            this.tsbEditGeom.CheckOnClick = true;
            this.tsbEditGeom.Image = ImageResources.editgeometry;
            this.tsbEditGeom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbEditGeom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEditGeom.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.tsbEditGeom.Name = StringTable.StringAt1050();
            this.tsbEditGeom.Size = new System.Drawing.Size(61, 22);
            this.tsbEditGeom.Text = StringTable.StringAt1051();
            this.tsbEditGeom.ToolTipText = StringTable.StringAt1052();
            this.tsbEditGeom.Click += new System.EventHandler(this.EditGeom_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = StringTable.CachedString139();
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSelectPoint
            // 
            this.tsbSelectPoint.CheckOnClick = true;
            this.tsbSelectPoint.Image = ImageResources.selectpoint;
            this.tsbSelectPoint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSelectPoint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelectPoint.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.tsbSelectPoint.Name = StringTable.StringAt1053();
            this.tsbSelectPoint.Size = new System.Drawing.Size(58, 22);
            this.tsbSelectPoint.Text = StringTable.StringAt1054();
            this.tsbSelectPoint.ToolTipText = StringTable.StringAt1055();
            this.tsbSelectPoint.Click += new System.EventHandler(this.SelectPoint_Click);
            // 
            // pointLabel
            // 
            this.pointLabel.Name = StringTable.StringAt1056();
            this.pointLabel.Size = new System.Drawing.Size(15, 22);
            this.pointLabel.Text = StringTable.StringAt1057();
            // 
            // deletePointButton
            // 
            this.deletePointButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deletePointButton.Image = ImageResources.deletepoint;
            this.deletePointButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deletePointButton.Name = StringTable.StringAt1058();
            this.deletePointButton.Size = new System.Drawing.Size(23, 22);
            this.deletePointButton.Text = StringTable.StringAt1059();
            this.deletePointButton.ToolTipText = StringTable.StringAt1060();
            this.deletePointButton.Click += new System.EventHandler(this.DeletePoint_Click);
            // 
            // AppointmentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 175);
            this.Controls.Add(this.txtGeodetaUprawniony);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.lblDateTimePicker);
            this.Controls.Add(this.dateTimePicker);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbZespol);
            this.Controls.Add(this.AnulujButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.txtMiejsce);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.CachedString143())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.StringAt1061();
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = StringTable.StringAt1062();
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormZmianaUstalenGranic_FormClosing);
            this.Load += new System.EventHandler(this.FormZmianaUstalenGranic_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMiejsce;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button AnulujButton;
        private System.Windows.Forms.ComboBox cmbZespol;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTimePicker;
        private System.Windows.Forms.Label lblDateTimePicker;
        /// <summary>
        /// The tooltip is registered in the components container, which is how Dispose releases it.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private ExControls.ExToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbEditGeom;
        private System.Windows.Forms.TextBox txtGeodetaUprawniony;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbSelectPoint;
        /// <summary>
        /// Unlike the other fields, these two are internal, so other code in the assembly can reach
        /// the point caption and the delete button.
        /// </summary>
        internal System.Windows.Forms.ToolStripLabel pointLabel;
        internal System.Windows.Forms.ToolStripButton deletePointButton;
    }
}

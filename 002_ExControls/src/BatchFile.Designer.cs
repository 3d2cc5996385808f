using System.Windows.Forms;

namespace ExControls
{
    partial class BatchFile 
    {
        public System.Windows.Forms.Button buttonUsunPliki;
        public System.Windows.Forms.Button buttonWyczyscListePlikow;
        public System.Windows.Forms.Button buttonDodajPliki;
        public System.Windows.Forms.Label labelListaPlikow;
        public System.Windows.Forms.DataGridView dataGridViewListaPlikow;
        private System.Windows.Forms.OpenFileDialog openFileDialog;

        private System.ComponentModel.IContainer components = null;
    
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonUsunPliki = new Button();
            this.buttonWyczyscListePlikow = new Button();
            this.buttonDodajPliki = new Button();
            this.labelListaPlikow = new Label();
            this.dataGridViewListaPlikow = new DataGridView();
            this.openFileDialog = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewListaPlikow)).BeginInit();
            this.SuspendLayout();
            this.buttonUsunPliki.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonUsunPliki.ImeMode = ImeMode.NoControl;
            this.buttonUsunPliki.Location = new System.Drawing.Point(213, 0);
            this.buttonUsunPliki.Name = "buttonUsunPliki";
            this.buttonUsunPliki.Size = new System.Drawing.Size(24, 24);
            this.buttonUsunPliki.TabIndex = 11;
            this.buttonUsunPliki.Text = "-";
            this.buttonUsunPliki.UseVisualStyleBackColor = true;
            this.buttonUsunPliki.Click += new System.EventHandler(this.ButtonUsunPliki_Click);
            this.buttonWyczyscListePlikow.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonWyczyscListePlikow.ImeMode = ImeMode.NoControl;
            this.buttonWyczyscListePlikow.Location = new System.Drawing.Point(183, 0);
            this.buttonWyczyscListePlikow.Name = "buttonWyczyscListePlikow";
            this.buttonWyczyscListePlikow.Size = new System.Drawing.Size(24, 24);
            this.buttonWyczyscListePlikow.TabIndex = 10;
            this.buttonWyczyscListePlikow.Text = "x";
            this.buttonWyczyscListePlikow.UseVisualStyleBackColor = true;
            this.buttonWyczyscListePlikow.Click += new System.EventHandler(this.ButtonWyczyscListePlikow_Click);
            this.buttonDodajPliki.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonDodajPliki.ImeMode = ImeMode.NoControl;
            this.buttonDodajPliki.Location = new System.Drawing.Point(243, 0);
            this.buttonDodajPliki.Name = "buttonDodajPliki";
            this.buttonDodajPliki.Size = new System.Drawing.Size(24, 24);
            this.buttonDodajPliki.TabIndex = 12;
            this.buttonDodajPliki.Text = "+";
            this.buttonDodajPliki.UseVisualStyleBackColor = true;
            this.buttonDodajPliki.Click += new System.EventHandler(this.ButtonDodajPliki_Click);
            this.labelListaPlikow.AutoSize = true;
            this.labelListaPlikow.BackColor = System.Drawing.SystemColors.Window;
            this.labelListaPlikow.ImeMode = ImeMode.NoControl;
            this.labelListaPlikow.Location = new System.Drawing.Point(-3, 14);
            this.labelListaPlikow.Name = "labelListaPlikow";
            this.labelListaPlikow.Size = new System.Drawing.Size(65, 13);
            this.labelListaPlikow.TabIndex = 9;
            this.labelListaPlikow.Text = "Lista plików:";
            this.dataGridViewListaPlikow.AllowUserToAddRows = false;
            this.dataGridViewListaPlikow.AllowUserToResizeRows = false;
            this.dataGridViewListaPlikow.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dataGridViewListaPlikow.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewListaPlikow.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewListaPlikow.Location = new System.Drawing.Point(0, 30);
            this.dataGridViewListaPlikow.Name = "dataGridViewListaPlikow";
            this.dataGridViewListaPlikow.ReadOnly = true;
            this.dataGridViewListaPlikow.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewListaPlikow.Size = new System.Drawing.Size(267, 151);
            this.dataGridViewListaPlikow.TabIndex = 13;
            this.openFileDialog.CheckFileExists = false;
            this.openFileDialog.CheckPathExists = false;
            this.openFileDialog.Filter = "Pliki GML|*.gml";
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.Title = "Plik tekstowy (GML)";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.buttonUsunPliki);
            this.Controls.Add(this.buttonWyczyscListePlikow);
            this.Controls.Add(this.buttonDodajPliki);
            this.Controls.Add(this.labelListaPlikow);
            this.Controls.Add(this.dataGridViewListaPlikow);
            this.Name = "BatchFile";
            this.Size = new System.Drawing.Size(267, 181);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewListaPlikow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

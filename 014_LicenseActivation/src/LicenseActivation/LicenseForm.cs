/*
 * Shows an always-on-top window with the current licence number, licensee and this computer's
 * identifier, and lets the user replace the licence from a file. The constructor stores the
 * holder, builds the controls and fills them. The load button runs LicenseFileLoader on a separate
 * STA thread, which builds a License from the chosen file, assigns it to the holder and saves it
 * to Licencja_lokalizacja while the UI thread waits in Join. Back on the UI thread, a licence that
 * IsValidFor rejects for all three Produkt values is swapped for a parameterless License, the
 * labels are refreshed and licenseChanged runs. Visible text comes from UiStrings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.IO;
using System.ComponentModel;
using MenadzerLicencji;
using System.Globalization;
using System.Diagnostics;

namespace LicenseActivation
{
    public partial class LicenseForm : Form
    {
        private bool closeAutomatically;
        private Action licenseChanged;
        /// <summary>
        /// Holder whose Licencja is read for display and replaced both by the loader thread and by
        /// the invalid-licence fallback; its Licencja_lokalizacja gives the save path.
        /// </summary>
        private Licensing.ILicenseHolder ae;
        private IContainer components;
        private Label noticeLabel;
        private Label footerLabel;
        private Label licenseNumberLabel;
        private LinkLabel websiteLinkLabel;
        private Label noticeLabel2;
        private Label licenseeLabel;
        private Label footerLabel2;
        private PictureBox logoPictureBox;
        private Label titleLabel;
        private Label subtitleLabel;
        private Label idCaptionLabel;
        private Button loadLicenseButton;
        private OpenFileDialog licenseFileDialog;
        private Button openLinkButton;
        private TextBox idTextBox;
        private Button copyButton;
        private ToolTip toolTip;

        /// <summary>
        /// The holder's licence is shown and replaced by a loaded one; licenseChanged runs after each
        /// load. With closeAutomatically the form closes itself 3 s after it is shown.
        /// </summary>
        public LicenseForm(Licensing.ILicenseHolder licenseHolder, bool closeAutomatically, Action licenseChanged)
        {
            ae = licenseHolder;
            this.closeAutomatically = closeAutomatically;
            this.licenseChanged = licenseChanged;
            // Must run before the next lines, which write to controls that are null until created
            // here; ae is set first because those lines read it.
            InitializeComponent();
            idTextBox.Text = ae.Licencja.ComputerIdNoBios;
            // A LinkLabel with text carries one link over all of it, so Links[0] exists; its
            // LinkData becomes the label's text, which the click handler passes to Process.Start.
            websiteLinkLabel.Links[0].LinkData = websiteLinkLabel.Text;
            RefreshLicenseInfo();
        }

        /// <summary>
        /// Builds each control, places it in pixels in a 404 by 381 client area, and wires the
        /// LinkClicked, three Click and Shown handlers; names, texts, the font family, the dialog
        /// filter and the resource keys all come from UiStrings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseForm));
            this.noticeLabel = new System.Windows.Forms.Label();
            this.footerLabel = new System.Windows.Forms.Label();
            this.licenseNumberLabel = new System.Windows.Forms.Label();
            this.websiteLinkLabel = new System.Windows.Forms.LinkLabel();
            this.noticeLabel2 = new System.Windows.Forms.Label();
            this.licenseeLabel = new System.Windows.Forms.Label();
            this.footerLabel2 = new System.Windows.Forms.Label();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.subtitleLabel = new System.Windows.Forms.Label();
            this.idCaptionLabel = new System.Windows.Forms.Label();
            this.loadLicenseButton = new System.Windows.Forms.Button();
            this.licenseFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openLinkButton = new System.Windows.Forms.Button();
            this.idTextBox = new System.Windows.Forms.TextBox();
            this.copyButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // noticeLabel
            // 
            this.noticeLabel.AutoSize = true;
            this.noticeLabel.BackColor = System.Drawing.Color.Transparent;
            this.noticeLabel.Font = new System.Drawing.Font($"{Localization.UiStrings.GetString1()}", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.noticeLabel.ForeColor = System.Drawing.Color.DimGray;
            this.noticeLabel.Location = new System.Drawing.Point(17, 164);
            this.noticeLabel.Name = $"{Localization.UiStrings.GetString13()}";
            this.noticeLabel.Size = new System.Drawing.Size(359, 13);
            this.noticeLabel.TabIndex = 2;
            this.noticeLabel.Text = $"{Localization.UiStrings.GetString14()}";
            // 
            // footerLabel
            // 
            this.footerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.footerLabel.BackColor = System.Drawing.Color.Transparent;
            this.footerLabel.Font = new System.Drawing.Font($"{Localization.UiStrings.GetString1()}", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.footerLabel.ForeColor = System.Drawing.Color.DimGray;
            this.footerLabel.Location = new System.Drawing.Point(248, 331);
            this.footerLabel.Name = $"{Localization.UiStrings.GetString15()}";
            this.footerLabel.Size = new System.Drawing.Size(136, 16);
            this.footerLabel.TabIndex = 12;
            this.footerLabel.Text = $"{Localization.UiStrings.GetString16()}";
            this.footerLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // licenseNumberLabel
            // 
            this.licenseNumberLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.licenseNumberLabel.BackColor = System.Drawing.Color.Transparent;
            this.licenseNumberLabel.Font = new System.Drawing.Font($"{Localization.UiStrings.GetString1()}", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.licenseNumberLabel.ForeColor = System.Drawing.Color.DimGray;
            this.licenseNumberLabel.Location = new System.Drawing.Point(42, 218);
            this.licenseNumberLabel.Name = $"{Localization.UiStrings.GetString17()}";
            this.licenseNumberLabel.Size = new System.Drawing.Size(345, 18);
            this.licenseNumberLabel.TabIndex = 5;
            this.licenseNumberLabel.Text = $"{Localization.UiStrings.GetString18()}";
            this.licenseNumberLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // websiteLinkLabel
            // 
            this.websiteLinkLabel.AutoSize = true;
            this.websiteLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.websiteLinkLabel.Font = new System.Drawing.Font($"{Localization.UiStrings.GetString1()}", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.websiteLinkLabel.LinkColor = System.Drawing.Color.Blue;
            this.websiteLinkLabel.Location = new System.Drawing.Point(17, 197);
            this.websiteLinkLabel.Name = $"{Localization.UiStrings.GetString19()}";
            this.websiteLinkLabel.Size = new System.Drawing.Size(90, 13);
            this.websiteLinkLabel.TabIndex = 4;
            this.websiteLinkLabel.TabStop = true;
            this.websiteLinkLabel.Text = $"{Localization.UiStrings.GetString0()}";
            this.websiteLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.WebsiteLinkLabel_LinkClicked);
            // 
            // noticeLabel2
            // 
            this.noticeLabel2.AutoSize = true;
            this.noticeLabel2.BackColor = System.Drawing.Color.Transparent;
            this.noticeLabel2.Font = new System.Drawing.Font($"{Localization.UiStrings.GetString1()}", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.noticeLabel2.ForeColor = System.Drawing.Color.DimGray;
            this.noticeLabel2.Location = new System.Drawing.Point(17, 181);
            this.noticeLabel2.Name = $"{Localization.UiStrings.GetString20()}";
            this.noticeLabel2.Size = new System.Drawing.Size(373, 13);
            this.noticeLabel2.TabIndex = 3;
            this.noticeLabel2.Text = $"{Localization.UiStrings.GetString21()}";
            // 
            // licenseeLabel
            // 
            this.licenseeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.licenseeLabel.AutoEllipsis = true;
            this.licenseeLabel.BackColor = System.Drawing.Color.Transparent;
            this.licenseeLabel.Font = new System.Drawing.Font($"{Localization.UiStrings.GetString1()}", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.licenseeLabel.ForeColor = System.Drawing.Color.DimGray;
            this.licenseeLabel.Location = new System.Drawing.Point(45, 243);
            this.licenseeLabel.Name = $"{Localization.UiStrings.GetString22()}";
            this.licenseeLabel.Size = new System.Drawing.Size(343, 30);
            this.licenseeLabel.TabIndex = 6;
            this.licenseeLabel.Text = $"{Localization.UiStrings.GetString23()}";
            this.licenseeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // footerLabel2
            // 
            this.footerLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.footerLabel2.BackColor = System.Drawing.Color.Transparent;
            this.footerLabel2.Font = new System.Drawing.Font($"{Localization.UiStrings.GetString1()}", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.footerLabel2.ForeColor = System.Drawing.Color.DimGray;
            this.footerLabel2.Location = new System.Drawing.Point(248, 350);
            this.footerLabel2.Name = $"{Localization.UiStrings.GetString24()}";
            this.footerLabel2.Size = new System.Drawing.Size(136, 20);
            this.footerLabel2.TabIndex = 13;
            this.footerLabel2.Text = $"{Localization.UiStrings.GetString25()}";
            this.footerLabel2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.logoPictureBox.BackgroundImage = (System.Drawing.Image)resources.GetObject($"{Localization.UiStrings.GetString26()}");
            this.logoPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.logoPictureBox.Location = new System.Drawing.Point(20, 23);
            this.logoPictureBox.Name = $"{Localization.UiStrings.GetString27()}";
            this.logoPictureBox.Size = new System.Drawing.Size(122, 122);
            this.logoPictureBox.TabIndex = 10;
            this.logoPictureBox.TabStop = false;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Font = new System.Drawing.Font($"{Localization.UiStrings.GetString1()}", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.titleLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.titleLabel.Location = new System.Drawing.Point(154, 23);
            this.titleLabel.Name = $"{Localization.UiStrings.GetString28()}";
            this.titleLabel.Size = new System.Drawing.Size(222, 73);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = $"{Localization.UiStrings.GetString29()}";
            // 
            // subtitleLabel
            // 
            this.subtitleLabel.AutoSize = true;
            this.subtitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.subtitleLabel.Font = new System.Drawing.Font($"{Localization.UiStrings.GetString1()}", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.subtitleLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.subtitleLabel.Location = new System.Drawing.Point(198, 96);
            this.subtitleLabel.Name = $"{Localization.UiStrings.GetString30()}";
            this.subtitleLabel.Size = new System.Drawing.Size(170, 33);
            this.subtitleLabel.TabIndex = 1;
            this.subtitleLabel.Text = $"{Localization.UiStrings.GetString31()}";
            // 
            // idCaptionLabel
            // 
            this.idCaptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.idCaptionLabel.AutoEllipsis = true;
            this.idCaptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.idCaptionLabel.Font = new System.Drawing.Font($"{Localization.UiStrings.GetString1()}", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.idCaptionLabel.ForeColor = System.Drawing.Color.DimGray;
            this.idCaptionLabel.Location = new System.Drawing.Point(29, 282);
            this.idCaptionLabel.Name = $"{Localization.UiStrings.GetString32()}";
            this.idCaptionLabel.Size = new System.Drawing.Size(88, 22);
            this.idCaptionLabel.TabIndex = 7;
            this.idCaptionLabel.Text = $"{Localization.UiStrings.GetString33()}";
            this.idCaptionLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // loadLicenseButton
            // 
            this.loadLicenseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.loadLicenseButton.Location = new System.Drawing.Point(12, 346);
            this.loadLicenseButton.Name = $"{Localization.UiStrings.GetString34()}";
            this.loadLicenseButton.Size = new System.Drawing.Size(130, 23);
            this.loadLicenseButton.TabIndex = 11;
            this.loadLicenseButton.Text = $"{Localization.UiStrings.GetString35()}";
            this.toolTip.SetToolTip(this.loadLicenseButton, $"{Localization.UiStrings.GetString36()}");
            this.loadLicenseButton.UseVisualStyleBackColor = true;
            this.loadLicenseButton.Click += new System.EventHandler(this.LoadLicenseButton_Click);
            // 
            // licenseFileDialog
            // 
            this.licenseFileDialog.DefaultExt = $"{Localization.UiStrings.GetString37()}";
            this.licenseFileDialog.FileName = $"{Localization.UiStrings.GetString38()}";
            this.licenseFileDialog.Filter = $"{Localization.UiStrings.GetString39()}";
            this.licenseFileDialog.RestoreDirectory = true;
            this.licenseFileDialog.Title = $"{Localization.UiStrings.GetString35()}";
            // 
            // openLinkButton
            // 
            this.openLinkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.openLinkButton.Location = new System.Drawing.Point(12, 317);
            this.openLinkButton.Name = $"{Localization.UiStrings.GetString40()}";
            this.openLinkButton.Size = new System.Drawing.Size(130, 23);
            this.openLinkButton.TabIndex = 10;
            this.openLinkButton.Text = $"{Localization.UiStrings.GetString41()}";
            this.toolTip.SetToolTip(this.openLinkButton, $"{Localization.UiStrings.GetString42()}");
            this.openLinkButton.UseVisualStyleBackColor = true;
            this.openLinkButton.Click += new System.EventHandler(OpenLinkButton_Click);
            // 
            // idTextBox
            // 
            this.idTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.idTextBox.BackColor = System.Drawing.Color.White;
            this.idTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.idTextBox.Font = new System.Drawing.Font($"{Localization.UiStrings.GetString1()}", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.idTextBox.ForeColor = System.Drawing.Color.DimGray;
            this.idTextBox.Location = new System.Drawing.Point(123, 282);
            this.idTextBox.Name = $"{Localization.UiStrings.GetString43()}";
            this.idTextBox.ReadOnly = true;
            this.idTextBox.Size = new System.Drawing.Size(206, 20);
            this.idTextBox.TabIndex = 8;
            // 
            // copyButton
            // 
            this.copyButton.Location = new System.Drawing.Point(335, 281);
            this.copyButton.Name = $"{Localization.UiStrings.GetString44()}";
            this.copyButton.Size = new System.Drawing.Size(51, 22);
            this.copyButton.TabIndex = 9;
            this.copyButton.Text = $"{Localization.UiStrings.GetString45()}";
            this.toolTip.SetToolTip(this.copyButton, $"{Localization.UiStrings.GetString46()}");
            this.copyButton.UseVisualStyleBackColor = true;
            this.copyButton.Click += new System.EventHandler(CopyButton_Click);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 410;
            this.toolTip.ReshowDelay = 82;
            // 
            // LicenseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = (System.Drawing.Image)resources.GetObject($"{Localization.UiStrings.GetString47()}");
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(404, 381);
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.idTextBox);
            this.Controls.Add(this.openLinkButton);
            this.Controls.Add(this.loadLicenseButton);
            this.Controls.Add(this.idCaptionLabel);
            this.Controls.Add(this.subtitleLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.footerLabel2);
            this.Controls.Add(this.licenseeLabel);
            this.Controls.Add(this.noticeLabel2);
            this.Controls.Add(this.websiteLinkLabel);
            this.Controls.Add(this.licenseNumberLabel);
            this.Controls.Add(this.footerLabel);
            this.Controls.Add(this.noticeLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = $"{Localization.UiStrings.GetString48()}";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = $"{Localization.UiStrings.GetString49()}";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.LicenseForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void RefreshLicenseInfo()
        {
            // Each label is a UiStrings prefix followed by a field of the holder's current
            // Licencja, so this must run again after any licence swap.
            licenseNumberLabel.Text = Localization.UiStrings.GetString3() + ae.Licencja.NrLicencji;
            licenseeLabel.Text = Localization.UiStrings.GetString4() + ae.Licencja.Licencjobiorca;
            // Repaints synchronously so the new text is drawn before the message box that follows
            // a load.
            Refresh();
        }

        private void LicenseForm_Shown(object e, EventArgs f)
        {
            TopMost = true;
            Focus();
            if (closeAutomatically)
            {
                Refresh();
                // Polls for 3000 ms, pumping messages through Application.DoEvents so the window
                // paints and reacts during the wait; Close follows once the elapsed time reaches
                // 3000 ms.
                var g = DateTime.Now;
                while ((DateTime.Now - g).TotalMilliseconds < 3000) Application.DoEvents();
                Close();
            }
        }

        private void WebsiteLinkLabel_LinkClicked(object e, LinkLabelLinkClickedEventArgs f)
        {
            Process.Start(f.Link.LinkData.ToString());
        }

        private void LoadLicenseButton_Click(object e, EventArgs f)
        {
            var g = new LicenseFileLoader
            {
                owner = this,
                cancelled = false,
            };

            // Cleared so this topmost window does not cover the file dialog, and set again after
            // the thread ends.
            TopMost = false;
            var h = new Thread(g.SelectLicenseFile);

            // OpenFileDialog needs a single-threaded apartment, which a new thread lacks without
            // this call.
            h.SetApartmentState(ApartmentState.STA);
            h.Start();
            // Blocks the UI thread until the dialog closes and loading ends; Join also makes the
            // loader's writes to cancelled and ae.Licencja visible here.
            h.Join();
            TopMost = true;
            // Set on a cancelled dialog or a failed load; returning here skips the label refresh
            // and licenseChanged.
            if (g.cancelled) return;

            // If IsValidFor is false for all three Produkt values, the licence is replaced by a demo one. The
            // file already written to Licencja_lokalizacja is left as it is.
            if (!ae.Licencja.IsValidFor(Produkt.Szybkie_Poprawki) && !ae.Licencja.IsValidFor(Produkt.Edytor_AW22) && !ae.Licencja.IsValidFor(Produkt.Parametry_AW22))
            {
                MessageBox.Show(Localization.UiStrings.GetString5(), Localization.UiStrings.GetString6(), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                ae.Licencja = new Licensing.License();
            }
            RefreshLicenseInfo();
            // Invoked with no null check, so the constructor's Action must be non-null or this
            // throws NullReferenceException.
            licenseChanged();

            MessageBox.Show(Localization.UiStrings.GetString7() + ae.Licencja.Licencjobiorca, Localization.UiStrings.GetString8(), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        private void OpenLinkButton_Click(object e, EventArgs f)
        {
            Process.Start(Localization.UiStrings.GetString9());
        }

        private void CopyButton_Click(object e, EventArgs f)
        {
            try
            {
                // copy false leaves the data off the clipboard once the process exits; 100 retries
                // 1000 ms apart mean a held clipboard can block the UI for about 100 s before the
                // catch runs.
                Clipboard.SetDataObject(idTextBox.Text, false, 100, 1000);
            }
            catch
            {
                MessageBox.Show(Localization.UiStrings.GetString10(), Localization.UiStrings.GetString11(), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            MessageBox.Show(Localization.UiStrings.GetString12() + idTextBox.Text, Localization.UiStrings.GetString11(), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        protected override void Dispose(bool e)
        {
            if (e && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(e);
        }

        /// <summary>
        /// Carries the form and the cancelled flag to the dialog thread; the UI thread reads
        /// cancelled only after Join.
        /// </summary>
        private sealed class LicenseFileLoader
        {
            public LicenseForm owner;
            public bool cancelled;

            internal void SelectLicenseFile()
            {
                if (owner.licenseFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // The licence is replaced before the directory is created and the file is
                        // written. If either step fails, the new licence stays in memory while the error
                        // is shown and cancelled is set.
                        owner.ae.Licencja = new Licensing.License(owner.licenseFileDialog.FileName);
                        string i = Path.GetDirectoryName(owner.ae.Licencja_lokalizacja);
                        if (!Directory.Exists(i)) Directory.CreateDirectory(i);
                        owner.ae.Licencja.Save(owner.ae.Licencja_lokalizacja);
                    }
                    catch
                    {
                        MessageBox.Show(Localization.UiStrings.GetString50(), Localization.UiStrings.GetString6(), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        // Because the caller then returns early, the labels keep the previous
                        // number and licensee and licenseChanged does not run.
                        cancelled = true;
                    }
                }
                else cancelled = true;
            }
        }
    }
}

namespace LicenseActivation
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class LocalizedText
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedText() { }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Created on first access and reused; with no lock, two threads arriving together
                // may each build one, and the last assignment is kept.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match an embedded resource in this assembly, or lookups
                    // through this manager throw MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LicenseActivation.LocalizedText", typeof(LocalizedText).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}

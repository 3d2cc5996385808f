using MenadzerLicencji;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Localization;

namespace Licensing
{

    public partial class LicenseForm:Form
    {

        private bool closeAutomatically;
        private Action licenseChanged;
        private ILicenseHolder ab;
        private IContainer components;
        private System.Windows.Forms.Label noticeLabel;
        private System.Windows.Forms.Label footerLabel;
        private System.Windows.Forms.Label licenseNumberLabel;
        private System.Windows.Forms.LinkLabel websiteLinkLabel;
        private System.Windows.Forms.Label detailLabel;
        private System.Windows.Forms.Label licenseeLabel;
        private System.Windows.Forms.Label buildLabel;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label subtitleLabel;
        private System.Windows.Forms.Label serialCaptionLabel;
        private System.Windows.Forms.Button loadLicenseButton;
        private System.Windows.Forms.OpenFileDialog openLicenseDialog;
        private System.Windows.Forms.Button helpButton;
        private System.Windows.Forms.TextBox serialTextBox;
        private System.Windows.Forms.Button copyButton;

        /// <summary>
        /// The holder's licence is shown and replaced by a loaded one; licenseChanged runs after each
        /// load. With closeAutomatically the form closes itself 3 s after it is shown (splash).
        /// </summary>
        public LicenseForm(ILicenseHolder licenseHolder, bool closeAutomatically, Action licenseChanged)
        {
            ab = licenseHolder;
            this.closeAutomatically = closeAutomatically;
            this.licenseChanged = licenseChanged;
            InitializeComponent();
            serialTextBox.Text = ab.Licencja.ComputerIdNoBios;
            websiteLinkLabel.Links[0].LinkData = websiteLinkLabel.Text;
            RefreshLicenseInfo();
        }

        void RefreshLicenseInfo()
        {
            licenseNumberLabel.Text=String .Concat (Texts.GetLicenseNumberPrefix (),ab.Licencja.NrLicencji);
            licenseeLabel.Text=String .Concat (Texts.GetLicenseeCaption (),ab.Licencja.Licencjobiorca);
            base.Refresh();
        }

        void OnShown(object sender,EventArgs args)
        {
            base .TopMost=true;
            base.Focus();
            if(closeAutomatically )
            {
                base.Refresh();
                DateTime start=DateTime.Now;
                while((DateTime .Now-start).TotalMilliseconds <3000.0)
                {
                    System.Windows.Forms.Application.DoEvents ();
                }
                base.Close();
            }
        }

        void OnWebsiteLinkClicked(object sender,LinkLabelLinkClickedEventArgs args)
        {
            Process.Start(args.Link.LinkData.ToString());
        }

        void OnLoadLicenseClick(object sender,EventArgs args)
        {
            LicenseFileLoader loader=new LicenseFileLoader();
            loader.owner=this;
            loader.cancelled=false;
            base.TopMost=false;
            Thread thread=new Thread(loader.SelectLicenseFile);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            base.TopMost=true;
            if (loader.cancelled)
            {
                return;
            }
            if(!ab.Licencja.IsValidFor(new Produkt?(Produkt .TM),null,null)&&!ab.Licencja.IsValidFor(new Produkt?(Produkt .PRO),null,null)&&!ab.Licencja.IsValidFor(new Produkt?(Produkt .PME),null,null))
            {
                System.Windows.Forms.MessageBox.Show(Texts.GetInvalidLicenseMessage(),Texts.GetErrorCaption(),MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton .Button1);
                ab.Licencja=new License();
            }
            RefreshLicenseInfo();
            licenseChanged();
            System.Windows.Forms.MessageBox.Show(String .Concat (Texts.GetRegisteredToMessage(),ab.Licencja .Licencjobiorca),Texts.GetInfoCaption(),MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton .Button1);
        }

        void OnHelpClick(object sender,EventArgs args)
        {
            Process.Start(Texts.GetHelpUrl());
        }

        void OnCopyClick(object sender,EventArgs args)
        {
            try
            {
                System.Windows.Forms.Clipboard.SetDataObject(serialTextBox.Text,false,100,1000);
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing&&components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(LicenseForm));
            noticeLabel=new System.Windows.Forms.Label();
            footerLabel=new System.Windows.Forms.Label();
            licenseNumberLabel=new System.Windows.Forms.Label();
            websiteLinkLabel=new System.Windows.Forms.LinkLabel();
            detailLabel=new System.Windows.Forms.Label();
            licenseeLabel=new System.Windows.Forms.Label();
            buildLabel=new System.Windows.Forms.Label();
            logoPictureBox=new System.Windows.Forms.PictureBox();
            titleLabel=new System.Windows.Forms.Label();
            subtitleLabel=new System.Windows.Forms.Label();
            serialCaptionLabel=new System.Windows.Forms.Label();
            loadLicenseButton=new System.Windows.Forms.Button();
            openLicenseDialog=new System.Windows.Forms.OpenFileDialog();
            helpButton=new System.Windows.Forms.Button();
            serialTextBox=new System.Windows.Forms.TextBox();
            copyButton=new System.Windows.Forms.Button();
            ((ISupportInitialize)logoPictureBox).BeginInit();
            base.SuspendLayout();
            noticeLabel.AutoSize=true;
            noticeLabel.BackColor=Color.Transparent;
            noticeLabel.Font=new Font(Texts.GetFontName(),8f,FontStyle.Italic,GraphicsUnit.Point,238);
            noticeLabel.ForeColor=Color.DimGray;
            noticeLabel.Location=new System.Drawing.Point(17,164);
            noticeLabel.Name=Texts.GetNoticeName();
            noticeLabel.Size=new Size(359,13);
            noticeLabel.TabIndex=2;
            noticeLabel.Text=Texts.GetNoticeText();
            footerLabel.Anchor=AnchorStyles.Bottom|AnchorStyles.Right;
            footerLabel.BackColor=Color.Transparent;
            footerLabel.Font=new Font(Texts.GetFontName(),9f,FontStyle.Italic,GraphicsUnit.Point,238);
            footerLabel.ForeColor=Color.DimGray;
            footerLabel.Location=new System.Drawing.Point(248,331);
            footerLabel.Name=Texts.GetFooterName();
            footerLabel.Size=new Size(136,16);
            footerLabel.TabIndex=12;
            footerLabel.Text=Texts.GetFooterText();
            footerLabel.TextAlign=ContentAlignment.TopRight;
            licenseNumberLabel.Anchor=AnchorStyles.Top|AnchorStyles.Right;
            licenseNumberLabel.BackColor=Color.Transparent;
            licenseNumberLabel.Font=new Font(Texts.GetFontName(),9f,FontStyle.Italic,GraphicsUnit.Point,238);
            licenseNumberLabel.ForeColor=Color.DimGray;
            licenseNumberLabel.Location=new System.Drawing.Point(42,218);
            licenseNumberLabel.Name=Texts.GetLicenseNumberName();
            licenseNumberLabel.Size=new Size(345,18);
            licenseNumberLabel.TabIndex=5;
            licenseNumberLabel.Text=Texts.GetLicenseNumberText();
            licenseNumberLabel.TextAlign=ContentAlignment.TopRight;
            websiteLinkLabel.AutoSize=true;
            websiteLinkLabel.BackColor=Color.Transparent;
            websiteLinkLabel.Font=new Font(Texts.GetFontName(),8f,FontStyle.Italic,GraphicsUnit.Point,238);
            websiteLinkLabel.LinkColor=Color.Blue;
            websiteLinkLabel.Location=new System.Drawing.Point(17,197);
            websiteLinkLabel.Name=Texts.GetWebsiteLinkName();
            websiteLinkLabel.Size=new Size(90,13);
            websiteLinkLabel.TabIndex=4;
            websiteLinkLabel.TabStop=true;
            websiteLinkLabel.Text=Texts.GetWebsiteLinkText();
            websiteLinkLabel.LinkClicked+=new LinkLabelLinkClickedEventHandler(OnWebsiteLinkClicked);
            detailLabel.AutoSize=true;
            detailLabel.BackColor=Color.Transparent;
            detailLabel.Font=new Font(Texts.GetFontName(),8f,FontStyle.Italic,GraphicsUnit.Point,238);
            detailLabel.ForeColor=Color.DimGray;
            detailLabel.Location=new System.Drawing.Point(17,181);
            detailLabel.Name=Texts.GetDetailName();
            detailLabel.Size=new Size(352,13);
            detailLabel.TabIndex=3;
            detailLabel.Text=Texts.GetDetailText();
            licenseeLabel.Anchor=AnchorStyles.Top|AnchorStyles.Right;
            licenseeLabel.AutoEllipsis=true;
            licenseeLabel.BackColor=Color.Transparent;
            licenseeLabel.Font=new Font(Texts.GetFontName(),9f,FontStyle.Italic,GraphicsUnit.Point,238);
            licenseeLabel.ForeColor=Color.DimGray;
            licenseeLabel.Location=new System.Drawing.Point(45,243);
            licenseeLabel.Name=Texts.GetLicenseeName();
            licenseeLabel.Size=new Size(343,30);
            licenseeLabel.TabIndex=6;
            licenseeLabel.Text=Texts.GetLicenseeText();
            licenseeLabel.TextAlign=ContentAlignment.TopRight;
            buildLabel.Anchor=AnchorStyles.Bottom|AnchorStyles.Right;
            buildLabel.BackColor=Color.Transparent;
            buildLabel.Font=new Font(Texts.GetFontName(),9f,FontStyle.Italic,GraphicsUnit.Point,238);
            buildLabel.ForeColor=Color.DimGray;
            buildLabel.Location=new System.Drawing.Point(248,350);
            buildLabel.Name=Texts.GetBuildName();
            buildLabel.Size=new Size(136,20);
            buildLabel.TabIndex=13;
            buildLabel.Text=Texts.GetBuildText();
            buildLabel.TextAlign=ContentAlignment.TopRight;
            logoPictureBox.BackColor=Color.Transparent;
            logoPictureBox.BackgroundImage=((Image)(resources.GetObject(Texts.GetLogoResourceName())));
            logoPictureBox.BackgroundImageLayout=ImageLayout.Stretch;
            logoPictureBox.Location=new System.Drawing.Point(20,23);
            logoPictureBox.Name=Texts.GetLogoName();
            logoPictureBox.Size=new Size(122,122);
            logoPictureBox.TabIndex=10;
            logoPictureBox.TabStop=false;
            titleLabel.AutoSize=true;
            titleLabel.BackColor=Color.Transparent;
            titleLabel.Font=new Font(Texts.GetFontName(),48f,FontStyle.Bold,GraphicsUnit.Point,238);
            titleLabel.ForeColor=SystemColors.ControlDarkDark;
            titleLabel.Location=new System.Drawing.Point(154,23);
            titleLabel.Name=Texts.GetTitleName();
            titleLabel.Size=new Size(222,73);
            titleLabel.TabIndex=0;
            titleLabel.Text=Texts.GetTitleText();
            subtitleLabel.AutoSize=true;
            subtitleLabel.BackColor=Color.Transparent;
            subtitleLabel.Font=new Font(Texts.GetFontName(),21.75f,FontStyle.Bold,GraphicsUnit.Point,238);
            subtitleLabel.ForeColor=SystemColors.ControlDarkDark;
            subtitleLabel.Location=new System.Drawing.Point(198,96);
            subtitleLabel.Name=Texts.GetSubtitleName();
            subtitleLabel.Size=new Size(170,33);
            subtitleLabel.TabIndex=1;
            subtitleLabel.Text=Texts.GetSubtitleText();
            serialCaptionLabel.Anchor=AnchorStyles.Top|AnchorStyles.Right;
            serialCaptionLabel.AutoEllipsis=true;
            serialCaptionLabel.BackColor=Color.Transparent;
            serialCaptionLabel.Font=new Font(Texts.GetFontName(),9f,FontStyle.Italic,GraphicsUnit.Point,238);
            serialCaptionLabel.ForeColor=Color.DimGray;
            serialCaptionLabel.Location=new System.Drawing.Point(29,282);
            serialCaptionLabel.Name=Texts.GetSerialCaptionName();
            serialCaptionLabel.Size=new Size(88,22);
            serialCaptionLabel.TabIndex=7;
            serialCaptionLabel.Text=Texts.GetSerialCaptionText();
            serialCaptionLabel.TextAlign=ContentAlignment.TopRight;
            loadLicenseButton.Anchor=AnchorStyles.Bottom|AnchorStyles.Left;
            loadLicenseButton.Location=new System.Drawing.Point(12,346);
            loadLicenseButton.Name=Texts.GetLoadButtonName();
            loadLicenseButton.Size=new Size(130,23);
            loadLicenseButton.TabIndex=11;
            loadLicenseButton.Text=Texts.GetLoadButtonText();
            loadLicenseButton.UseVisualStyleBackColor=true;
            loadLicenseButton.Click+=new EventHandler(OnLoadLicenseClick);
            openLicenseDialog.DefaultExt=Texts.GetDefaultExtension();
            openLicenseDialog.FileName=Texts.GetDefaultFileName();
            openLicenseDialog.Filter=Texts.GetFileFilter();
            openLicenseDialog.RestoreDirectory=true;
            openLicenseDialog.Title=Texts.GetLoadButtonText();
            helpButton.Anchor=AnchorStyles.Bottom|AnchorStyles.Left;
            helpButton.Location=new System.Drawing.Point(12,317);
            helpButton.Name=Texts.GetHelpButtonName();
            helpButton.Size=new Size(130,23);
            helpButton.TabIndex=10;
            helpButton.Text=Texts.GetHelpButtonText();
            helpButton.UseVisualStyleBackColor=true;
            helpButton.Click+=new EventHandler(OnHelpClick);
            serialTextBox.Anchor=AnchorStyles.Top|AnchorStyles.Right;
            serialTextBox.BackColor=Color.White;
            serialTextBox.BorderStyle=BorderStyle.FixedSingle;
            serialTextBox.Font=new Font(Texts.GetFontName(),8.25f,FontStyle.Regular,GraphicsUnit.Point,238);
            serialTextBox.ForeColor=Color.DimGray;
            serialTextBox.Location=new System.Drawing.Point(123,282);
            serialTextBox.Name=Texts.GetSerialTextBoxName();
            serialTextBox.ReadOnly=true;
            serialTextBox.Size=new Size(206,20);
            serialTextBox.TabIndex=8;
            copyButton.Location=new System.Drawing.Point(335,281);
            copyButton.Name=Texts.GetCopyButtonName();
            copyButton.Size=new Size(51,22);
            copyButton.TabIndex=9;
            copyButton.Text=Texts.GetCopyButtonText();
            copyButton.UseVisualStyleBackColor=true;
            copyButton.Click+= new EventHandler (OnCopyClick);
            AutoScaleDimensions=new SizeF(6f,13f);
            AutoScaleMode=AutoScaleMode .Font;
            BackgroundImage=((Image)(resources.GetObject(Texts.GetBackgroundResourceName())));
            BackgroundImageLayout=ImageLayout .None;
            ClientSize=new Size(404,381);
            base.Controls.Add (copyButton);
            base.Controls.Add (serialTextBox);
            base.Controls.Add (helpButton);
            base.Controls.Add (loadLicenseButton);
            base.Controls.Add (serialCaptionLabel);
            base.Controls.Add (subtitleLabel);
            base.Controls.Add (titleLabel);
            base.Controls.Add (logoPictureBox);
            base.Controls.Add (buildLabel);
            base.Controls.Add (licenseeLabel);
            base.Controls.Add (detailLabel);
            base.Controls.Add (websiteLinkLabel);
            base.Controls.Add (licenseNumberLabel);
            base.Controls.Add (footerLabel);
            base.Controls.Add (noticeLabel);
            FormBorderStyle=FormBorderStyle .FixedToolWindow;
            base.Name=Texts.GetFormName();
            ShowInTaskbar=false;
            SizeGripStyle=SizeGripStyle .Hide;
            Text=Texts.GetFormTitle();
            TopMost=true;
            Shown +=new EventHandler (OnShown);
            ((ISupportInitialize)logoPictureBox).EndInit();
            base.ResumeLayout(false);
            PerformLayout();
        }

        private sealed class LicenseFileLoader
        {
            public LicenseFileLoader()
            {
            }

            internal void SelectLicenseFile()
            {
                if(owner.openLicenseDialog.ShowDialog ()==DialogResult .OK)
                {
                    try
                    {
                        owner.ab.Licencja=new License(owner.openLicenseDialog.FileName);
                        string directory=Path.GetDirectoryName(owner.ab.Licencja_lokalizacja);
                        if(!Directory .Exists(directory))
                        {
                            Directory.CreateDirectory(directory);
                        }
                        owner.ab.Licencja.Save(owner.ab.Licencja_lokalizacja);
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show(Texts.GetLoadFailedMessage(),Texts.GetErrorCaption(),MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton .Button1);
                        cancelled=true;
                    }
                }
                else
                {
                    cancelled=true;
                }
            }

            public LicenseForm owner;

            public bool cancelled;
        }

    }

}

namespace Licensing
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder","17.0.0.0")]
    [DebuggerNonUserCode()]
    [CompilerGenerated()]
    class AppResources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal AppResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan,null))
                {
                    global::System.Resources.ResourceManager manager=new global::System.Resources.ResourceManager("Licensing.AppResources",typeof(global::Licensing.AppResources).Assembly);
                    resourceMan=manager;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture=value;
            }
        }

    }

}

namespace Localization
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto,CharSet=System.Runtime.InteropServices.CharSet.Auto)]
    class Texts
    {
        internal static byte[] EncodedData;
        internal static string[] CachedStrings;
        static string Decode(int index,int offset,int length)
        {
            string text=System.Text.Encoding .UTF8 .GetString(Texts.EncodedData,offset,length);
            Texts.CachedStrings[index]=text;
            return text;
        }

        public static string GetWebsiteLinkText()
        {
            return Texts.CachedStrings[0]??Texts.Decode(0,0,15);
        }

        public static string GetFontName()
        {
            return Texts.CachedStrings[1]??Texts.Decode(1,15,20);
        }

        public static string GetSpareText()
        {
            return Texts.CachedStrings[2]??Texts.Decode(2,35,11);
        }

        public static string GetLicenseNumberPrefix()
        {
            return Texts.CachedStrings[3]??Texts.Decode(3,46,16);
        }

        public static string GetLicenseeCaption()
        {
            return Texts.CachedStrings[4]??Texts.Decode(4,62,14);
        }

        public static string GetInvalidLicenseMessage()
        {
            return Texts.CachedStrings[5]??Texts.Decode(5,76,79);
        }

        public static string GetErrorCaption()
        {
            return Texts.CachedStrings[6]??Texts.Decode(6,155,13);
        }

        public static string GetRegisteredToMessage()
        {
            return Texts.CachedStrings[7]??Texts.Decode(7,168,24);
        }

        public static string GetInfoCaption()
        {
            return Texts.CachedStrings[8]??Texts.Decode(8,192,8);
        }

        public static string GetHelpUrl()
        {
            return Texts.CachedStrings[9]??Texts.Decode(9,200,34);
        }

        public static string GetNoticeName()
        {
            return Texts.CachedStrings[10]??Texts.Decode(10,234,6);
        }

        public static string GetNoticeText()
        {
            return Texts.CachedStrings[11]??Texts.Decode(11,240,71);
        }

        public static string GetFooterName()
        {
            return Texts.CachedStrings[12]??Texts.Decode(12,311,12);
        }

        public static string GetFooterText()
        {
            return Texts.CachedStrings[13]??Texts.Decode(13,323,7);
        }

        public static string GetLicenseNumberName()
        {
            return Texts.CachedStrings[14]??Texts.Decode(14,330,15);
        }

        public static string GetLicenseNumberText()
        {
            return Texts.CachedStrings[15]??Texts.Decode(15,345,14);
        }

        public static string GetWebsiteLinkName()
        {
            return Texts.CachedStrings[16]??Texts.Decode(16,359,10);
        }

        public static string GetDetailName()
        {
            return Texts.CachedStrings[17]??Texts.Decode(17,369,6);
        }

        public static string GetDetailText()
        {
            return Texts.CachedStrings[18]??Texts.Decode(18,375,70);
        }

        public static string GetLicenseeName()
        {
            return Texts.CachedStrings[19]??Texts.Decode(19,445,19);
        }

        public static string GetLicenseeText()
        {
            return Texts.CachedStrings[20]??Texts.Decode(20,464,14);
        }

        public static string GetBuildName()
        {
            return Texts.CachedStrings[21]??Texts.Decode(21,478,11);
        }

        public static string GetBuildText()
        {
            return Texts.CachedStrings[22]??Texts.Decode(22,489,6);
        }

        public static string GetLogoResourceName()
        {
            return Texts.CachedStrings[23]??Texts.Decode(23,495,27);
        }

        public static string GetLogoName()
        {
            return Texts.CachedStrings[24]??Texts.Decode(24,522,11);
        }

        public static string GetTitleName()
        {
            return Texts.CachedStrings[25]??Texts.Decode(25,533,6);
        }

        public static string GetTitleText()
        {
            return Texts.CachedStrings[26]??Texts.Decode(26,539,4);
        }

        public static string GetSubtitleName()
        {
            return Texts.CachedStrings[27]??Texts.Decode(27,543,6);
        }

        public static string GetSubtitleText()
        {
            return Texts.CachedStrings[28]??Texts.Decode(28,549,10);
        }

        public static string GetSerialCaptionName()
        {
            return Texts.CachedStrings[29]??Texts.Decode(29,559,17);
        }

        public static string GetSerialCaptionText()
        {
            return Texts.CachedStrings[30]??Texts.Decode(30,576,14);
        }

        public static string GetLoadButtonName()
        {
            return Texts.CachedStrings[31]??Texts.Decode(31,590,25);
        }

        public static string GetLoadButtonText()
        {
            return Texts.CachedStrings[32]??Texts.Decode(32,615,21);
        }

        public static string GetDefaultExtension()
        {
            return Texts.CachedStrings[33]??Texts.Decode(33,636,3);
        }

        public static string GetDefaultFileName()
        {
            return Texts.CachedStrings[34]??Texts.Decode(34,639,11);
        }

        public static string GetFileFilter()
        {
            return Texts.CachedStrings[35]??Texts.Decode(35,650,19);
        }

        public static string GetHelpButtonName()
        {
            return Texts.CachedStrings[36]??Texts.Decode(36,669,16);
        }

        public static string GetHelpButtonText()
        {
            return Texts.CachedStrings[37]??Texts.Decode(37,685,19);
        }

        public static string GetSerialTextBoxName()
        {
            return Texts.CachedStrings[38]??Texts.Decode(38,704,19);
        }

        public static string GetCopyButtonName()
        {
            return Texts.CachedStrings[39]??Texts.Decode(39,723,12);
        }

        public static string GetCopyButtonText()
        {
            return Texts.CachedStrings[40]??Texts.Decode(40,735,6);
        }

        public static string GetBackgroundResourceName()
        {
            return Texts.CachedStrings[41]??Texts.Decode(41,741,21);
        }

        public static string GetFormName()
        {
            return Texts.CachedStrings[42]??Texts.Decode(42,762,14);
        }

        public static string GetFormTitle()
        {
            return Texts.CachedStrings[43]??Texts.Decode(43,776,11);
        }

        public static string GetLoadFailedMessage()
        {
            return Texts.CachedStrings[44]??Texts.Decode(44,787,28);
        }

        static Texts()
        {
            Texts.CachedStrings=new String[45];
            Texts.EncodedData=new byte[]{221,220,223,135,193,223,203,198,140,196,196,192,136,215,200,232,211,216,202,214,205,208,218,201,146,224,209,223,197,151,231,208,248,226,238,254,235,253,255,231,227,185,160,250,182,250,202,240,247,254,234,185,242,246,255,248,252,240,250,248,172,183,216,252,137,142,134,138,132,142,204,137,142,130,218,193,170,142,135,128,148,152,146,152,222,145,149,152,130,129,145,134,159,147,49,119,165,188,169,229,238,161,165,168,184,164,175,165,168,190,228,172,190,190,182,173,167,185,181,182,179,167,191,163,246,164,160,180,68,68,95,64,93,68,77,13,78,86,66,1,66,70,80,68,26,76,89,252,130,81,83,248,169,80,89,115,68,86,95,21,102,98,107,108,96,108,102,100,85,96,122,120,114,102,106,106,58,119,113,122,123,113,127,119,214,138,48,117,122,118,46,53,38,2,11,12,0,12,6,12,10,23,20,17,21,93,75,74,13,12,15,87,17,15,27,22,92,20,20,16,88,7,24,90,37,57,44,44,60,60,98,61,42,51,44,32,36,34,40,116,21,48,42,157,199,56,51,42,55,115,0,35,44,50,48,38,195,111,49,203,199,192,222,222,214,212,207,129,225,194,203,193,223,193,193,211,208,208,145,246,211,193,196,222,209,197,213,211,227,232,242,231,235,175,174,194,210,196,203,163,166,212,244,171,186,225,184,246,176,240,178,241,243,241,245,253,198,229,251,241,159,128,156,185,156,128,136,152,137,151,140,128,132,130,136,169,147,152,157,151,157,149,157,179,128,189,133,156,147,133,212,153,163,168,173,167,173,165,165,161,171,173,171,141,167,165,161,169,235,183,185,187,187,179,232,168,190,253,240,131,183,188,187,182,80,78,79,70,14,28,29,13,26,19,13,16,17,22,4,98,94,90,253,189,77,84,16,29,70,86,92,11,22,31,1,13,35,43,59,61,63,47,62,61,34,52,54,33,100,110,113,119,117,91,119,105,121,116,50,122,118,114,62,97,122,123,117,119,15,7,36,0,13,10,2,14,8,12,2,8,9,21,7,4,54,18,27,28,16,28,22,18,16,26,31,3,21,22,24,20,40,46,36,30,43,61,38,62,35,20,37,51,53,45,37,53,51,56,44,44,44,58,30,50,42,97,126,19,55,52,63,50,216,196,221,199,202,230,193,204,197,198,208,200,197,211,209,215,223,249,215,193,140,211,221,223,215,223,130,254,230,240,255,217,235,233,237,229,189,248,172,202,230,226,69,5,245,236,241,233,251,249,253,245,215,219,207,233,243,253,255,230,255,228,255,244,163,175,200,154,154,142,130,130,149,138,147,138,135,221,134,144,142,143,151,151,169,156,134,132,134,146,154,161,154,158,159,185,163,168,173,167,173,165,165,154,161,185,185,181,167,173,228,181,182,178,179,249,178,182,191,184,188,176,186,184,186,190,183,153,67,72,77,71,93,74,2,65,75,64,112,77,79,76,4,73,83,88,93,87,93,85,85,65,24,29,92,88,85,85,65,65,126,100,102,83,111,98,99,122,107,102,110,104,99,93,193,135,217,168,221,165,62,101,125,112,209,160,103,120,115,121,125,112,30,14,16,29,44,0,20,36,6,48,20,0,8,8,19,12,9,16,25,27,11,11,8,18,28,56,31,1,31,2,30,30,37,59,33,60,36,107,56,37,43,48,110,3,39,36,47,34,40,52,45,55,58,22,49,60,53,54,22,62,36,58,27,5,216,196,207,219,207,194,197,200,237,131,208,211,201,192,214,196,215,210,221,247,215,218,204,207,211,196,217,213,115,53,219,194,243,171,248,229,231,228,172,225,235,224,229,239,229,237,237};
            for (int i=0; i<Texts.EncodedData.Length; i++)
            {
                Texts.EncodedData[i]=(byte)(Texts.EncodedData[i]^i^170);
            }
        }

    }

}

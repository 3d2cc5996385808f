/*
 * A settings dialog for the data view. The user picks boundary points, reference points and an
 * orthophoto background file, then confirms. A validation menu runs two number checks over
 * project.Manager's features. Each handler asks for confirmation, then calls a Validate method,
 * which passes the offending features to Check. Check swaps that code's errors in the shared
 * Manager.Errors list and refreshes the validation window kept in project.FormWalidacja. The
 * handler then reports how many errors were found and shows that window when there are any.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using App.Resources;
using System.Drawing.Drawing2D;
using MenadzerLicencji;
using GMLLib2.EGiB;

namespace App.DataBrowser
	{
	/// <summary>
	/// Okno przeglądarki danych
	/// </summary>
	public partial class MainForm2 : ExControls.ExForm
		{
		/// <summary>
		/// Komunikująca status scieżka rozpoznawania
		/// </summary>
		public void SetStatus(string aa)
			{
			statusLabel.Text = aa;
			// Refresh repaints the strip at once, so the new text appears even if the UI thread
			// stays busy before it gets back to the message loop.
			statusStrip.Refresh();
			}
		private ChildForm childForm;
		private void editTemplatesButton_Click(object aa,EventArgs ab)
			{
			// A ChildForm is created only when there is none or the last one was closed and
			// disposed; otherwise the click does nothing, not even bring the open one to the
			// front.
			if (childForm==null || childForm.IsDisposed)
				{
				childForm= new ChildForm();
				childForm.Show();
				}

			}
		private void orthophotoCheckBox_CheckedChanged(object aa, EventArgs ab)
			{
			// Both controls follow the checkbox, so they start enabled because the designer sets
			// it checked.
			orthophotoComboBox.Enabled = orthophotoCheckBox.Checked;
			browseOrthophotoButton.Enabled = orthophotoCheckBox.Checked;
			}
		private void browseOrthophotoButton_Click(object aa, EventArgs ab)
			{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
				string ad = openFileDialog.FileName;
				// A path already in the list is not added again, but it is selected like a new one.
				if (orthophotoComboBox.Items.Contains(ad) == false)
					{
					orthophotoComboBox.Items.Add(ad);
					}
				orthophotoComboBox.SelectedItem = ad;
				}
			}
		private void parcelNumbersMenuItem_Click(object aa, EventArgs ab)
			{
			if (MessageBox.Show(StringTable.aSn()  + project.Manager.FileName + StringTable.aSO() , StringTable.aSo(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
				{
				// ord is the number of errors this run added; by now Check has already refreshed a
				// validation window that was open.
				int ord = ValidateParcelNumbers();
				MessageBox.Show(string.Format(StringTable.aSP() , project.Manager.FileName, ord), StringTable.aSo() , MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

				if (ord > 0)
					{
					// The window is kept on project, so both menu handlers and Check share one
					// instance; a closed one is replaced.
					if (project.FormWalidacja == null ||project.FormWalidacja.IsDisposed ) project.FormWalidacja = new ValidationForm(project, null);
					project.FormWalidacja.Show();
					}
				}

		}
		private void buildingNumbersMenuItem_Click(object aa, EventArgs ab)
			{
			if (MessageBox.Show(StringTable.aSp() +  project.Manager.FileName + StringTable.aSO() , StringTable.aSQ(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
				{
				int ord = ValidateBuildingNumbers();
				MessageBox.Show(string.Format(StringTable.aSq() , project.Manager.FileName, ord), StringTable.aSQ() , MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

				if (ord > 0)
					{
					if (project.FormWalidacja == null || project.FormWalidacja.IsDisposed) project.FormWalidacja = new ValidationForm(project, null);
					project.FormWalidacja.Show();
					}
				}

		}
		/// <summary>
		/// The window whose data the number checks go through and whose validation window lists
		/// what they find.
		/// </summary>
		private RenderOptions project;

		public MainForm2(RenderOptions project)
			{
			// project is set before InitializeComponent, and the handlers read it only after the
			// form is built.
			this.project = project;
			InitializeComponent();
			}

		/// <summary>
		/// The options stand as they are set and the dialog closes.
		/// </summary>
		private void nextButton_Click(object aa, EventArgs ab)
			{
			// Setting DialogResult closes a form shown with ShowDialog, and Close also covers a
			// form shown modelessly.
			DialogResult = DialogResult.OK;
			Close();
			}

		/// <summary>
		/// The codes of the validation errors the number checks give.
		/// </summary>
		internal const int ParcelNumberError = 1081, BuildingNumberError = 1082;

		/// <summary>
		/// A parcel's number, the last part of its identifier, is a whole number, or two joined
		/// by a slash, with no leading zero ("12", "12/3"). The parcels that break it become
		/// validation errors of the data; returns how many.
		/// </summary>
		internal int ValidateParcelNumbers() => Check(ParcelNumberError, project.Manager.FeatureCollection.Values.OfType<EGB_DzialkaEwidencyjna>()
			.Where(p => !System.Text.RegularExpressions.Regex.IsMatch(p.NrDzialki ?? string.Empty, @"^[1-9][0-9]*(/[1-9][0-9]*)?$"))
			.Select(p => ((GMLLib2.GML.FeatureMember)p, nameof(p.IdDzialki), p.IdDzialki)));

		/// <summary>
		/// A building's number, the last part of its identifier, is a whole number with no leading
		/// zero. The buildings that break it become validation errors of the data; returns how
		/// many.
		/// </summary>
		internal int ValidateBuildingNumbers() => Check(BuildingNumberError, project.Manager.FeatureCollection.Values.OfType<EGB_Budynek>()
			.Where(b => !System.Text.RegularExpressions.Regex.IsMatch(b.IdBudynku?.Split('.').Last() ?? string.Empty, @"^[1-9][0-9]*$"))
			.Select(b => ((GMLLib2.GML.FeatureMember)b, nameof(b.IdBudynku), b.IdBudynku)));

		/// <summary>
		/// The objects that break a check become the data's validation errors of its code, in
		/// place of those an earlier run left, and an open validation window lists them; returns
		/// how many.
		/// </summary>
		private int Check(int code, IEnumerable<(GMLLib2.GML.FeatureMember feature, string attribute, string value)> breaches)
			{
			List<App.Geometry.ValidationError> errors = project.Manager.Errors;
			// Dropping this code's old errors stops a rerun from duplicating them; errors with
			// other codes stay.
			errors.RemoveAll(e => e.KodBledu == code);
			// The count is taken after the removal, so the difference is exactly what this run
			// added. Example: 10 errors, 3 with code 1081 leaves 7; 2 breaches give 9; returns 2.
			int count = errors.Count;
			// The breaches query is lazy, so the regex tests run here, as the list is extended.
			errors.AddRange(breaches.Select(b => new App.Geometry.ValidationError(code, b.feature, b.attribute, b.value)));
			// With no window, ?. yields null and null == false is false, so ShowErrors runs only
			// on a window that exists and is not disposed.
			if (project.FormWalidacja?.IsDisposed == false)
				project.FormWalidacja.ShowErrors();
			return errors.Count - count;
			}
		protected override void Dispose(bool aa)
			{
			// aa is true on an explicit Dispose; components holds the toolTip, which is freed
			// here.
			if (aa && components != null)
				{
				components.Dispose();
				}
			base.Dispose(aa);
			}

		#region Windows Form Designer generated code

		private void InitializeComponent()
			{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.browseOrthophotoButton = new System.Windows.Forms.Button();
			this.positionLabel = new System.Windows.Forms.Label();
			this.orthophotoComboBox = new System.Windows.Forms.ComboBox();
			this.editTemplatesButton = new System.Windows.Forms.Button();
			this.orthophotoCheckBox = new System.Windows.Forms.CheckBox();
			this.referencePointsCheckBox = new System.Windows.Forms.CheckBox();
			this.boundaryPointsCheckBox = new System.Windows.Forms.CheckBox();
			this.nextButton = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.validationDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.parcelNumbersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.buildingNumbersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 150);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(575, 22);
			this.statusStrip.TabIndex = 15;
			// 
			// statusLabel
			// 
			this.statusLabel.BackColor = System.Drawing.Color.Transparent;
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(0, 17);
			// 
			// browseOrthophotoButton
			// 
			this.browseOrthophotoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.browseOrthophotoButton.BackgroundImage = ImageResources.open;
			this.browseOrthophotoButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.browseOrthophotoButton.FlatAppearance.BorderSize = 0;
			this.browseOrthophotoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.browseOrthophotoButton.Location = new System.Drawing.Point(541, 71);
			this.browseOrthophotoButton.Name = "browseOrthophotoButton";
			this.browseOrthophotoButton.Size = new System.Drawing.Size(24, 24);
			this.browseOrthophotoButton.TabIndex = 9;
			this.toolTip.SetToolTip(this.browseOrthophotoButton, "Wybierz obraz ortofotomapy z folderu na dysku");
			this.browseOrthophotoButton.UseVisualStyleBackColor = true;
			this.browseOrthophotoButton.Click += new System.EventHandler(this.browseOrthophotoButton_Click);
			// 
			// positionLabel
			// 
			this.positionLabel.AutoSize = true;
			this.positionLabel.Location = new System.Drawing.Point(295, 79);
			this.positionLabel.Name = "positionLabel";
			this.positionLabel.Size = new System.Drawing.Size(48, 13);
			this.positionLabel.TabIndex = 8;
			this.positionLabel.Text = "Pozycja:";
			this.toolTip.SetToolTip(this.positionLabel, "Za pomocą tych klawiszy można precyzyjnie przesuwać obraz ortofotomapy.");
			// 
			// orthophotoComboBox
			// 
			this.orthophotoComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.orthophotoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.orthophotoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.orthophotoComboBox.FormattingEnabled = true;
			this.orthophotoComboBox.Location = new System.Drawing.Point(347, 74);
			this.orthophotoComboBox.Name = "orthophotoComboBox";
			this.orthophotoComboBox.Size = new System.Drawing.Size(188, 21);
			this.orthophotoComboBox.TabIndex = 7;
			this.toolTip.SetToolTip(this.orthophotoComboBox, "Za pomocą tych klawiszy można precyzyjnie przesuwać obraz ortofotomapy.");
			// 
			// editTemplatesButton
			// 
			this.editTemplatesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.editTemplatesButton.BackgroundImage = ImageResources.editqmtemplate;
			this.editTemplatesButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.editTemplatesButton.FlatAppearance.BorderSize = 0;
			this.editTemplatesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.editTemplatesButton.Location = new System.Drawing.Point(542, 41);
			this.editTemplatesButton.Name = "editTemplatesButton";
			this.editTemplatesButton.Size = new System.Drawing.Size(24, 24);
			this.editTemplatesButton.TabIndex = 6;
			this.toolTip.SetToolTip(this.editTemplatesButton, "Edytuj szablony notatek");
			this.editTemplatesButton.UseVisualStyleBackColor = true;
			this.editTemplatesButton.Click += new System.EventHandler(this.editTemplatesButton_Click);
			// 
			// orthophotoCheckBox
			// 
			this.orthophotoCheckBox.AutoSize = true;
			this.orthophotoCheckBox.Checked = true;
			this.orthophotoCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.orthophotoCheckBox.Location = new System.Drawing.Point(12, 78);
			this.orthophotoCheckBox.Name = "orthophotoCheckBox";
			this.orthophotoCheckBox.Size = new System.Drawing.Size(242, 17);
			this.orthophotoCheckBox.TabIndex = 5;
			this.orthophotoCheckBox.Text = "Ortofotomapa jako podkład geodezyjny";
			this.toolTip.SetToolTip(this.orthophotoCheckBox, "Ortofotomapa wyświetla się od Okna klawiatura komórek.");
			this.orthophotoCheckBox.UseVisualStyleBackColor = true;
			this.orthophotoCheckBox.CheckedChanged += new System.EventHandler(this.orthophotoCheckBox_CheckedChanged);
			// 
			// referencePointsCheckBox
			// 
			this.referencePointsCheckBox.AutoSize = true;
			this.referencePointsCheckBox.Checked = true;
			this.referencePointsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.referencePointsCheckBox.Location = new System.Drawing.Point(12, 55);
			this.referencePointsCheckBox.Name = "referencePointsCheckBox";
			this.referencePointsCheckBox.Size = new System.Drawing.Size(274, 17);
			this.referencePointsCheckBox.TabIndex = 4;
			this.referencePointsCheckBox.Text = "Punkty kontrolne graniczne (refPoints gml) ezPD";
			this.toolTip.SetToolTip(this.referencePointsCheckBox, "Wyświetlaj punkty kontrolne (referencyjne).");
			this.referencePointsCheckBox.UseVisualStyleBackColor = true;
			// 
			// boundaryPointsCheckBox
			// 
			this.boundaryPointsCheckBox.AutoSize = true;
			this.boundaryPointsCheckBox.Checked = true;
			this.boundaryPointsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.boundaryPointsCheckBox.Location = new System.Drawing.Point(12, 32);
			this.boundaryPointsCheckBox.Name = "boundaryPointsCheckBox";
			this.boundaryPointsCheckBox.Size = new System.Drawing.Size(220, 17);
			this.boundaryPointsCheckBox.TabIndex = 3;
			this.boundaryPointsCheckBox.Text = "Punkty graniczne (OT_PunktGraniczny)";
			this.toolTip.SetToolTip(this.boundaryPointsCheckBox, "Od Okno klawiatura komórek wyświetlaj punkty graniczne z pliku EGB ");
			this.boundaryPointsCheckBox.UseVisualStyleBackColor = true;
			// 
			// nextButton
			// 
			this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.nextButton.Location = new System.Drawing.Point(494, 113);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(69, 25);
			this.nextButton.TabIndex = 14;
			this.nextButton.Text = "Dalej";
			this.nextButton.UseVisualStyleBackColor = true;
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 10000;
			this.toolTip.InitialDelay = 410;
			this.toolTip.ReshowDelay = 82;
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "World";
			this.openFileDialog.Filter = "Pliki rozszerzenie graficzne (*.png)|*.png|Pliki rozszerzenie graficzne (*.jpg)|*.j" +
    "pg|(*.bmp)|*.bmp|(*.tif)|*.tif|(*.gif)|*.gif|(*.tiff)|*.tiff|Wszystkie pliki (*.*" +
    ")|*.*";
			// 
			// toolStrip
			// 
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.validationDropDownButton});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(575, 25);
			this.toolStrip.TabIndex = 17;
			this.toolStrip.Text = "toolStrip1";
			// 
			// validationDropDownButton
			// 
			this.validationDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parcelNumbersMenuItem,
            this.buildingNumbersMenuItem});
			this.validationDropDownButton.Image = ImageResources.validate;
			this.validationDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.validationDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.validationDropDownButton.Name = "validationDropDownButton";
			this.validationDropDownButton.Size = new System.Drawing.Size(153, 22);
			this.validationDropDownButton.Text = "Walidacja Danych";
			this.validationDropDownButton.ToolTipText = "Weryfikuje zbiór danych przekształca p-s.serwituty i Zobow.ekspl.surowc.";
			// 
			// parcelNumbersMenuItem
			// 
			this.parcelNumbersMenuItem.Image = ImageResources.validate;
			this.parcelNumbersMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.parcelNumbersMenuItem.Name = "parcelNumbersMenuItem";
			this.parcelNumbersMenuItem.Size = new System.Drawing.Size(224, 22);
			this.parcelNumbersMenuItem.Text = "Numerów działek";
			this.parcelNumbersMenuItem.ToolTipText = "Weryfikuje kompletność i spójność danych KW dróg KWR- nast.manag \"NrDz\")";
			this.parcelNumbersMenuItem.Click += new System.EventHandler(this.parcelNumbersMenuItem_Click);
			// 
			// buildingNumbersMenuItem
			// 
			this.buildingNumbersMenuItem.Image = ImageResources.validate;
			this.buildingNumbersMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buildingNumbersMenuItem.Name = "buildingNumbersMenuItem";
			this.buildingNumbersMenuItem.Size = new System.Drawing.Size(224, 22);
			this.buildingNumbersMenuItem.Text = "Numerów budynków";
			this.buildingNumbersMenuItem.ToolTipText = "Weryfikuje kompletność i spójność danych budynków i lokali (np. MNrb)";
			this.buildingNumbersMenuItem.Click += new System.EventHandler(this.buildingNumbersMenuItem_Click);
			// 
			// MainForm2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(575, 172);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.browseOrthophotoButton);
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.positionLabel);
			this.Controls.Add(this.orthophotoComboBox);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.editTemplatesButton);
			this.Controls.Add(this.orthophotoCheckBox);
			this.Controls.Add(this.boundaryPointsCheckBox);
			this.Controls.Add(this.referencePointsCheckBox);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(577, 186);
			this.Name = "MainForm2";
			this.Text = "GML Rejestr Gruntów";
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

			}

		#endregion
		/// <summary>
		/// Created in InitializeComponent to own the toolTip, so Dispose can release it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.CheckBox orthophotoCheckBox;
		private System.Windows.Forms.CheckBox referencePointsCheckBox;
		private System.Windows.Forms.CheckBox boundaryPointsCheckBox;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button editTemplatesButton;
		private System.Windows.Forms.Label positionLabel;
		private System.Windows.Forms.ComboBox orthophotoComboBox;
		private System.Windows.Forms.Button browseOrthophotoButton;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ToolStripDropDownButton validationDropDownButton;
		private System.Windows.Forms.ToolStripMenuItem parcelNumbersMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripMenuItem buildingNumbersMenuItem;
		}
	}

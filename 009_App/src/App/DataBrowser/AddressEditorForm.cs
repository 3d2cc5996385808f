/*
 * A window for choosing a subject of the loaded file and viewing, adding, unlinking and editing
 * its one or two addresses. The constructor builds the controls, and then LoadData fills the
 * subject list. Selecting a subject runs ShowSelectedSubject, which gets the address pair from
 * GetAddresses and fills each group box through ShowAddress. The add and remove buttons go through
 * NewAddress and SetAddress, which relink the subject and refresh the view. Save runs
 * SaveAddresses, which finds the same addresses again and copies the text boxes into them. Each of
 * these steps reads the subject from the combo box selection rather than from a field.
 */
namespace App.DataBrowser {
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Drawing;
  using System;
  using App.Resources;
  using System.Linq;

  public partial class AddressEditorForm : ExControls.ExForm {
     /// <summary>
     /// Mirrors the lock button's checked state; it is set only in OnLockCheckedChanged.
     /// </summary>
     private bool isLocked;
     /// <summary>
     /// Owns the tooltip, so Dispose releases it together with the form.
     /// </summary>
     private IContainer components=null;
         private ExControls.ExToolStrip toolStrip;
    private System.Windows.Forms.ToolStripButton lockButton;
    private System.Windows.Forms.ToolStripButton pinButton;
    private System.Windows.Forms.ToolStripComboBox subjectComboBox;
    private System.Windows.Forms.GroupBox firstAddressGroupBox;
    private System.Windows.Forms.GroupBox secondAddressGroupBox;
    private System.Windows.Forms.TextBox firstTagTextBox;
    private System.Windows.Forms.Label firstTagLabel;
    private System.Windows.Forms.TextBox secondTagTextBox;
    private System.Windows.Forms.Label secondTagLabel;
    private System.Windows.Forms.TextBox countryTextBox;
    private System.Windows.Forms.Label countryLabel;
    private System.Windows.Forms.TextBox postalCodeTextBox;
    private System.Windows.Forms.Label postalCodeLabel;
    private System.Windows.Forms.TextBox cityTextBox;
    private System.Windows.Forms.Label cityLabel;
    private System.Windows.Forms.TextBox unitNumberTextBox;
    private System.Windows.Forms.Label unitNumberLabel;
    private System.Windows.Forms.TextBox houseNumberTextBox;
    private System.Windows.Forms.Label houseNumberLabel;
    private System.Windows.Forms.TextBox streetTextBox;
    private System.Windows.Forms.Label streetLabel;
    private System.Windows.Forms.TextBox unitNumber2TextBox;
    private System.Windows.Forms.Label unitNumber2Label;
    private System.Windows.Forms.TextBox houseNumber2TextBox;
    private System.Windows.Forms.Label houseNumber2Label;
    private System.Windows.Forms.TextBox street2TextBox;
    private System.Windows.Forms.Label street2Label;
    private System.Windows.Forms.TextBox postalCode2TextBox;
    private System.Windows.Forms.Label postalCode2Label;
    private System.Windows.Forms.TextBox city2TextBox;
    private System.Windows.Forms.Label city2Label;
    private System.Windows.Forms.TextBox country2TextBox;
    private System.Windows.Forms.Label country2Label;
         private System.Windows.Forms.Button saveButton;
    private System.Windows.Forms.Button removeFirstAddressButton;
    private System.Windows.Forms.Button addFirstAddressButton;
    private System.Windows.Forms.Button removeSecondAddressButton;
    private System.Windows.Forms.Button addSecondAddressButton;
    private System.Windows.Forms.ToolTip toolTip;

    /// <summary>
    /// Constructor
    /// </summary>
    public AddressEditorForm(RenderOptions renderOptions)  {
      // The controls must exist before LoadData fills subjectComboBox, and options must be set
      // before LoadData reads options.Manager.
      InitializeComponent();
      options = renderOptions;
      LoadData();
    }
    
    private void SaveAddresses() {
      // Holds the selected row, not an index. It is null when nothing is selected, and the
      // null-conditional chain then leaves both addresses null, so only the message box appears.
      var selectedIndex=(DeterminationBase)subjectComboBox.SelectedItem;
      // For subjects that are not persons, this takes the first address the subject refers to,
      // which is the same choice GetAddresses makes.
      var pod=((GMLLib2.EGiB.EGB_ObiektReferencyjny)selectedIndex?.FeatureMember)
        ?.OutgoingReferences.OfType<GMLLib2.EGiB.EGB_AdresPodmiotu>().FirstOrDefault();
      var nowyAdres1=pod;
      GMLLib2.EGiB.EGB_AdresPodmiotu nowyAdres2=null;
      // For a person, the registered and permanent addresses replace the referenced one, so the
      // two boxes write to the same objects ShowSelectedSubject displayed.
      if((selectedIndex?.FeatureMember as GMLLib2.EGiB.EGB_OsobaFizyczna)!=null) {
        nowyAdres1=(selectedIndex.FeatureMember as GMLLib2.EGiB.EGB_OsobaFizyczna)?.AdresZameldowania?.TargetObject;
        nowyAdres2=(selectedIndex.FeatureMember as GMLLib2.EGiB.EGB_OsobaFizyczna)?.AdresStalegoPobytu?.TargetObject;
      }
      // A null address had its group box disabled, so its text fields are not copied anywhere.
      if(nowyAdres1!=null) {
        nowyAdres1.Kraj=countryTextBox.Text;
        nowyAdres1.Miejscowosc=cityTextBox.Text;
        nowyAdres1.KodPocztowy=postalCodeTextBox.Text;
        nowyAdres1.Ulica=streetTextBox.Text;
        nowyAdres1.NumerPorzadkowy=houseNumberTextBox.Text;
        nowyAdres1.NumerLokalu=unitNumberTextBox.Text;
      }
      if(nowyAdres2!=null) {
        nowyAdres2.Kraj=country2TextBox.Text;
        nowyAdres2.Miejscowosc=city2TextBox.Text;
        nowyAdres2.KodPocztowy=postalCode2TextBox.Text;
        nowyAdres2.Ulica=street2TextBox.Text;
        nowyAdres2.NumerPorzadkowy=houseNumber2TextBox.Text;
        nowyAdres2.NumerLokalu=unitNumber2TextBox.Text;
      }

      // The confirmation appears after the writes, whether or not either address was present.
      MessageBox.Show(StringTable.StringValue5227(),StringTable.StringValue5228(),MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
    }

    /// <summary>
    /// The window whose loaded file the subjects come from.
    /// </summary>
    private RenderOptions options;

    /// <summary>
    /// Lists every subject of the loaded file, as its row shows it, and shows the first one.
    /// </summary>
    private void LoadData() {
      subjectComboBox.Items.Clear();
      // Keeps only EGB_Podmiot features, turns each into its row, drops null rows and sorts them
      // by the text the combo box shows. For example, rows "B" and "A" are listed as "A", "B".
      var subjects=options.Manager.FeatureCollection.Values.OfType<GMLLib2.EGiB.EGB_Podmiot>().Select(RenderOptions.SubjectRow).Where(r => r!=null).OrderBy(r => r.ToString()).ToArray();
      subjectComboBox.Items.AddRange(subjects);
      if(subjects.Length>0) {
        // Setting SelectedIndex raises SelectedIndexChanged, which is wired to OnSubjectSelected,
        // and that handler fills the boxes.
        subjectComboBox.SelectedIndex=0;
      } else {
        // With no subjects no event fires, so the boxes are cleared and disabled and the buttons
        // hidden directly.
        ShowSelectedSubject();
      }
    }

    /// <summary>
    /// The subject's two addresses as SaveAddresses writes them: a person's registered and
    /// permanent address, for any other subject the first address it refers to and no second.
    /// </summary>
    private static (GMLLib2.EGiB.EGB_AdresPodmiotu first, GMLLib2.EGiB.EGB_AdresPodmiotu second) GetAddresses(GMLLib2.GML.FeatureMember subject) {
      // A missing reference yields null for that slot. A subject that is neither a person nor an
      // EGB_ObiektReferencyjny, or no subject at all, yields (null, null).
      if(subject is GMLLib2.EGiB.EGB_OsobaFizyczna person) {
        return (person.AdresZameldowania?.TargetObject, person.AdresStalegoPobytu?.TargetObject);
      }
      return ((subject as GMLLib2.EGiB.EGB_ObiektReferencyjny)?.OutgoingReferences.OfType<GMLLib2.EGiB.EGB_AdresPodmiotu>().FirstOrDefault(), null);
    }

    /// <summary>
    /// Fills both address boxes from the selected subject. A box without an address is disabled
    /// and offers adding one where the subject can have it: a person both, an institution and a
    /// group subject the first (its seat).
    /// </summary>
    private void ShowSelectedSubject() {
      var subject=((DeterminationBase)subjectComboBox.SelectedItem)?.FeatureMember;
      var (first, second)=GetAddresses(subject);
      ShowAddress(first,firstAddressGroupBox,countryTextBox,cityTextBox,postalCodeTextBox,streetTextBox,houseNumberTextBox,unitNumberTextBox,firstTagTextBox);
      ShowAddress(second,secondAddressGroupBox,country2TextBox,city2TextBox,postalCode2TextBox,street2TextBox,houseNumber2TextBox,unitNumber2TextBox,secondTagTextBox);
      // For example, an institution without an address gets first null and hasSeat true, so only
      // the add-first button shows.
      bool hasSeat=subject is GMLLib2.EGiB.EGB_Instytucja || subject is GMLLib2.EGiB.EGB_PodmiotGrupowy;
      addFirstAddressButton.Visible=first==null && (subject is GMLLib2.EGiB.EGB_OsobaFizyczna || hasSeat);
      removeFirstAddressButton.Visible=first!=null;
      addSecondAddressButton.Visible=second==null && subject is GMLLib2.EGiB.EGB_OsobaFizyczna;
      removeSecondAddressButton.Visible=second!=null;
    }

    /// <summary>
    /// The tag box lists the subjects that refer to the address, one per line.
    /// </summary>
    private static void ShowAddress(GMLLib2.EGiB.EGB_AdresPodmiotu address,GroupBox box,TextBox country,TextBox city,TextBox postalCode,TextBox street,TextBox houseNumber,TextBox unitNumber,TextBox tag) {
      // Disabling the group box also disables every text box and the remove button inside it.
      box.Enabled=address!=null;
      country.Text=address?.Kraj;
      city.Text=address?.Miejscowosc;
      postalCode.Text=address?.KodPocztowy;
      street.Text=address?.Ulica;
      houseNumber.Text=address?.NumerPorzadkowy;
      unitNumber.Text=address?.NumerLokalu;
      // Each incoming reference becomes one line through DeterminationBase.Describe. The tag box
      // is cleared when there is no address.
      tag.Text=address==null ? null : string.Join(Environment.NewLine,address.IncomingReferences.Select(DeterminationBase.Describe));
    }

    private void OnSaveClick(object sender,System.EventArgs e) {
      SaveAddresses();
    }

    private void OnAddFirstAddressClick(object sender,System.EventArgs e) {
      SetAddress(true,NewAddress());
    }

    private void OnAddSecondAddressClick(object sender,System.EventArgs e) {
      SetAddress(false,NewAddress());
    }

    private void OnRemoveFirstAddressClick(object sender,System.EventArgs e) {
      SetAddress(true,null);
    }

    private void OnRemoveSecondAddressClick(object sender,System.EventArgs e) {
      SetAddress(false,null);
    }

    /// <summary>
    /// A new empty address in the loaded file, in the namespace of the selected subject.
    /// </summary>
    private GMLLib2.EGiB.EGB_AdresPodmiotu NewAddress() {
      // The subject is null if nothing is selected or it is not an IGmlElement, and the namespace
      // is then null too.
      var subject=((DeterminationBase)subjectComboBox.SelectedItem)?.FeatureMember as App.Geometry.IGmlElement;
      // A fresh GUID string keeps the identifier distinct from existing ones within the namespace.
      var address=new GMLLib2.EGiB.EGB_AdresPodmiotu(new GMLLib2.EGiB.EGB_IdentyfikatorIIP(Guid.NewGuid().ToString(),subject?.IdIIP?.PrzestrzenNazw),DateTime.Now,DateTime.Now);
      // The address joins the feature collection before it is linked, so it is part of the loaded
      // file even while unreferenced.
      options.Manager.FeatureCollection.AddFeature(address);
      return address;
    }

    /// <summary>
    /// Links the selected subject's first or second address to the given one, or unlinks it
    /// when null; the address itself stays in the file.
    /// </summary>
    private void SetAddress(bool first,GMLLib2.EGiB.EGB_AdresPodmiotu address) {
      // If nothing is selected or the subject is another type, nothing is linked, but the view is
      // still refreshed.
      switch(((DeterminationBase)subjectComboBox.SelectedItem)?.FeatureMember) {
        // The guarded case must come before the unguarded person case, which takes every remaining
        // person call, including first being false, as the permanent address.
        case GMLLib2.EGiB.EGB_OsobaFizyczna person when first:
          person.AdresZameldowania=address==null ? null : new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_OsobaFizyczna,GMLLib2.EGiB.EGB_AdresPodmiotu>(person,address,null,null,true);
          break;
        case GMLLib2.EGiB.EGB_OsobaFizyczna person:
          person.AdresStalegoPobytu=address==null ? null : new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_OsobaFizyczna,GMLLib2.EGiB.EGB_AdresPodmiotu>(person,address,null,null,true);
          break;
        // Institutions and group subjects ignore first and always set their seat. Only the
        // first-address buttons are ever shown for them.
        case GMLLib2.EGiB.EGB_Instytucja institution:
          institution.AdresSiedziby=address==null ? null : new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_Instytucja,GMLLib2.EGiB.EGB_AdresPodmiotu>(institution,address,null,null,true);
          break;
        case GMLLib2.EGiB.EGB_PodmiotGrupowy group:
          group.AdresSiedziby=address==null ? null : new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_PodmiotGrupowy,GMLLib2.EGiB.EGB_AdresPodmiotu>(group,address,null,null,true);
          break;
      }
      // Refreshing enables or disables the group box and swaps the add and remove buttons to match
      // the new link.
      ShowSelectedSubject();
    }

    private void OnSubjectSelected(object sender,System.EventArgs e) {
      ShowSelectedSubject();
    }

    private void OnLockCheckedChanged(object sender,System.EventArgs e) {
      isLocked=lockButton.Checked;
      lockButton.Image=lockButton.Checked ? ImageResources.lockclosed : ImageResources.lockopen;
    }

    private void OnPinCheckedChanged(object sender,System.EventArgs e) {
      // TopMost keeps the window above other windows while the pin button is checked.
      TopMost=pinButton.Checked;
      pinButton.Image=pinButton.Checked ? ImageResources.pinned : ImageResources.unpinned;
    }

    protected override void Dispose(bool disposing) {
      if(disposing && components!=null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

      /// <summary>
      /// Group boxes start disabled and the add and remove buttons hidden until ShowSelectedSubject
      /// sets them. The add buttons sit on the form, not inside the group boxes, because a disabled
      /// GroupBox disables its children and the add buttons show exactly while their box is
      /// disabled.
      /// </summary>
      private void InitializeComponent() {
          components=new Container();
          ComponentResourceManager resources=new ComponentResourceManager(typeof(AddressEditorForm));
          toolStrip=new ExControls.ExToolStrip();
          pinButton=new ToolStripButton();
          lockButton=new ToolStripButton();
          subjectComboBox=new ToolStripComboBox();
          firstAddressGroupBox=new GroupBox();
          removeFirstAddressButton=new System.Windows.Forms.Button();
          unitNumberTextBox=new TextBox();
          unitNumberLabel=new Label();
          houseNumberTextBox=new TextBox();
          houseNumberLabel=new Label();
          streetTextBox=new TextBox();
          streetLabel=new Label();
          postalCodeTextBox=new TextBox();
          postalCodeLabel=new Label();
          cityTextBox=new TextBox();
          cityLabel=new Label();
          countryTextBox=new TextBox();
          countryLabel=new Label();
          firstTagTextBox=new TextBox();
          firstTagLabel=new Label();
          secondAddressGroupBox=new GroupBox();
          removeSecondAddressButton=new System.Windows.Forms.Button();
          unitNumber2TextBox=new TextBox();
          unitNumber2Label=new Label();
          houseNumber2TextBox=new TextBox();
          houseNumber2Label=new Label();
          street2TextBox=new TextBox();
          street2Label=new Label();
          postalCode2TextBox=new TextBox();
          postalCode2Label=new Label();
          city2TextBox=new TextBox();
          city2Label=new Label();
          country2TextBox=new TextBox();
          country2Label=new Label();
          secondTagTextBox=new TextBox();
          secondTagLabel=new Label();
          addSecondAddressButton=new System.Windows.Forms.Button();
          saveButton=new System.Windows.Forms.Button();
          addFirstAddressButton=new System.Windows.Forms.Button();
          toolTip=new ToolTip(components);
          toolStrip.SuspendLayout();
          firstAddressGroupBox.SuspendLayout();
          secondAddressGroupBox.SuspendLayout();
          this.SuspendLayout();
          // 
          // toolStrip
          // 
          toolStrip.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
          toolStrip.AutoSize=false;
          toolStrip.Dock=System.Windows.Forms.DockStyle.None;
          toolStrip.GripStyle=ToolStripGripStyle.Hidden;
          toolStrip.ImageScalingSize=new Size(20,20);
          toolStrip.Items.AddRange(new ToolStripItem[]{pinButton,lockButton,subjectComboBox});
          toolStrip.Location=new Point(0,0);
          toolStrip.Name=StringTable.CachedString97();
          toolStrip.Padding=new Padding(5,0,1,0);
          toolStrip.Size=new Size(697,26);
          toolStrip.TabIndex=1;
          toolStrip.Text=StringTable.CachedString98();
          // 
          // pinButton
          // 
          pinButton.Alignment=ToolStripItemAlignment.Right;
          pinButton.CheckOnClick=true;
          pinButton.DisplayStyle=ToolStripItemDisplayStyle.Image;
          pinButton.Image=ImageResources.unpinned;
          pinButton.ImageScaling=ToolStripItemImageScaling.None;
          pinButton.ImageTransparentColor=Color.Magenta;
          pinButton.Name=StringTable.CachedString129();
          pinButton.Size=new Size(23,23);
          pinButton.Text=StringTable.CachedString130();
          pinButton.ToolTipText=StringTable.CachedString131();
          pinButton.CheckedChanged+=OnPinCheckedChanged;
          // 
          // lockButton
          // 
          lockButton.Alignment=ToolStripItemAlignment.Right;
          lockButton.CheckOnClick=true;
          lockButton.DisplayStyle=ToolStripItemDisplayStyle.Image;
          lockButton.Image=ImageResources.lockopen;
          lockButton.ImageScaling=ToolStripItemImageScaling.None;
          lockButton.ImageTransparentColor=Color.Magenta;
          lockButton.Name=StringTable.CachedString132();
          lockButton.Size=new Size(23,23);
          lockButton.Text=StringTable.CachedString133();
          lockButton.ToolTipText=StringTable.CachedString134();
          lockButton.CheckedChanged+=OnLockCheckedChanged;
          // 
          // subjectComboBox
          // 
          subjectComboBox.Name=StringTable.StringValue5233();
          subjectComboBox.Size=new Size(500,26);
          subjectComboBox.ToolTipText=StringTable.StringValue5234();
          subjectComboBox.SelectedIndexChanged+=OnSubjectSelected;
          // 
          // firstAddressGroupBox
          // 
          firstAddressGroupBox.Controls.Add(removeFirstAddressButton);
          firstAddressGroupBox.Controls.Add(unitNumberTextBox);
          firstAddressGroupBox.Controls.Add(unitNumberLabel);
          firstAddressGroupBox.Controls.Add(houseNumberTextBox);
          firstAddressGroupBox.Controls.Add(houseNumberLabel);
          firstAddressGroupBox.Controls.Add(streetTextBox);
          firstAddressGroupBox.Controls.Add(streetLabel);
          firstAddressGroupBox.Controls.Add(postalCodeTextBox);
          firstAddressGroupBox.Controls.Add(postalCodeLabel);
          firstAddressGroupBox.Controls.Add(cityTextBox);
          firstAddressGroupBox.Controls.Add(cityLabel);
          firstAddressGroupBox.Controls.Add(countryTextBox);
          firstAddressGroupBox.Controls.Add(countryLabel);
          firstAddressGroupBox.Controls.Add(firstTagTextBox);
          firstAddressGroupBox.Controls.Add(firstTagLabel);
          firstAddressGroupBox.Enabled=false;
          firstAddressGroupBox.Location=new Point(12,29);
          firstAddressGroupBox.Name=StringTable.StringValue5235();
          firstAddressGroupBox.Size=new Size(537,161);
          firstAddressGroupBox.TabIndex=2;
          firstAddressGroupBox.TabStop=false;
          firstAddressGroupBox.Text=StringTable.StringValue5236();
          // 
          // removeFirstAddressButton
          // 
          removeFirstAddressButton.BackColor=Color.White;
          removeFirstAddressButton.BackgroundImage=ImageResources.addressdelete;
          removeFirstAddressButton.BackgroundImageLayout=ImageLayout.Center;
          removeFirstAddressButton.FlatAppearance.BorderSize=0;
          removeFirstAddressButton.FlatStyle=FlatStyle.Flat;
          removeFirstAddressButton.Location=new Point(504,124);
          removeFirstAddressButton.Margin=new Padding(0);
          removeFirstAddressButton.Name=StringTable.StringValue5237();
          removeFirstAddressButton.Size=new Size(24,24);
          removeFirstAddressButton.TabIndex=18;
          toolTip.SetToolTip(removeFirstAddressButton,resources.GetString(StringTable.StringValue5238()));
          removeFirstAddressButton.UseVisualStyleBackColor=false;
          removeFirstAddressButton.Visible=false;
          removeFirstAddressButton.Click+=OnRemoveFirstAddressClick;
          // 
          // unitNumberTextBox
          // 
          unitNumberTextBox.Location=new Point(497,46);
          unitNumberTextBox.Name=StringTable.StringValue5239();
          unitNumberTextBox.Size=new Size(30,20);
          unitNumberTextBox.TabIndex=16;
          // 
          // unitNumberLabel
          // 
          unitNumberLabel.AutoSize=true;
          unitNumberLabel.Location=new Point(447,49);
          unitNumberLabel.Name=StringTable.StringValue5240();
          unitNumberLabel.Size=new Size(52,13);
          unitNumberLabel.TabIndex=15;
          unitNumberLabel.Text=StringTable.StringValue5201();
          // 
          // houseNumberTextBox
          // 
          houseNumberTextBox.Location=new Point(375,46);
          houseNumberTextBox.Name=StringTable.StringValue5241();
          houseNumberTextBox.Size=new Size(54,20);
          houseNumberTextBox.TabIndex=14;
          // 
          // houseNumberLabel
          // 
          houseNumberLabel.AutoSize=true;
          houseNumberLabel.Location=new Point(296,49);
          houseNumberLabel.Name=StringTable.StringValue5242();
          houseNumberLabel.Size=new Size(81,13);
          houseNumberLabel.TabIndex=13;
          houseNumberLabel.Text=StringTable.StringValue5204();
          // 
          // streetTextBox
          // 
          streetTextBox.Location=new Point(38,46);
          streetTextBox.Name=StringTable.StringValue5243();
          streetTextBox.Size=new Size(229,20);
          streetTextBox.TabIndex=12;
          // 
          // streetLabel
          // 
          streetLabel.AutoSize=true;
          streetLabel.Location=new Point(6,49);
          streetLabel.Name=StringTable.StringValue5244();
          streetLabel.Size=new Size(34,13);
          streetLabel.TabIndex=11;
          streetLabel.Text=StringTable.StringValue5208();
          // 
          // postalCodeTextBox
          // 
          postalCodeTextBox.Location=new Point(480,22);
          postalCodeTextBox.Name=StringTable.StringValue5245();
          postalCodeTextBox.Size=new Size(47,20);
          postalCodeTextBox.TabIndex=10;
          // 
          // postalCodeLabel
          // 
          postalCodeLabel.AutoSize=true;
          postalCodeLabel.Location=new Point(405,25);
          postalCodeLabel.Name=StringTable.StringValue5246();
          postalCodeLabel.Size=new Size(77,13);
          postalCodeLabel.TabIndex=9;
          postalCodeLabel.Text=StringTable.StringValue5212();
          // 
          // cityTextBox
          // 
          cityTextBox.Location=new Point(231,22);
          cityTextBox.Name=StringTable.StringValue5247();
          cityTextBox.Size=new Size(140,20);
          cityTextBox.TabIndex=8;
          // 
          // cityLabel
          // 
          cityLabel.AutoSize=true;
          cityLabel.Location=new Point(161,25);
          cityLabel.Name=StringTable.StringValue5248();
          cityLabel.Size=new Size(71,13);
          cityLabel.TabIndex=7;
          cityLabel.Text=StringTable.StringValue5216();
          // 
          // countryTextBox
          // 
          countryTextBox.Location=new Point(32,22);
          countryTextBox.Name=StringTable.StringValue5249();
          countryTextBox.Size=new Size(100,20);
          countryTextBox.TabIndex=6;
          // 
          // countryLabel
          // 
          countryLabel.AutoSize=true;
          countryLabel.Location=new Point(6,25);
          countryLabel.Name=StringTable.StringValue5250();
          countryLabel.Size=new Size(28,13);
          countryLabel.TabIndex=5;
          countryLabel.Text=StringTable.StringValue5219();
          // 
          // firstTagTextBox
          // 
          firstTagTextBox.Location=new Point(9,95);
          firstTagTextBox.Multiline=true;
          firstTagTextBox.Name=StringTable.StringValue5251();
          firstTagTextBox.ReadOnly=true;
          firstTagTextBox.ScrollBars=ScrollBars.Vertical;
          firstTagTextBox.Size=new Size(489,52);
          firstTagTextBox.TabIndex=0;
          toolTip.SetToolTip(firstTagTextBox,StringTable.StringValue5252());
          // 
          // firstTagLabel
          // 
          firstTagLabel.AutoSize=true;
          firstTagLabel.Location=new Point(6,79);
          firstTagLabel.Name=StringTable.StringValue5253();
          firstTagLabel.Size=new Size(69,13);
          firstTagLabel.TabIndex=4;
          firstTagLabel.Text=StringTable.StringValue5254();
          // 
          // secondAddressGroupBox
          // 
          secondAddressGroupBox.Controls.Add(removeSecondAddressButton);
          secondAddressGroupBox.Controls.Add(unitNumber2TextBox);
          secondAddressGroupBox.Controls.Add(unitNumber2Label);
          secondAddressGroupBox.Controls.Add(houseNumber2TextBox);
          secondAddressGroupBox.Controls.Add(houseNumber2Label);
          secondAddressGroupBox.Controls.Add(street2TextBox);
          secondAddressGroupBox.Controls.Add(street2Label);
          secondAddressGroupBox.Controls.Add(postalCode2TextBox);
          secondAddressGroupBox.Controls.Add(postalCode2Label);
          secondAddressGroupBox.Controls.Add(city2TextBox);
          secondAddressGroupBox.Controls.Add(city2Label);
          secondAddressGroupBox.Controls.Add(country2TextBox);
          secondAddressGroupBox.Controls.Add(country2Label);
          secondAddressGroupBox.Controls.Add(secondTagTextBox);
          secondAddressGroupBox.Controls.Add(secondTagLabel);
          secondAddressGroupBox.Enabled=false;
          secondAddressGroupBox.Location=new Point(12,206);
          secondAddressGroupBox.Name=StringTable.StringValue5255();
          secondAddressGroupBox.Size=new Size(537,160);
          secondAddressGroupBox.TabIndex=3;
          secondAddressGroupBox.TabStop=false;
          secondAddressGroupBox.Text=StringTable.StringValue5256();
          // 
          // removeSecondAddressButton
          // 
          removeSecondAddressButton.BackColor=Color.White;
          removeSecondAddressButton.BackgroundImage=ImageResources.addressdelete;
          removeSecondAddressButton.BackgroundImageLayout=ImageLayout.Center;
          removeSecondAddressButton.FlatAppearance.BorderSize=0;
          removeSecondAddressButton.FlatStyle=FlatStyle.Flat;
          removeSecondAddressButton.Location=new Point(504,122);
          removeSecondAddressButton.Margin=new Padding(0);
          removeSecondAddressButton.Name=StringTable.StringValue5257();
          removeSecondAddressButton.Size=new Size(24,24);
          removeSecondAddressButton.TabIndex=20;
          toolTip.SetToolTip(removeSecondAddressButton,resources.GetString(StringTable.StringValue5258()));
          removeSecondAddressButton.UseVisualStyleBackColor=false;
          removeSecondAddressButton.Visible=false;
          removeSecondAddressButton.Click+=OnRemoveSecondAddressClick;
          // 
          // unitNumber2TextBox
          // 
          unitNumber2TextBox.Location=new Point(497,46);
          unitNumber2TextBox.Name=StringTable.StringValue5259();
          unitNumber2TextBox.Size=new Size(30,20);
          unitNumber2TextBox.TabIndex=28;
          // 
          // unitNumber2Label
          // 
          unitNumber2Label.AutoSize=true;
          unitNumber2Label.Location=new Point(447,49);
          unitNumber2Label.Name=StringTable.StringValue5260();
          unitNumber2Label.Size=new Size(52,13);
          unitNumber2Label.TabIndex=27;
          unitNumber2Label.Text=StringTable.StringValue5201();
          // 
          // houseNumber2TextBox
          // 
          houseNumber2TextBox.Location=new Point(375,46);
          houseNumber2TextBox.Name=StringTable.StringValue5261();
          houseNumber2TextBox.Size=new Size(54,20);
          houseNumber2TextBox.TabIndex=26;
          // 
          // houseNumber2Label
          // 
          houseNumber2Label.AutoSize=true;
          houseNumber2Label.Location=new Point(296,49);
          houseNumber2Label.Name=StringTable.StringValue5262();
          houseNumber2Label.Size=new Size(81,13);
          houseNumber2Label.TabIndex=25;
          houseNumber2Label.Text=StringTable.StringValue5204();
          // 
          // street2TextBox
          // 
          street2TextBox.Location=new Point(38,46);
          street2TextBox.Name=StringTable.StringValue5263();
          street2TextBox.Size=new Size(229,20);
          street2TextBox.TabIndex=24;
          // 
          // street2Label
          // 
          street2Label.AutoSize=true;
          street2Label.Location=new Point(6,49);
          street2Label.Name=StringTable.StringValue5264();
          street2Label.Size=new Size(34,13);
          street2Label.TabIndex=23;
          street2Label.Text=StringTable.StringValue5208();
          // 
          // postalCode2TextBox
          // 
          postalCode2TextBox.Location=new Point(480,22);
          postalCode2TextBox.Name=StringTable.StringValue5265();
          postalCode2TextBox.Size=new Size(47,20);
          postalCode2TextBox.TabIndex=22;
          // 
          // postalCode2Label
          // 
          postalCode2Label.AutoSize=true;
          postalCode2Label.Location=new Point(405,25);
          postalCode2Label.Name=StringTable.StringValue5266();
          postalCode2Label.Size=new Size(77,13);
          postalCode2Label.TabIndex=21;
          postalCode2Label.Text=StringTable.StringValue5212();
          // 
          // city2TextBox
          // 
          city2TextBox.Location=new Point(231,22);
          city2TextBox.Name=StringTable.StringValue5267();
          city2TextBox.Size=new Size(140,20);
          city2TextBox.TabIndex=20;
          // 
          // city2Label
          // 
          city2Label.AutoSize=true;
          city2Label.Location=new Point(162,25);
          city2Label.Name=StringTable.StringValue5268();
          city2Label.Size=new Size(71,13);
          city2Label.TabIndex=19;
          city2Label.Text=StringTable.StringValue5216();
          // 
          // country2TextBox
          // 
          country2TextBox.Location=new Point(32,22);
          country2TextBox.Name=StringTable.StringValue5269();
          country2TextBox.Size=new Size(100,20);
          country2TextBox.TabIndex=18;
          // 
          // country2Label
          // 
          country2Label.AutoSize=true;
          country2Label.Location=new Point(6,25);
          country2Label.Name=StringTable.StringValue5270();
          country2Label.Size=new Size(28,13);
          country2Label.TabIndex=17;
          country2Label.Text=StringTable.StringValue5219();
          // 
          // secondTagTextBox
          // 
          secondTagTextBox.Location=new Point(9,93);
          secondTagTextBox.Multiline=true;
          secondTagTextBox.Name=StringTable.StringValue5271();
          secondTagTextBox.ReadOnly=true;
          secondTagTextBox.ScrollBars=ScrollBars.Vertical;
          secondTagTextBox.Size=new Size(489,52);
          secondTagTextBox.TabIndex=5;
          toolTip.SetToolTip(secondTagTextBox,StringTable.StringValue5272());
          // 
          // secondTagLabel
          // 
          secondTagLabel.AutoSize=true;
          secondTagLabel.Location=new Point(6,77);
          secondTagLabel.Name=StringTable.StringValue5273();
          secondTagLabel.Size=new Size(69,13);
          secondTagLabel.TabIndex=6;
          secondTagLabel.Text=StringTable.StringValue5254();
          // 
          // addSecondAddressButton
          // 
          addSecondAddressButton.BackColor=Color.White;
          addSecondAddressButton.BackgroundImage=ImageResources.addressadd;
          addSecondAddressButton.BackgroundImageLayout=ImageLayout.Center;
          addSecondAddressButton.FlatAppearance.BorderSize=0;
          addSecondAddressButton.FlatStyle=FlatStyle.Flat;
          addSecondAddressButton.Location=new Point(516,299);
          addSecondAddressButton.Margin=new Padding(0);
          addSecondAddressButton.Name=StringTable.StringValue5274();
          addSecondAddressButton.Size=new Size(24,24);
          addSecondAddressButton.TabIndex=19;
          toolTip.SetToolTip(addSecondAddressButton,StringTable.StringValue5275());
          addSecondAddressButton.UseVisualStyleBackColor=false;
          addSecondAddressButton.Visible=false;
          addSecondAddressButton.Click+=OnAddSecondAddressClick;
          // 
          // saveButton
          // 
          saveButton.Location=new Point(474,376);
          saveButton.Name=StringTable.CachedString181();
          saveButton.Size=new Size(75,23);
          saveButton.TabIndex=4;
          saveButton.Text=StringTable.CachedString182();
          toolTip.SetToolTip(saveButton,StringTable.StringValue5276());
          saveButton.UseVisualStyleBackColor=true;
          saveButton.Click+=OnSaveClick;
          // 
          // addFirstAddressButton
          // 
          addFirstAddressButton.BackColor=Color.White;
          addFirstAddressButton.BackgroundImage=ImageResources.addressadd;
          addFirstAddressButton.BackgroundImageLayout=ImageLayout.Center;
          addFirstAddressButton.FlatAppearance.BorderSize=0;
          addFirstAddressButton.FlatStyle=FlatStyle.Flat;
          addFirstAddressButton.Location=new Point(516,124);
          addFirstAddressButton.Margin=new Padding(0);
          addFirstAddressButton.Name=StringTable.StringValue5277();
          addFirstAddressButton.Size=new Size(24,24);
          addFirstAddressButton.TabIndex=17;
          toolTip.SetToolTip(addFirstAddressButton,StringTable.StringValue5278());
          addFirstAddressButton.UseVisualStyleBackColor=false;
          addFirstAddressButton.Visible=false;
          addFirstAddressButton.Click+=OnAddFirstAddressClick;
          // 
          // toolTip
          // 
          toolTip.AutoPopDelay=10000;
          toolTip.InitialDelay=410;
          toolTip.ReshowDelay=82;
          // 
          // AddressEditorForm
          // 
          AutoScaleDimensions=new SizeF(6F,13F);
          AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
          BackColor=Color.White;
          ClientSize=new Size(561,410);
          Controls.Add(saveButton);
          Controls.Add(addFirstAddressButton);
          Controls.Add(addSecondAddressButton);
          Controls.Add(secondAddressGroupBox);
          Controls.Add(firstAddressGroupBox);
          Controls.Add(toolStrip);
          FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedSingle;
          Icon=(Icon)resources.GetObject(StringTable.CachedString143());
          MaximizeBox=false;
          MinimumSize=new Size(577,449);
          Name=StringTable.StringValue5279();
          SizeGripStyle=System.Windows.Forms.SizeGripStyle.Hide;
          Text=StringTable.CachedString570();
          toolStrip.ResumeLayout(false);
          toolStrip.PerformLayout();
          firstAddressGroupBox.ResumeLayout(false);
          firstAddressGroupBox.PerformLayout();
          secondAddressGroupBox.ResumeLayout(false);
          secondAddressGroupBox.PerformLayout();
          this.ResumeLayout(false);

      }
  }
}

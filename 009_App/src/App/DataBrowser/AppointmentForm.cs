using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetTopologySuite.Geometries;
using App.Resources;

namespace App.DataBrowser
{
    /// <summary>
    /// Formularz do edycji pojedynczego rekordu spotkania.
    /// </summary>
    public partial class AppointmentForm : Form
    {
        #region Fields
        /// <summary>
        /// Ramka GML (okno z warstwą spotkań).
        /// </summary>
        RenderOptions ramka;
        /// <summary>
        /// Spotkanie.
        /// </summary>
        MeetingRecord spotkanie;
        /// <summary>
        /// Set only while loading; restored when the dialog is cancelled, so any point picked or
        /// deleted during editing can be undone.
        /// </summary>
        SurveyAppointment origPoint = null;
        /// <summary>
        /// Copy of the outline taken when geometry editing starts; non-null means the outline may
        /// have been changed on the map and must be restored on cancel.
        /// </summary>
        NetTopologySuite.Geometries.Geometry geomToEdit = null;
        /// <summary>
        /// Lista wszystkich identyfikatorów spotkań.
        /// </summary>
        readonly HashSet<string> sptInitIdFields;
        #endregion

        #region Properties
        /// <summary>
        /// Odczyt i zapis spotkania w formularzu.
        /// </summary>
        internal MeetingRecord Spotkanie { get => spotkanie; set => spotkanie = value; }
        #endregion

        #region Constructors
        /// <summary>
        /// Domyślny konstruktor.
        /// </summary>
        /// <param name="ramkaGml">Ramka GML.</param>
        /// <param name="spotkaniex">Spotkanie z ramki GML.</param>
        /// <param name="init_id">Lista wszystkich identyfikatorów spotkań.</param>
        internal AppointmentForm(RenderOptions ramkaGml, MeetingRecord spotkaniex, HashSet<string> init_id = null)
        {
            // Tworzenie formularza.
            InitializeComponent();

            ramka = ramkaGml;
            // Lista identyfikatorów spotkań.
            sptInitIdFields = init_id;

            // Obiekt spotkania do edycji.
            this.spotkanie = spotkaniex;
        }
        #endregion Constructors

        #region Events
        /// <summary>
        /// Odczyt wszystkich pól z obiektu spotkania.
        /// Nadaje formularzowi takie pole,
        /// jaka właściwość ma obiekt spotkania.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FormZmianaUstalenGranic_Load(object sender, EventArgs e)
        {
            // Offsets the window up to 20 pixels from the cursor in each direction, so several
            // dialogs opened in a row do not sit exactly on top of each other.
            Random rnd = new Random();
            Top = Cursor.Position.Y + rnd.Next(-20, 20);
            Left = Cursor.Position.X + rnd.Next(-20, 20);
            // Ustalenie wartości w polach do edycji na podstawie danych spotkania.
            cmbZespol.Text = spotkanie.Zespol;
            txtMiejsce.Text = spotkanie.Miejsce;
            dateTimePicker.Value = spotkanie.Termin;
            txtGeodetaUprawniony.Text = spotkanie.GeodetaUprawniony;
            origPoint = spotkanie.Punkt;
            // With no point the label is cleared rather than showing the wrapped coordinates.
            pointLabel.Text = spotkanie.Punkt != null ? StringTable.CachedString10() + spotkanie.PunktWspWgs + StringTable.StringAt1012() : null;
            deletePointButton.Visible = spotkanie.Punkt != null;
            // Geometry editing and point picking need the meeting to be on the map already; for a
            // new meeting both stay disabled until it is added.
            tsbEditGeom.Enabled = ramka.UstaleniaGranic.DictGeom.ContainsKey(spotkanie.Id);
            tsbSelectPoint.Enabled = ramka.UstaleniaGranic.DictGeom.ContainsKey(spotkanie.Id);
        }
        /// <summary>
        /// Przycisk OK.
        /// Edycja atrybutów wybranego obiektu w formularzu oraz jego właściwości.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OkButton_Click(object sender, EventArgs e)
        {
            // Ustalenie wartości zmiennym na podstawie pól w formularzu.
            string zespol = cmbZespol.Text;
            string miejsce = txtMiejsce.Text;
            DateTime termin = dateTimePicker.Value;
            string geodetaUprawniony = txtGeodetaUprawniony.Text;

            // Generowanie identyfikatora spotkania na
            // podstawie zawartości pól typu "combo-box"
            // oraz dateTimePicker.
            string id = MeetingRecord.CreateId(zespol, termin);
            // The id is built from team and date, so two meetings of one team on one date collide;
            // keeping the meeting's own id is not a duplicate, and with no id set the check is
            // skipped.
            if (id != spotkanie.Uid && sptInitIdFields != null && sptInitIdFields.Contains(id))
                MessageBox.Show(string.Format(StringTable.StringAt1013(), spotkanie), StringTable.StringAt1014(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (string.IsNullOrEmpty(zespol) || string.IsNullOrEmpty(miejsce))
                MessageBox.Show(StringTable.StringAt1015(), StringTable.StringAt1016(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                // Podstawienie wpisanych wartości pól
                // do odpowiednich właściwości spotkania.
                spotkanie.Zespol = zespol;
                spotkanie.Miejsce = miejsce;
                spotkanie.Termin = termin;
                spotkanie.GeodetaUprawniony = geodetaUprawniony;

                // Dodanie nowego spotkania.
                if (!ramka.UstaleniaGranic.DictGeom.ContainsKey(spotkanie.Id))
                {
                    // A meeting not yet on the map is added; an existing one is replaced below, so
                    // OK works for both new and edited records.
                    ramka.UstaleniaGranic.Add(new[] { spotkanie }, true);
                }

                // Zastąpienie pamiętanego w Ramce obiektu spotkania,
                // tym który został zedytowany.
                else
                {
                    ramka.UstaleniaGranic.Replace(ramka.UstaleniaGranic.DictGeom[spotkanie.Id], spotkanie);
                    ramka.MapBox.Refresh();
                }
                // Leaves geometry edit mode only if it was entered here, keeping the map tool the
                // user had otherwise.
                if (geomToEdit != null)
                    ramka.MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.Pan;
                DialogResult = DialogResult.OK;

                // Detached before closing, otherwise the closing handler would ask again and call
                // this method a second time.
                FormClosing -= FormZmianaUstalenGranic_FormClosing;
                Close();
            }
        }
        /// <summary>
        /// Przycisk Anuluj edycji punktu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void AnulujButton_Click(object sender, EventArgs e)
        {
            if (geomToEdit != null)
            {
                ramka.MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.EditGeometry;
                // The edit tool is switched on while the saved outline is put back, then switched
                // to pan.
                ramka.UstaleniaGranic.RestoreGeometry(geomToEdit);
                ramka.MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.Pan;
            }
            // The current point is removed before the original one is set back; with no original
            // point the meeting ends with none.
            ramka.UstaleniaGranic.DeletePoint(spotkanie);
            ramka.UstaleniaGranic.SetPoint(spotkanie, origPoint);
            ramka.MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.Pan;
            ramka.MapBox.Refresh();
            DialogResult = DialogResult.Cancel;

            // Same reason as in OK: without detaching, closing would re-open the confirmation.
            FormClosing -= FormZmianaUstalenGranic_FormClosing;
            Close();
        }

        void EditGeom_Click(object sender, EventArgs e)
        {
            if (tsbEditGeom.Checked)
            {
                // The copy is the one restored on cancel; the live geometry itself is handed to
                // the map for editing.
                geomToEdit = ramka.UstaleniaGranic.DictGeom[spotkanie.Id].Geometry.Copy();
                ramka.MapBox.editGeometry = ramka.UstaleniaGranic.DictGeom[spotkanie.Id].Geometry;
                ramka.MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.EditGeometry;
            }
            else
            {
                ramka.MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.Pan;
            }

        }
        void SelectPoint_Click(object sender, EventArgs e)
        {
            // Registers this dialog with the layer so a point picked with the info tool can update
            // this form's label and delete button.
            ramka.UstaleniaGranic.ZmianaUstalenGranic = this;
            if (tsbSelectPoint.Checked)
            {
                // Switches the map query mode by item name; the cast fails if that item is missing
                // or not a combo box.
                ToolStripComboBox cmb = (ToolStripComboBox)ramka.MapQueryToolStrip.Items[StringTable.StringAt1017()];
                cmb.SelectedItem = StringTable.StringAt1018();
                ramka.MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.Info;
            }
            else
                ramka.MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.Pan;
        }
        void DeletePoint_Click(object sender, EventArgs e)
        {
            // Anything other than Yes, including Cancel or closing the box, leaves the point in
            // place.
            if (MessageBox.Show(string.Format(StringTable.StringAt1019(), spotkanie), StringTable.StringAt1020(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            ramka.UstaleniaGranic.DeletePoint(spotkanie);
            pointLabel.Text = null;
            deletePointButton.Visible = false;
            ramka.MapBox.Refresh();
        }
        /// <summary>
        /// Asks whether to save on any close not started by OK or Cancel.
        /// </summary>
        void FormZmianaUstalenGranic_FormClosing(object sender, FormClosingEventArgs e)
        {
           DialogResult answer = MessageBox.Show(string.Format(StringTable.StringAt1021(), spotkanie), StringTable.StringAt1022(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            // Yes and No run the OK or Cancel logic, which close the form themselves after
            // detaching this handler; if OK fails validation the form stays open.
            if (answer == DialogResult.Yes) OkButton_Click(sender, e);
            else if (answer == DialogResult.No) AnulujButton_Click(sender, e);
            // Always cancels this close attempt; the real close happens inside the called handler,
            // and Cancel in the box keeps the form open.
            e.Cancel = true;
        }
        #endregion Events
    }
}

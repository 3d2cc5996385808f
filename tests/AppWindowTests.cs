/*
 * Drives the main window, RenderOptions, and the forms it opens, through their private fields and
 * event handlers via reflection. Each test runs on its own STA thread and gets its own temporary
 * folder. Any modal dialog that appears during an action is answered by a background thread acting
 * as the user: it types a file name or prompt text, or reads and closes a message box. Link must
 * run before tests that need parcels, shares or points tied to a unit, because those features load
 * without their links. The collection attribute keeps these tests from running alongside other
 * classes in the same collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App.DataBrowser;
using ExControls;
using GMLLib2.EGiB;
using GMLLib2.GML;
using Xunit;

// The main window and its forms, driven through their own handlers on window.gml. 008's string
// table is blank, so a parcel, a share and an address load without their attributes and links;
// a test sets what it needs on the loaded features, as the forms would, before it acts.
[Collection("WinForms")]
public class AppWindowTests : IDisposable
{
    static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "window", "window.gml");
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets a fresh folder, which Dispose
    /// deletes together with its contents.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "window-" + Guid.NewGuid().ToString("N"));

    public AppWindowTests() => Directory.CreateDirectory(dir);

    public void Dispose() => Directory.Delete(dir, true);

    /// <summary>
    /// Reads a private instance field by name; a misspelt name makes GetField return null and the
    /// call throws NullReferenceException.
    /// </summary>
    static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

    /// <summary>
    /// Calls a private handler as the designer wires it, with a null sender and EventArgs.Empty
    /// unless other arguments are given.
    /// </summary>
    static void Handler(object owner, string name, EventArgs args = null) => owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, args ?? EventArgs.Empty });

    static T Feature<T>(RenderOptions window, string id) where T : FeatureMember => (T)window.Manager.FeatureCollection.FindById(id);

    static List<object> Rows(ExDataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).ToList();

    /// <summary>
    /// Making the row's first visible cell current moves the current row and raises the grid's
    /// selection events; a cell that is not visible cannot be made current.
    /// </summary>
    static void Select(ExDataGridView grid, int row) => grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);

    // Runs the test on an STA thread with the window shown on window.gml, or started without a
    // file and left to the test to show. The file dialogs start in the data folder: Mono's
    // start in the one last used on the machine, and where that is gone they do not close.
    static void Window(Action<RenderOptions> test, bool open = true)
    {
        // Exceptions cannot cross threads, so the test's error is captured here and rethrown on
        // the calling thread, with its full text, after Join.
        Exception error = null;
        var thread = new Thread(() =>
        {
            try
            {
                using (var window = new RenderOptions(open ? Data : null))
                    try
                    {
                        // The chained assignment points both the save and the open dialog at the
                        // data folder.
                        Field<FileDialog>(window, "saveFileDialog").InitialDirectory = Field<FileDialog>(window, "openFileDialog").InitialDirectory = Path.GetDirectoryName(Data);
                        if (open)
                        {
                            window.Show();
                            // DoEvents lets the messages queued by Show run, so the grids are
                            // filled before the test reads them.
                            Application.DoEvents();
                        }
                        test(window);
                    }
                    finally
                    {
                        // OpenForms is copied first because disposing a form removes it from the
                        // collection. Reverse disposes the most recently opened forms before the
                        // window.
                        foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                            form.Dispose();
                    }
            }
            catch (Exception e) { error = e; }
        });
        // WinForms windows and dialogs need a single-threaded apartment.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (error != null) throw new Exception(error.ToString());
    }

    // Acts as the user while the action runs: a file dialog gets the file name, a prompt the
    // text, and a message box is read and closed. Returns the texts of the message boxes.
    static List<string> User(Action action, string file = null, string text = null)
    {
        var messages = new List<string>();
        bool done = false;
        var user = new Thread(() =>
        {
            // Each modal form is handled once: seen.Add returns false for a dialog already
            // answered that has not yet closed.
            var seen = new HashSet<Form>();
            while (!done)
            {
                // Polls every 100 ms for new modal forms.
                Thread.Sleep(100);
                Form[] open;
                // OpenForms can change on the UI thread while it is being copied; the resulting
                // InvalidOperationException just retries on the next poll.
                try { open = Application.OpenForms.Cast<Form>().ToArray(); } catch (InvalidOperationException) { continue; }
                foreach (Form dialog in open.Where(f => f.Modal && seen.Add(f)))
                    try
                    {
                        // Controls must be touched on the thread that owns them, so the work is
                        // marshalled there. The UI thread can process it because a modal dialog
                        // keeps pumping messages.
                        dialog.Invoke((Action)(() =>
                        {
                            var controls = dialog.Controls.Cast<Control>().ToList();
                            // A file dialog is recognised by a plain, editable ComboBox. Exact
                            // type equality keeps combo boxes of a derived type from matching.
                            ComboBox name = controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                            TextBox box = controls.OfType<TextBox>().FirstOrDefault();
                            if (name != null)
                            {
                                name.Text = file;
                                // The button with no DialogResult is taken as the open/save
                                // button, because the cancel button carries one.
                                controls.OfType<Button>().First(b => b.Visible && b.DialogResult == DialogResult.None).PerformClick();
                            }
                            else if (box != null && dialog.AcceptButton != null)
                            {
                                box.Text = text;
                                dialog.AcceptButton.PerformClick();
                            }
                            else
                            {
                                // Any other modal form is taken as a message box. Its text comes
                                // from a private field where that field exists, and otherwise from
                                // the form's caption.
                                messages.Add(dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog) as string ?? dialog.Text);
                                dialog.Close();
                            }
                        }));
                    }
                    catch (ObjectDisposedException) { }
                    catch (InvalidOperationException) { }
            }
        }) { IsBackground = true };
        user.Start();
        try { action(); }
        finally { done = true; user.Join(); }
        return messages;
    }

    // Links the two parcels to the first land register unit and to the boundary point, and gives
    // the unit a share owned by the person.
    static Reference<TSource, TTarget> Linked<TSource, TTarget>(TSource source, TTarget target) where TSource : App.Geometry.IGmlReferenceable where TTarget : FeatureMember, App.Geometry.IGmlReferenceable
    {
        // The reference is built from the target's unversioned id and resolved on the spot, so no
        // ResolveReferences call is needed afterwards.
        var reference = new Reference<TSource, TTarget>(new XLink(target.IdBezWersji));
        reference.Resolve(source, target);
        return reference;
    }

    static void Link(RenderOptions window)
    {
        var unit = Feature<EGB_JednostkaRejestrowaGruntow>(window, "PL.PZGiK.1.EGiB_G1");
        var point = Feature<EGB_PunktGraniczny>(window, "PL.PZGiK.1.EGiB_P1");
        foreach (string id in new[] { "PL.PZGiK.1.EGiB_D1", "PL.PZGiK.1.EGiB_D2" })
        {
            var parcel = Feature<EGB_DzialkaEwidencyjna>(window, id);
            // id.Last() is the id's final digit, giving the parcel numbers "…12/1" and "…12/2".
            parcel.IdDzialki = "146502_8.0001.12/" + id.Last();
            parcel.JRG2 = Linked(parcel, unit);
            // Both parcels get the same boundary point P1.
            parcel.PunktGranicyDzialki.Add(Linked(parcel, point));
        }
        var share = Feature<EGB_UdzialWeWlasnosci>(window, "PL.PZGiK.1.EGiB_U1");
        share.PrzedmiotUdzialuWlasnosci = Linked<EGB_UdzialWeWlasnosci, EGB_JednostkaRejestrowa>(share, unit);
        // The share belongs to unit G1, and its owner is the person OF1.
        share.PodmiotUdzialuWlasnosci = Linked<EGB_UdzialWeWlasnosci, EGB_Podmiot>(share, Feature<EGB_OsobaFizyczna>(window, "PL.PZGiK.1.EGiB_OF1"));
    }

    [Fact]
    public void Window_ShowsTheRegisterUnitsOfTheFile_AndTheStatisticsOfItsFeatures()
    {
        Window(window =>
        {
            Assert.Equal(new[] { "146502_8.0001.G1", "146502_8.0002.G2" }, Rows(Field<ExDataGridView>(window, "upperGrid1")).Cast<Cadastre.LandRegistryUnit>().Select(u => u.IdJednostkiRejestrowej));
            Assert.Equal("146502_8.0001.B1", Assert.IsType<Cadastre.BuildingRegisterUnit>(Assert.Single(Rows(Field<ExDataGridView>(window, "upperGrid2")))).IdJednostkiRejestrowej);
            Assert.Single(Rows(Field<ExDataGridView>(window, "upperGrid3")));
            // The statistics handler shows exactly one message box, listing each feature type with
            // its count.
            string statistics = Assert.Single(User(() => Handler(window, "StatisticsButton_Click")));
            Assert.Contains("EGB_DzialkaEwidencyjna: 2", statistics);
            Assert.Contains("GES_PrzewodWodociagowy: 1", statistics);
        });
    }

    [Fact]
    public void SelectingAUnit_FillsTheLowerGridsWithItsSharesAndRealEstate_UnlessLocked()
    {
        Window(window =>
        {
            Link(window);
            var upper = Field<ExDataGridView>(window, "upperGrid1");
            // Selecting row 1 and then row 0 makes sure the selection really changes, even if row
            // 0 was already current, so the lower grids are refilled for G1.
            Select(upper, 1);
            Select(upper, 0);
            Assert.Equal("PL.PZGiK.1.EGiB_U1", ((DeterminationBase)Assert.Single(Rows(Field<ExDataGridView>(window, "lowerGrid1")))).FeatureMember.IdBezWersji);
            Assert.Equal(new[] { "146502_8.0001.12/1", "146502_8.0001.12/2" }, Rows(Field<ExDataGridView>(window, "lowerGrid3")).Cast<Cadastre.Parcel>().Select(p => p.IdDzialki));
            // While locked, selecting G2 leaves G1's two parcels in the lower grid.
            Field<ToolStripButton>(window, "lockButton").Checked = true;
            Select(upper, 1);
            Assert.Equal(2, Rows(Field<ExDataGridView>(window, "lowerGrid3")).Count);
            // Unlocking refills the lower grid for the current unit G2, which has no parcels, so
            // it empties.
            Field<ToolStripButton>(window, "lockButton").Checked = false;
            Assert.Empty(Rows(Field<ExDataGridView>(window, "lowerGrid3")));
            // The building unit's building is linked in the file itself.
            Field<TabControl>(window, "upperTabControl").SelectedIndex = 1;
            Assert.Equal("146502_8.0001.12/3.1_BUD", Assert.IsType<Cadastre.Building>(Assert.Single(Rows(Field<ExDataGridView>(window, "lowerGrid3")))).Record.IdBudynku);
        });
    }

    [Fact]
    public void StartedWithoutAFile_TheWindowAsksForOne_AndShowsIt()
    {
        Window(window =>
        {
            // Showing the window with no file makes it ask for one. The user thread answers with
            // window.gml, and no message box appears.
            Assert.Empty(User(() => { window.Show(); Application.DoEvents(); }, Data));
            Assert.Equal(2, Rows(Field<ExDataGridView>(window, "upperGrid1")).Count);
        }, open: false);
    }

    [Fact]
    public void ALowerGridReboundToFewerColumns_PaintsWithoutFault_AndShowsNoStaleRows()
    {
        Window(window =>
        {
            var faults = new List<Exception>();
            // Exceptions raised in WinForms message handling, painting included, are collected
            // here instead of being lost.
            ThreadExceptionEventHandler fault = (sender, e) => faults.Add(e.Exception);
            Application.ThreadException += fault;
            try
            {
                // The building unit's building fills the third lower grid; the first tab's unit
                // has nothing for it.
                Field<TabControl>(window, "upperTabControl").SelectedIndex = 1;
                // Tab 2 shows the lower grid holding the building; DoEvents lets it paint with the
                // building row's columns.
                Field<TabControl>(window, "lowerTabControl").SelectedIndex = 2;
                Application.DoEvents();
                // Going back to tab 0 rebinds that grid to a unit with nothing for it. It then
                // paints with fewer columns, and it must show no rows.
                Field<TabControl>(window, "upperTabControl").SelectedIndex = 0;
                Application.DoEvents();
            }
            finally { Application.ThreadException -= fault; }
            Assert.Empty(faults);
            Assert.Empty(Field<ExDataGridView>(window, "lowerGrid3").Rows);
        });
    }

    [Fact]
    public void Filters_NarrowTheUpperGrid_AndTheSearchBarFindsARowOrSaysSo()
    {
        Window(window =>
        {
            Link(window);
            var upper = Field<ExDataGridView>(window, "upperGrid1");
            var precinct = Field<ComboBox>(window, "filterComboBox2");
            precinct.SelectedItem = "0002";
            // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the handler
            // is called directly.
            Handler(window, "FilterComboBox2_SelectionChangeCommitted");
            Assert.Equal("146502_8.0002.G2", ((Cadastre.LandRegistryUnit)Assert.Single(Rows(upper))).IdJednostkiRejestrowej);
            // Index 0 undoes the precinct filter. The subject filter below then sees every unit.
            precinct.SelectedIndex = 0;
            var subject = Field<ComboBox>(window, "filterComboBox6");
            subject.SelectedItem = subject.Items.OfType<Cadastre.PersonView>().Single();
            Handler(window, "FilterComboBox6_SelectionChangeCommitted");
            // The person owns only the share on G1, so filtering by that subject leaves G1 alone.
            Assert.Equal("146502_8.0001.G1", ((Cadastre.LandRegistryUnit)Assert.Single(Rows(upper))).IdJednostkiRejestrowej);
            subject.SelectedIndex = 0;
            Handler(window, "FilterComboBox6_SelectionChangeCommitted");

            Field<ToolStripTextBox>(window, "upperSearchTextBox").Text = "0002";
            // "0002" matches G2's precinct: the search moves the current row to index 1 and shows
            // no message.
            Assert.Empty(User(() => Handler(window, "UpperSearchButton_Click")));
            Assert.Equal(1, upper.CurrentRow.Index);
            Field<ToolStripTextBox>(window, "upperSearchTextBox").Text = "nowhere";
            // With no match, exactly one message box appears, and its text is the search text
            // itself.
            Assert.Equal(new[] { "nowhere" }, User(() => Handler(window, "UpperSearchButton_Click")));
        });
    }

    [Fact]
    public void SearchButton_SelectsTheUnitsHoldingTheText_OrSaysNoneDoes()
    {
        Window(window =>
        {
            Link(window);
            // The search handler prompts for text. "12/1" is parcel D1's number, on unit G1, so
            // G1's row ends up the only one selected.
            Assert.Empty(User(() => Handler(window, "SearchButton_Click"), text: "12/1"));
            var upper = Field<ExDataGridView>(window, "upperGrid1");
            Assert.Equal(new object[] { Rows(upper)[0] }, upper.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem));
            Assert.Equal(new[] { "nowhere" }, User(() => Handler(window, "SearchButton_Click"), text: "nowhere"));
        });
    }

    [Fact]
    public void AttributeForm_ShowsTheParcel_WritesAnEdit_AndCancelPutsItBack()
    {
        Window(window =>
        {
            Link(window);
            var parcel = Feature<EGB_DzialkaEwidencyjna>(window, "PL.PZGiK.1.EGiB_D1");
            Select(Field<ExDataGridView>(window, "upperGrid1"), 0);
            var lower = Field<ExDataGridView>(window, "lowerGrid3");
            Select(lower, 0);
            // The cell-click handler records the clicked parcel row, and the attributes button
            // then opens a form that is not modal, so it is found in OpenForms rather than
            // answered by User.
            Handler(window, "LowerGrid3_CellClick", new DataGridViewCellEventArgs(0, 0));
            Handler(window, "AttributesButton_Click");
            AttributeForm form = Application.OpenForms.OfType<AttributeForm>().Single();
            var panel = Field<Panel>(form, "formPanel");
            TextBox id = panel.Controls.OfType<TextBox>().Single(t => t.Name == "idDzialki");
            Assert.Equal("146502_8.0001.12/1", id.Text);
            ComboBox unit = panel.Controls.OfType<ComboBox>().Single(c => c.Name == "jrg2");
            // The unit list shows the unit the parcel's JRG2 link points at.
            Assert.Equal("146502_8.0001.G1", unit.SelectedItem.ToString());

            id.Text = "146502_8.0001.12/7";
            // A box is written when it is validated, which Mono also does after cancel, as the form closes.
            Action validated = () => typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(id, new object[] { EventArgs.Empty });
            // Raising Validated directly writes the box's text into the parcel, as happens when
            // focus leaves the box.
            validated();
            Assert.Equal("146502_8.0001.12/7", parcel.IdDzialki);
            Field<Button>(form, "btnCancellAll").PerformClick();
            // Cancel restores the parcel and disposes the form. The late validation that follows
            // must not write the edited text back.
            validated();
            Assert.Equal("146502_8.0001.12/1", parcel.IdDzialki);
            Assert.True(form.IsDisposed);
        });
    }

    [Fact]
    public void AttributeForm_OnTwoParcels_OpensAReferenceListWithoutCandidatesTwice()
    {
        Window(window =>
        {
            Link(window);
            Select(Field<ExDataGridView>(window, "upperGrid1"), 0);
            var lower = Field<ExDataGridView>(window, "lowerGrid3");
            // Selecting both parcel rows opens the form on the two parcels together.
            lower.Rows[0].Selected = lower.Rows[1].Selected = true;
            Handler(window, "LowerGrid3_CellClick", new DataGridViewCellEventArgs(0, 0));
            Handler(window, "AttributesButton_Click");
            AttributeForm form = Application.OpenForms.OfType<AttributeForm>().Single();
            // The file has no precinct, so the parcels' precinct list holds no candidate.
            ComboBox precinct = Field<Panel>(form, "formPanel").Controls.OfType<ComboBox>().Single(c => c.Name == "lokalizacjaDzialki");
            MethodInfo dropDown = typeof(ComboBox).GetMethod("OnDropDown", BindingFlags.NonPublic | BindingFlags.Instance);
            // The list is opened twice, checking that a second opening with no candidates still
            // leaves the first entry selected.
            dropDown.Invoke(precinct, new object[] { EventArgs.Empty });
            dropDown.Invoke(precinct, new object[] { EventArgs.Empty });
            Assert.Equal("j.w.", precinct.SelectedItem);
        });
    }

    [Fact]
    public void AddressEditor_SavesTheEditedAddress_AndAddsAndRemovesThePersonsAddresses()
    {
        Window(window =>
        {
            Handler(window, "EditAddressButton_Click");
            AddressEditorForm form = Application.OpenForms.OfType<AddressEditorForm>().Single();
            var subjects = Field<ToolStripComboBox>(form, "subjectComboBox");
            // Choosing the person fills the form with that person's addresses. Only the registered
            // one exists, so only the first group is enabled.
            subjects.SelectedItem = subjects.Items.OfType<Cadastre.PersonView>().Single();
            var person = Feature<EGB_OsobaFizyczna>(window, "PL.PZGiK.1.EGiB_OF1");
            EGB_AdresPodmiotu registered = person.AdresZameldowania.TargetObject;
            Assert.True(Field<GroupBox>(form, "firstAddressGroupBox").Enabled);
            Assert.False(Field<GroupBox>(form, "secondAddressGroupBox").Enabled);

            Field<TextBox>(form, "streetTextBox").Text = "Leśna";
            Field<TextBox>(form, "houseNumberTextBox").Text = "7";
            // Saving writes the boxes into the address feature and shows exactly one message box.
            Assert.Single(User(() => Field<Button>(form, "saveButton").PerformClick()));
            Assert.Equal("Leśna", registered.Ulica);
            Assert.Equal("7", registered.NumerPorzadkowy);

            // Adding a second address creates a new address feature, puts it in the collection,
            // links it to the person and enables the second group.
            Handler(form, "OnAddSecondAddressClick");
            EGB_AdresPodmiotu permanent = person.AdresStalegoPobytu.TargetObject;
            Assert.Contains(permanent, window.Manager.FeatureCollection.Values);
            Assert.True(Field<GroupBox>(form, "secondAddressGroupBox").Enabled);
            // Removing the first address clears the person's link and drops the person from the
            // old address's incoming references.
            Handler(form, "OnRemoveFirstAddressClick");
            Assert.Null(person.AdresZameldowania);
            Assert.DoesNotContain(person, registered.IncomingReferences);
            Assert.False(Field<GroupBox>(form, "firstAddressGroupBox").Enabled);
            form.Close();
        });
    }

    [Fact]
    public void RegisterForm_FiltersByAColumn_ShowsTheRowInTheWindow_AndRefusesCsvWithoutALicence()
    {
        Window(window =>
        {
            Handler(window, "RegistryButton_Click");
            FeatureRegisterForm form = Application.OpenForms.OfType<FeatureRegisterForm>().Single();
            var grid = Field<ExDataGridView>(form, "dataGridView");
            var columns = Field<ToolStripComboBox>(form, "columnComboBox");
            columns.SelectedItem = "NR OBRĘBU";
            Field<ToolStripComboBox>(form, "valueComboBox").Text = "0002";
            // Checking the filter button applies the column filter, here on the precinct column,
            // so only G2 with "0002" remains.
            Field<ToolStripButton>(form, "filterButton").Checked = true;
            Assert.Equal("146502_8.0002.G2", ((Cadastre.LandRegistryUnit)Assert.Single(Rows(grid))).IdJednostkiRejestrowej);
            // Changing the operator re-applies the filter, and "<>" leaves the other unit.
            Field<ToolStripComboBox>(form, "operatorComboBox").SelectedItem = "<>";
            Assert.Equal("146502_8.0001.G1", ((Cadastre.LandRegistryUnit)Assert.Single(Rows(grid))).IdJednostkiRejestrowej);

            Field<ToolStripButton>(form, "filterButton").Checked = false;
            // Selecting a row in the register moves the main window's unit grid to the same row.
            Select(grid, 1);
            Assert.Equal(1, Field<ExDataGridView>(window, "upperGrid1").CurrentRow.Index);

            // The licence is the demonstration one: the export says so and asks for no file.
            string csv = Path.Combine(dir, "register.csv");
            // The export shows one message, asks for no file name and writes nothing.
            Assert.Single(User(() => Handler(form, "OnExportCsvClick"), csv));
            Assert.False(File.Exists(csv));
            // WriteCsv writes the grid itself, without the licence check. The header is the column
            // headers and the fields are separated by semicolons.
            RenderOptions.WriteCsv(grid, csv);
            string[] lines = File.ReadAllLines(csv);
            Assert.StartsWith("IDENTYFIKATOR;NR JEDN EWID;NR OBRĘBU", lines[0]);
            Assert.Equal(new[] { "146502_8.0001.G1", "146502_8.0002.G2" }, lines.Skip(1).Select(l => l.Split(';')[0]));
            form.Close();
        });
    }

    [Fact]
    public void PointsButton_ListsTheOwnersOfTheUnitsParcels_WithTheirBoundaryPoints()
    {
        Window(window =>
        {
            Link(window);
            Select(Field<ExDataGridView>(window, "upperGrid1"), 0);
            Handler(window, "PointsButton_Click");
            FeatureRegisterForm form = Application.OpenForms.OfType<FeatureRegisterForm>().Single();
            // Both parcels carry the same point and owner, so the register holds a single row: the
            // person with the point's number.
            object owner = Assert.Single(Rows(Field<ExDataGridView>(form, "dataGridView")));
            Assert.Equal("146502_8.0001.101", owner.GetType().GetProperty("PunktyGraniczne").GetValue(owner));
            Assert.Equal("PL.PZGiK.1.EGiB_OF1", ((DeterminationBase)owner).FeatureMember.IdBezWersji);
            form.Close();
        });
    }

    // A test-only polygon whose text is real WKT, which the blank table keeps 008 from writing.
    class WktPolygon : Temporal.Polygon
    {
        /// <summary>
        /// Builds the exterior ring from consecutive x, y pairs; an odd last value is dropped by
        /// the integer halving.
        /// </summary>
        public WktPolygon(params double[] xy) : base(new Temporal.ExteriorRing(new Temporal.LinearRing(new App.Geometry.PositionList(Enumerable.Range(0, xy.Length / 2).Select(i => new App.Geometry.Position(xy[2 * i], xy[2 * i + 1])).ToList())))) { }
        /// <summary>
        /// Closes the ring by repeating the first coordinate and formats with the invariant
        /// culture. (0, 0, 10, 0, 10, 10, 0, 10) gives "POLYGON ((0 0, 10 0, 10 10, 0 10, 0 0))".
        /// </summary>
        public override string GetKey() => "POLYGON ((" + string.Join(", ", Coordinates.Concat(Coordinates.Take(1)).Select(p => FormattableString.Invariant($"{p.X} {p.Y}"))) + "))";
    }

    [Fact]
    public void Exports_WriteTheLowerGridsParcelsAsDxfAndShapefile_AndReportAGmlFailure()
    {
        Window(window =>
        {
            Link(window);
            // Only D1 gets the 10 m square; D2 keeps its loaded shape.
            Feature<EGB_DzialkaEwidencyjna>(window, "PL.PZGiK.1.EGiB_D1").Geometria = new WktPolygon(0, 0, 10, 0, 10, 10, 0, 10);
            Select(Field<ExDataGridView>(window, "upperGrid1"), 0);
            // Tab 2 of the lower grids lists the selected unit's parcels, which the DXF export
            // writes.
            Field<TabControl>(window, "lowerTabControl").SelectedIndex = 2;

            string dxf = Path.Combine(dir, "parcels.dxf");
            Assert.Empty(User(() => Handler(window, "ExportDxfMenuItem_Click"), dxf));
            string[] codes = File.ReadAllLines(dxf).Select(l => l.Trim()).ToArray();
            int polyline = Array.IndexOf(codes, "LWPOLYLINE");
            // The single polyline must sit in the ENTITIES section.
            Assert.True(polyline > Array.IndexOf(codes, "ENTITIES"));
            Assert.Equal(1, codes.Count(c => c == "LWPOLYLINE"));
            // A closed polyline (flag 1) through the four corners.
            Assert.Equal("1", codes[Array.IndexOf(codes, "70", polyline) + 1]);
            // Each vertex is a code 10 line followed by x, then code 20 and y. So x is at i + 1
            // and y at i + 3, and the first four give the square without a repeated closing
            // corner.
            var vertices = Enumerable.Range(polyline, codes.Length - polyline).Where(i => codes[i] == "10").Take(4).Select(i => double.Parse(codes[i + 1], System.Globalization.CultureInfo.InvariantCulture) + " " + double.Parse(codes[i + 3], System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(new[] { "0 0", "10 0", "10 10", "0 10" }, vertices);


            // 001's layer names are blank texts too: with them every layer is written to the same
            // file set, so, as in BdotTests, the layers get names here.
            var names = (string[])Type.GetType("App.Text.LookupTable, Bdot").GetField("StringCache", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // The cache is a shared static array, so a copy is kept and copied back into the same
            // array in finally. That way every holder of the array sees the original texts again.
            string[] blank = (string[])names.Clone();
            for (int i = 0; i < names.Length; i++)
                names[i] = "L" + i;
            try
            {
                var parcels = Rows(Field<ExDataGridView>(window, "lowerGrid3")).Cast<DeterminationBase>().Select(r => r.FeatureMember);
                RenderOptions.ExportShp(parcels, dir);
            }
            finally
            {
                blank.CopyTo(names, 0);
            }
            // Of the written shapefiles, only the parcel layer has both GmlId and PoleEwiden
            // fields.
            var written = Directory.GetFiles(dir, "*.shp").Select(f => NetTopologySuite.IO.Esri.Shapefile.ReadAllFeatures(f)).Single(l => l.Any(f => f.Attributes.Exists("GmlId") && f.Attributes.Exists("PoleEwiden")));
            // Ordered by id, D1's square has area 100 and D2's shape has area 0.
            Assert.Equal(new[] { 100.0, 0 }, written.OrderBy(f => (string)f.Attributes["GmlId"]).Select(f => f.Geometry.Area));

            // Every EGiB element name 008 writes is a blank text, so the writer throws and the
            // window reports it.
            string gml = Path.Combine(dir, "parcels.gml");
            // The failure surfaces as exactly one non-empty message box, and no GML file is left
            // behind.
            string message = Assert.Single(User(() => Handler(window, "ExportGmlMenuItem_Click"), gml));
            Assert.NotEmpty(message);
            Assert.False(File.Exists(gml));
        });
    }
}

/*
 * Tests the report builder and the report window against a small GML data set. Load reads
 * reports.gml into a new Manager, and Link fills in by hand the identifiers, unit links, boundary
 * points, shares and spouses before resolving references, so every test starts from a linked
 * collection. The direct tests call Raporty's builders, save in DOCX or PDF, and read the file
 * back through DocxRows or PdfTexts, which flatten tables and PDF text into strings. The window
 * tests run RenderOptions on an STA thread through Window, while User acts as the user on a second
 * thread and private handlers are invoked by reflection. Any test that changes
 * AppSettings.Default.Raporty_Format puts it back in a finally block. The class sits in xUnit's
 * "WinForms" collection, so it never runs in parallel with other classes in that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using App.DataBrowser;
using App.Geometry;
using Cadastre;
using ExControls;
using DocumentFormat.OpenXml.Packaging;
using GMLLib2.EGiB;
using GMLLib2.GML;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using Raporty;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

// 008's string table has no data, so a parcel's and a share's attributes and links do not load;
// the tests give them in code, as tests/AppTests.cs does, then let the collection link them.
// The data: parcel D1 (12/3) in unit G1, owned by the marriage of Jan and Ewa, bounded by points
// P1-P4; parcel D2 (14) in unit G2, owned by the commune, sharing the side P2-P3 with D1; D3
// (015, a number with a leading zero) in G2; building B1 (number 1) and B2 (number 01).
[Collection("WinForms")]
public class AppReportTests
{
    /// <summary>
    /// The folder of report data beside the test assembly.
    /// </summary>
    static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "reports");
    /// <summary>
    /// One report builder shared by every test in the class.
    /// </summary>
    static readonly App.DataBrowser.Raporty Raporty = new App.DataBrowser.Raporty();

    /// <summary>
    /// Builds a full feature identifier from its local part; for example "D1" gives
    /// "PL.PZGiK.1.EGiB_D1".
    /// </summary>
    static string Id(string local) => "PL.PZGiK.1.EGiB_" + local;

    /// <summary>
    /// Each call builds a new Manager, so the Changes test can edit one load without touching the
    /// other.
    /// </summary>
    static Manager Load()
    {
        Manager manager = new Manager(Path.Combine(Data, "reports.gml"));
        // Without this step the parcels, shares and marriage keep their unset links and the
        // reports have nothing to follow.
        Link(manager.FeatureCollection);
        return manager;
    }

    /// <summary>
    /// Sets the values that do not load from the file, then resolves every XLink at once. The test
    /// fails if ResolveReferences returns any entry, so a misspelt identifier stops every test that
    /// loads data.
    /// </summary>
    static void Link(FeatureCollection features)
    {
        // Adds a boundary point reference for each point in the order given; consecutive points
        // form the parcel's sides.
        void Parcel(string id, string idDzialki, string unit, params string[] points)
        {
            var parcel = (EGB_DzialkaEwidencyjna)features.FindById(Id(id));
            parcel.IdDzialki = idDzialki;
            parcel.JRG2 = new Reference<EGB_DzialkaEwidencyjna, EGB_JednostkaRejestrowaGruntow>(new XLink(Id(unit)));
            foreach (string point in points)
                parcel.PunktGranicyDzialki.Add(new Reference<EGB_DzialkaEwidencyjna, EGB_PunktGraniczny>(new XLink(Id(point))));
        }
        // A share with numerator 1 that ties a subject to a register unit.
        void Share(string id, string subject, string unit)
        {
            var share = (EGB_UdzialWeWlasnosci)features.FindById(Id(id));
            share.LicznikUlamkaOkreslajacegoWartoscUdzialu = 1;
            share.PodmiotUdzialuWlasnosci = new Reference<EGB_UdzialWeWlasnosci, EGB_Podmiot>(new XLink(Id(subject)));
            share.PrzedmiotUdzialuWlasnosci = new Reference<EGB_UdzialWeWlasnosci, EGB_JednostkaRejestrowa>(new XLink(Id(unit)));
        }
        // D1 runs P1 to P4, which gives four sides; D2 lists P3 then P2, so it holds the side
        // P2-P3 in the reverse direction.
        Parcel("D1", "146502_8.0001.12/3", "G1", "P1", "P2", "P3", "P4");
        Parcel("D2", "146502_8.0001.14", "G2", "P3", "P2");
        // D3 has no boundary points, and its number keeps a leading zero.
        Parcel("D3", "146502_8.0001.015", "G2");
        Share("U1", "M1", "G1");
        Share("U2", "I1", "G2");
        // Two persons are linked to the marriage, which lets the reports list the spouses
        // separately.
        var marriage = (EGB_Malzenstwo)features.FindById(Id("M1"));
        marriage.OsobaFizyczna2 = new Reference<EGB_Malzenstwo, EGB_OsobaFizyczna>(new XLink(Id("OF1")));
        marriage.OsobaFizyczna3 = new Reference<EGB_Malzenstwo, EGB_OsobaFizyczna>(new XLink(Id("OF2")));
        Assert.Empty(features.ResolveReferences());
    }

    /// <summary>
    /// Looks up a feature of the given manager by its local identifier.
    /// </summary>
    static FeatureMember Feature(Manager manager, string id) => manager.FeatureCollection.FindById(Id(id));

    /// <summary>
    /// A fresh path in the temporary folder whose extension is the lowercased format name;
    /// FormatRaportu.PDF gives "report-&lt;32 hex digits&gt;.pdf".
    /// </summary>
    static string TempFile(FormatRaportu format) => Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N") + "." + format.ToString().ToLowerInvariant());

    /// <summary>
    /// The table rows of a DOCX file, each as its cells joined by '|'.
    /// </summary>
    static List<string> DocxRows(string path)
    {
        // Opened read-only. Descendants also reaches rows of nested tables, and an empty cell
        // leaves nothing between two '|' signs.
        using (WordprocessingDocument document = WordprocessingDocument.Open(path, false))
            return document.MainDocumentPart.Document.Body.Descendants<W.TableRow>().Select(r => string.Join("|", r.Elements<W.TableCell>().Select(c => c.InnerText))).ToList();
    }

    /// <summary>
    /// The texts shown in a PDF file: its glyph strings read through the fonts' ToUnicode maps,
    /// without the zero-width breaks DocumentBuilder puts into table cells.
    /// </summary>
    static List<string> PdfTexts(string path)
    {
        // Every object that has a stream is read as its unfiltered bytes. ISO-8859-1 maps each
        // byte to exactly one character, so the hex and operator text survive unchanged.
        List<string> streams = new List<string>();
        using (PdfDocument pdf = PdfReader.Open(path, PdfDocumentOpenMode.Import))
            foreach (PdfDictionary dictionary in pdf.Internals.GetAllObjects().OfType<PdfDictionary>().Where(d => d.Stream != null))
                streams.Add(Encoding.GetEncoding("ISO-8859-1").GetString(dictionary.Stream.UnfilteredValue));
        // Each bfrange entry <start><end><dest> maps start to dest and every following code to the
        // next character. For example <0003><0005><0041> gives 0003→A, 0004→B and 0005→C. Keys are
        // stored as four uppercase hex digits.
        var glyphs = new Dictionary<string, char>();
        foreach (Match m in Regex.Matches(string.Join("\n", streams.Where(s => s.Contains("bfrange"))), @"<(\w{4})><(\w{4})><(\w{4})>"))
            for (int g = Convert.ToInt32(m.Groups[1].Value, 16), u = Convert.ToInt32(m.Groups[3].Value, 16); g <= Convert.ToInt32(m.Groups[2].Value, 16); g++, u++)
                glyphs[g.ToString("X4")] = (char)u;
        // Takes the hex operand of each Tj, removes whitespace, splits it into four-digit glyph
        // codes, looks each one up in uppercase and drops U+200C. Every glyph code must be in the
        // map, or the lookup throws.
        return streams.SelectMany(s => Regex.Matches(s, @"<([\w\s]*)> Tj").Cast<Match>()).Select(m => Regex.Replace(m.Groups[1].Value, @"\s", ""))
            .Select(hex => new string(Enumerable.Range(0, hex.Length / 4).Select(i => glyphs[hex.Substring(4 * i, 4).ToUpperInvariant()]).Where(c => c != '\u200C').ToArray())).ToList();
    }

    /// <summary>
    /// The same unit report is written once as DOCX and once as PDF; D1's unit is G1.
    /// </summary>
    [Fact]
    public void RegisterUnit_OfAParcel_ShowsTheUnitAndItsShares_InDocxAndPdf()
    {
        Manager manager = Load();
        string docx = TempFile(FormatRaportu.DOCX), pdf = TempFile(FormatRaportu.PDF);
        Assert.True(Raporty.Save(Raporty.RegisterUnit(Feature(manager, "D1"), true, true), docx, FormatRaportu.DOCX));
        Assert.True(Raporty.Save(Raporty.RegisterUnit(Feature(manager, "D1"), true, true), pdf, FormatRaportu.PDF));

        List<string> rows = DocxRows(docx);
        Assert.Contains("IDENTYFIKATOR|146502_8.0001.1", rows);
        Assert.Contains("DZIAŁKI|146502_8.0001.12/3", rows);
        // One row holds both spouses, because the marriage is the share's subject.
        Assert.Contains(rows, r => r.Contains("Kowalski Jan") && r.Contains("Kowalska Ewa"));
        Assert.Contains("146502_8.0001.1", PdfTexts(pdf));
        // A person is not a parcel, so the builder returns null.
        Assert.Null(Raporty.RegisterUnit(Feature(manager, "OF1"), true, true));
    }

    /// <summary>
    /// With false the marriage stays in one row; with true each spouse gets a row of their own.
    /// D2's owner never appears, because only D1's shares are followed.
    /// </summary>
    [Fact]
    public void Owners_OfAParcel_AreItsShareholders_OrTheSpousesOneByOne()
    {
        Manager manager = Load();
        string together = TempFile(FormatRaportu.DOCX), separately = TempFile(FormatRaportu.DOCX);
        Assert.True(Raporty.Save(Raporty.Owners(Feature(manager, "D1"), false), together, FormatRaportu.DOCX));
        Assert.True(Raporty.Save(Raporty.Owners(Feature(manager, "D1"), true), separately, FormatRaportu.DOCX));

        Assert.Equal(2, DocxRows(together).Count);
        Assert.Contains(DocxRows(together), r => r.Contains("Kowalski Jan") && r.Contains("Kowalska Ewa"));
        List<string> people = DocxRows(separately);
        Assert.Equal(3, people.Count);
        Assert.Contains(people, r => r.Contains("Kowalski") && !r.Contains("Kowalska"));
        Assert.Contains(people, r => r.Contains("Kowalska") && !r.Contains("Kowalski"));
        Assert.DoesNotContain(people, r => r.Contains("Gmina"));
    }

    [Fact]
    public void Parcel_ShowsItsIdentifierUnitAndLandUseClasses()
    {
        Manager manager = Load();
        var parcel = (EGB_DzialkaEwidencyjna)Feature(manager, "D1");
        // The land-use class is added in code, so the report has one to show; 0.012 ha is expected
        // back as "0.012".
        parcel.Klasouzytek.Add(new EGB_Klasouzytek(EGB_OFU.ArableLand, new PrecisionValue(0.012, UOM.Hectare, null), EGB_OZU.ArableLand, EGB_OZK.ClassIIIa));
        string pdf = TempFile(FormatRaportu.PDF), docx = TempFile(FormatRaportu.DOCX);
        Assert.True(Raporty.Save(Raporty.Parcel(parcel), docx, FormatRaportu.DOCX));
        Assert.True(Raporty.Save(Raporty.Parcel(parcel), pdf, FormatRaportu.PDF));

        List<string> rows = DocxRows(docx);
        Assert.Contains("IDENTYFIKATOR|146502_8.0001.12/3", rows);
        Assert.Contains("JRG2|146502_8.0001.1", rows);
        Assert.Contains("grunt orny|grunt orny|IIIa|0.012", rows);
        Assert.Contains("146502_8.0001.12/3", PdfTexts(pdf));
        // A person gets no parcel report, so the builder returns null.
        Assert.Null(Raporty.Parcel(Feature(manager, "OF1")));
    }

    [Fact]
    public void Determination_ListsTheOwnersOfTheParcelAndOfItsNeighbour_WithTheSidesTheyShare()
    {
        Manager manager = Load();
        string docx = TempFile(FormatRaportu.DOCX);
        // The owner of the neighbouring parcel is found through the shared points P2 and P3.
        Assert.True(Raporty.Save(Raporty.Determination(Feature(manager, "D1")), docx, FormatRaportu.DOCX));

        // D1's sides run P1-P2, P2-P3, P3-P4, P4-P1; D2 holds P2 and P3, so its owner is called
        // to side 2 only. The owners of D1 come one by one (the two spouses).
        List<string> rows = DocxRows(docx);
        Assert.Equal(4, rows.Count);
        Assert.Contains(rows, r => r.StartsWith("Gmina Testowo|") && r.Split('|').Contains("2"));
        Assert.Contains(rows, r => r.StartsWith("Kowalski Jan|"));
        Assert.Contains(rows, r => r.StartsWith("Kowalska Ewa|"));
        // A person is not a parcel, so no determination report is built for it.
        Assert.Null(Raporty.Determination(Feature(manager, "OF1")));
    }

    [Fact]
    public void Areas_OfAParcel_CompareItsRegisteredAndMeasuredArea_InPdfThrough011AndInDocx()
    {
        Manager manager = Load();
        var parcel = (EGB_DzialkaEwidencyjna)Feature(manager, "D1");
        // Registered area 0.0120 ha.
        parcel.PoleEwidencyjne = new PrecisionValue(0.0120, UOM.Hectare, null);
        // A 10 by 10 square covers 100 square units, which the report shows as 0.0100. Against the
        // registered area this gives 0.0120 − 0.0100 = 0.0020.
        parcel.Geometria = new Temporal.Polygon(new Temporal.LinearRing(new PositionList(new List<Position> { new Position(0, 0), new Position(0, 10), new Position(10, 10), new Position(10, 0), new Position(0, 0) })));
        string pdf = TempFile(FormatRaportu.PDF), docx = TempFile(FormatRaportu.DOCX);
        Assert.True(Raporty.Save(Raporty.Areas(parcel), pdf, FormatRaportu.PDF));
        Assert.True(Raporty.Save(Raporty.Areas(parcel), docx, FormatRaportu.DOCX));

        Assert.Contains("146502_8.0001.12/3|0.0120|0.0100|0.0020|17", DocxRows(docx));
        Assert.Contains("0.0100", PdfTexts(pdf));
    }

    [Fact]
    public void Changes_OfAParcel_AgainstAnotherVersion_ListTheChangedValues()
    {
        // Two separate loads, so each version can carry its own area.
        Manager first = Load(), second = Load();
        ((EGB_DzialkaEwidencyjna)Feature(first, "D1")).PoleEwidencyjne = new PrecisionValue(0.0120, UOM.Hectare, null);
        ((EGB_DzialkaEwidencyjna)Feature(second, "D1")).PoleEwidencyjne = new PrecisionValue(0.0150, UOM.Hectare, null);
        string docx = TempFile(FormatRaportu.DOCX);
        Assert.True(Raporty.Save(Raporty.Changes(Feature(second, "D1"), first.FeatureCollection), docx, FormatRaportu.DOCX));

        List<string> rows = DocxRows(docx);
        // A header row and one changed value; the row ends with the old value and then the new
        // one.
        Assert.Equal(2, rows.Count);
        Assert.EndsWith("|0.012|0.015", rows[1]);
        // D2 is the same in both versions, so its report holds a single row.
        Assert.Single(DocxRows(WriteDocx(Raporty.Changes(Feature(second, "D2"), first.FeatureCollection))));
    }

    /// <summary>
    /// Saves the report as DOCX in a new temporary file and returns the path.
    /// </summary>
    static string WriteDocx(App.DataBrowser.Raporty.Report report)
    {
        string docx = TempFile(FormatRaportu.DOCX);
        Assert.True(Raporty.Save(report, docx, FormatRaportu.DOCX));
        return docx;
    }

    [Fact]
    public void Validation_OfAnObject_ListsItsRecordsAndNoneOfTheOthers()
    {
        Manager manager = Load();
        // Validate runs over the whole collection, so its records include errors of other objects
        // such as D2.
        List<ExportRecord> records = new BuildingCollector(manager.FeatureCollection).Validate(new[] { 1080 });
        List<string> rows = DocxRows(WriteDocx(Raporty.Validation(Feature(manager, "D1"), records)));

        Assert.True(rows.Count > 1);
        // Every row after the first must start with rule 1080 and D1's identifier, which shows
        // that the report filters by object.
        Assert.All(rows.Skip(1), r => Assert.StartsWith("1080|" + Feature(manager, "D1").Id + "|", r));
        Assert.Contains(records, r => r.BlednyObiekt == Feature(manager, "D2"));
    }

    [Fact]
    public void Subject_ShowsItsDataAndTheSharesItHolds()
    {
        Manager manager = Load();
        List<string> rows = DocxRows(WriteDocx(Raporty.Subject(Feature(manager, "I1"))));

        // I1 is the institution that holds the share in G2.
        Assert.Contains("Instytucja|Gmina Testowo", rows);
        // Its share row names the unit G2 and its parcel D2.
        Assert.Contains(rows, r => r.StartsWith("|146502_8.0001.2|146502_8.0001.14") && r.EndsWith("|1||Gmina Testowo|||"));
        // A parcel is not a subject, so the builder returns null.
        Assert.Null(Raporty.Subject(Feature(manager, "D1")));
    }

    /// <summary>
    /// Reads a private instance field by name; a wrong name makes GetField return null, and the
    /// call then throws.
    /// </summary>
    static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

    /// <summary>
    /// Calls a private event handler as a click would, with a null sender and EventArgs.Empty.
    /// </summary>
    static void Handler(object owner, string name) => owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });

    /// <summary>
    /// Uses the row's first visible cell, because WinForms does not allow an invisible cell to be
    /// made current.
    /// </summary>
    static void Select(ExDataGridView grid, int row) => grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);

    // Runs the test on an STA thread with the window shown on reports.gml, its features linked.
    static void Window(Action<RenderOptions> test)
    {
        // Whatever the STA thread throws is kept here and rethrown on the test thread, with the
        // full text so its stack trace is kept.
        Exception error = null;
        var thread = new Thread(() =>
        {
            try
            {
                // WinForms windows and dialogs need a single-threaded apartment.
                using (var window = new RenderOptions(Path.Combine(Data, "reports.gml")))
                    try
                    {
                        Link(window.Manager.FeatureCollection);
                        // Mono's file dialogs start in the folder last used on the machine and,
                        // where that is gone, do not close; they start in the data folder.
                        Field<FileDialog>(window, "saveFileDialog").InitialDirectory = Field<FileDialog>(window, "openFileDialog").InitialDirectory = Data;
                        // DoEvents lets the shown window handle its pending messages before the
                        // test acts on it.
                        window.Show();
                        Application.DoEvents();
                        test(window);
                    }
                    finally
                    {
                        // Forms are disposed newest first, so no dialog or child form outlives the
                        // test.
                        foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                            form.Dispose();
                    }
            }
            catch (Exception e) { error = e; }
        });
        // Must be set before Start; after Start the apartment can no longer be changed.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        // Wraps the captured error; its ToString keeps the original type and trace.
        if (error != null) throw new Exception(error.ToString());
    }

    // Acts as the user while the action runs: a file dialog gets the file name; a message box is
    // counted and answered with its first button (OK). Returns how many message boxes were shown.
    static int User(Action action, string file = null)
    {
        // Counted on the UI thread inside Invoke and read only after Join.
        int messages = 0;
        bool done = false;
        var user = new Thread(() =>
        {
            var seen = new HashSet<Form>();
            // Polls every 100 ms until the action has returned.
            while (!done)
            {
                Thread.Sleep(100);
                Form[] open;
                // OpenForms can change while it is being copied; that case throws
                // InvalidOperationException, and the copy is retried on the next pass.
                try { open = Application.OpenForms.Cast<Form>().ToArray(); } catch (InvalidOperationException) { continue; }
                // seen.Add returns false for a form already handled, so each modal form is
                // answered only once.
                foreach (Form dialog in open.Where(f => f.Modal && seen.Add(f)))
                    try
                    {
                        // Invoke runs the answer on the dialog's own UI thread, which its controls
                        // require.
                        dialog.Invoke((Action)(() =>
                        {
                            var controls = dialog.Controls.Cast<Control>().ToList();
                            // A file dialog is recognised by its editable plain ComboBox, the file
                            // name box. Subclasses are excluded by the exact type check.
                            ComboBox name = controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                            if (name != null)
                            {
                                name.Text = file;
                                // Clicks the first visible button that has no DialogResult of its
                                // own, the one that accepts the name typed in.
                                controls.OfType<Button>().First(b => b.Visible && b.DialogResult == DialogResult.None).PerformClick();
                            }
                            else
                            {
                                // Any other modal form counts as a message box and gets its first
                                // button.
                                messages++;
                                controls.OfType<Button>().First().PerformClick();
                            }
                        }));
                    }
                    catch (ObjectDisposedException) { }
                    catch (InvalidOperationException) { }
            }
        }) { IsBackground = true };
        // The flag is set in finally, so the helper thread stops and is joined even when the
        // action throws.
        user.Start();
        try { action(); }
        finally { done = true; user.Join(); }
        return messages;
    }

    [Fact]
    public void ReportItems_WriteTheSelectedObjectsReport_InTheFormatTheSettingsName()
    {
        // The setting is shared state, so its value is kept here and restored after the test.
        FormatRaportu format = AppSettings.Default.Raporty_Format;
        try
        {
            Window(window =>
            {
                var upper = Field<ExDataGridView>(window, "upperGrid1");
                // Moving to row 1 and back makes row 0 current through a change of the current
                // cell, rather than leaving it where the grid started.
                Select(upper, 1);
                Select(upper, 0);
                AppSettings.Default.Raporty_Format = FormatRaportu.DOCX;
                string docx = TempFile(FormatRaportu.DOCX);
                // No message box is expected; the only dialog is the file dialog, which gets the
                // DOCX path.
                Assert.Equal(0, User(() => Handler(window, "ReportMenuItem1_Click"), docx));
                Assert.Contains("IDENTYFIKATOR|146502_8.0001.1", DocxRows(docx));

                // The lower grid's re-establishment item: the owners of the parcel's points.
                Field<TabControl>(window, "lowerTabControl").SelectedIndex = 2;
                Select(Field<ExDataGridView>(window, "lowerGrid3"), 0);
                AppSettings.Default.Raporty_Format = FormatRaportu.PDF;
                string pdf = TempFile(FormatRaportu.PDF);
                Assert.Equal(0, User(() => Handler(window, "LowerReportMenuItem7_Click"), pdf));
                List<string> texts = PdfTexts(pdf);
                Assert.Contains("146502_8.0001.12/3", texts);
                // One text must carry an identifier that begins "146502_8.0001.102".
                Assert.Contains(texts, t => t.Contains("146502_8.0001.102"));
            });
        }
        finally { AppSettings.Default.Raporty_Format = format; }
    }

    [Fact]
    public void ReportItem_WithNothingSelected_SaysSo_AndWritesNothing()
    {
        Window(window =>
        {
            // No unit has a possession share, so the lower grid of them is empty.
            Select(Field<ExDataGridView>(window, "upperGrid1"), 0);
            // With no rows in the grid, nothing is selected for the report.
            Assert.Equal(0, Field<ExDataGridView>(window, "lowerGrid2").Rows.Count);
            Field<TabControl>(window, "lowerTabControl").SelectedIndex = 1;
            string file = TempFile(AppSettings.Default.Raporty_Format);
            // Exactly one message box appears, and no file is written.
            Assert.Equal(1, User(() => Handler(window, "LowerReportMenuItem2_Click"), file));
            Assert.False(File.Exists(file));
        });
    }

    [Fact]
    public void BatchReport_WritesOneFilePerRowOfTheGrid_AndTheUpperReportATableOfThem()
    {
        Window(window =>
        {
            string folder = Path.Combine(Path.GetTempPath(), "reports-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var upper = Field<ExDataGridView>(window, "upperGrid1");
            // Writes one file for each row of the upper grid into the new folder.
            List<string> files = window.BatchReport(1, upper, folder);

            // Each file is named after its unit's full identifier plus the lowercased format of
            // the setting.
            Assert.Equal(new[] { Id("G1"), Id("G2") }.Select(id => Path.Combine(folder, id + "." + AppSettings.Default.Raporty_Format.ToString().ToLowerInvariant())), files.OrderBy(f => f));
            // The folder holds those files and nothing else.
            Assert.Equal(files.OrderBy(f => f), Directory.GetFiles(folder).OrderBy(f => f));

            string table = TempFile(FormatRaportu.DOCX);
            FormatRaportu format = AppSettings.Default.Raporty_Format;
            AppSettings.Default.Raporty_Format = FormatRaportu.DOCX;
            try { Assert.Equal(0, User(() => Handler(window, "UpperReportMenuItem_Click"), table)); }
            finally { AppSettings.Default.Raporty_Format = format; }
            // Skipping the header, the first column lists the two units in grid order.
            Assert.Equal(new[] { "146502_8.0001.1", "146502_8.0001.2" }, DocxRows(table).Skip(1).Select(r => r.Split('|')[0]));
        });
    }

    [Fact]
    public void ValidationDialog_ListsTheParcelsAndBuildingsWhoseNumbersBreakTheRule()
    {
        Window(window =>
        {
            var options = new MainForm2(window);
            options.Show();
            // Each check asks, runs, tells the count and opens the validation window.
            Assert.Equal(2, User(() => Handler(options, "parcelNumbersMenuItem_Click")));
            Assert.Equal(2, User(() => Handler(options, "buildingNumbersMenuItem_Click")));

            // Only B2 and D3 are reported, the two objects whose numbers carry a leading zero.
            Assert.Equal(new[] { Feature(window.Manager, "B2").Id, Feature(window.Manager, "D3").Id }, window.FormWalidacja.Errors.Select(e => e.BlednyObiekt).OrderBy(id => id));

            // A picked orthophoto already in the list is selected, as a new one is.
            var list = Field<ComboBox>(options, "orthophotoComboBox");
            string known = Path.Combine(Data, "reports.gml");
            // The list starts with the known file and another entry, and the other entry is
            // selected.
            list.Items.AddRange(new[] { known, "other.png" });
            list.SelectedIndex = 1;
            Field<FileDialog>(options, "openFileDialog").InitialDirectory = Data;
            User(() => Handler(options, "browseOrthophotoButton_Click"), known);
            // Picking a file already in the list selects that entry, and the count shows it was
            // not added a second time.
            Assert.Equal(known, list.SelectedItem);
            Assert.Equal(2, list.Items.Count);
        });
    }
}

/*
 * Tests the licence check, the loading and saving of licence files, the activation dialog's load
 * path and the self-closing splash form. Every form runs on its own STA thread through Sta, which
 * hands any exception back to the test thread. The activation test starts a second background
 * thread that plays the user: it polls the open forms, fills the file dialog and closes each
 * message box while the button click runs modally on the form's thread. The "WinForms" collection
 * groups these tests so xUnit does not run them in parallel with each other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Licensing;
using MenadzerLicencji;
using Xunit;

[Collection("WinForms")]
public class LicensingTests
{
    // The program hands the dialogs its licence holder; the tests hand in this one.
    class Holder : ILicenseHolder
    {
        public License Licencja { get; set; }
        public string Licencja_lokalizacja { get; set; }
    }

    /// <summary>
    /// The accepted extent in the check test lies inside this box; the refused one differs only in
    /// its first coordinate, 4999000, which is below 5000100.
    /// </summary>
    static readonly BoundingBox Zakres = new BoundingBox(5000100, 6000100, 5009900, 6009900);

    // Only licences that the check refuses are built, through the licence's own constructor;
    // the one accepted case is for the demo product, which every start gets anyway.
    static License Licence(DateTime expiry, List<string> workstations, Produkt product) =>
        new License("T/1/2024", "Test", expiry, workstations, new List<County> { new County("0000", "Testowy", "PL.TEST", Zakres) },
            new List<Produkt> { product }, null);

    /// <summary>
    /// Finds a type by its name in the anchor's assembly and returns the result of its public
    /// static parameterless getter; a wrong type or getter name ends in a NullReferenceException.
    /// </summary>
    static string Table(Type anchor, string table, string getter) =>
        (string)anchor.Assembly.GetType(table).GetMethod(getter, BindingFlags.Static | BindingFlags.Public).Invoke(null, null);

    /// <summary>
    /// WinForms dialogs need a single-threaded apartment, so the action runs on a fresh STA thread
    /// and the caller waits for it to finish.
    /// </summary>
    static void Sta(Action action)
    {
        Exception error = null;
        var thread = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        // The caught exception's full text, inner stack trace included, becomes the message, so a
        // failure inside the thread shows where it happened.
        if (error != null) throw new Exception(error.ToString());
    }

    [Fact]
    public void IsValidFor_RefusesOtherProductWorkstationCountyExtentAndPastDate()
    {
        License demo = Licence(DateTime.Now.AddYears(1), null, Produkt.Demo);
        var inside = new BoundingBox(5000200, 6000200, 5000300, 6000300);
        // A null workstation list passes here, so the refusal below comes only from listing one id
        // that differs from this machine's ComputerId.
        Assert.True(demo.IsValidFor(Produkt.Demo, "PL.TEST", inside));
        Assert.False(demo.IsValidFor(Produkt.GMLRejestrGruntow2_Pro));
        Assert.False(demo.IsValidFor(Produkt.Demo, "PL.INNY"));
        Assert.False(demo.IsValidFor(Produkt.Demo, "PL.TEST", new BoundingBox(4999000, 6000200, 5000300, 6000300)));
        Assert.False(Licence(DateTime.Now.AddDays(-1), null, Produkt.Demo).IsValidFor(Produkt.Demo));
        Assert.False(Licence(DateTime.Now.AddYears(1), new List<string> { "x" + demo.ComputerId }, Produkt.Demo).IsValidFor(Produkt.Demo));
    }

    [Fact]
    public void Load_RefusesAFileThatIsNoLicenceAndTheDemoLicence()
    {
        string garbage = Path.GetTempFileName(), demo = Path.GetTempFileName();
        File.WriteAllText(garbage, "not a licence");
        // The default licence is the demo one; saved to a file, it must be refused on load just
        // like plain text.
        new License().Save(demo);
        foreach (string path in new[] { garbage, demo })
            Assert.Throws<FileLoadException>(() => new License(path));
    }

    [Fact]
    public void ActivationDialog_LoadsAnExpiredLicenceFile_ShowsTheRefusalAndFallsBackToDemo()
    {
        string dir = Path.Combine(Path.GetTempPath(), "lic-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string file = Path.Combine(dir, "expired.lic");
        Licence(DateTime.Now.AddDays(-1), null, Produkt.Szybkie_Poprawki).Save(file);
        // The copy folder does not exist yet; the final assertion shows that the fallback writes a
        // licence at this path.
        var holder = new Holder { Licencja = new License(), Licencja_lokalizacja = Path.Combine(dir, "copy", "licence.lic") };
        var captions = new List<string>();
        int changed = 0;
        // Set only after the click returns, so the user thread keeps polling through every modal
        // dialog the click opens.
        bool done = false;
        Sta(() =>
        {
            var form = new LicenseActivation.LicenseForm(holder, false, () => changed++);
            // Mono's file dialog starts in the folder last used on the machine and, where that is
            // gone, does not close; it starts here instead.
            ((OpenFileDialog)typeof(LicenseActivation.LicenseForm).GetField("licenseFileDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).InitialDirectory = dir;
            form.Show();
            // Acts as the user: picks the file in the open dialog and confirms each message box.
            var user = new Thread(() =>
            {
                // Each form is handled once; a box that is still closing is not handled again.
                var seen = new HashSet<Form>();
                while (!done)
                {
                    Thread.Sleep(200);
                    Form[] open;
                    // OpenForms can change while the other thread enumerates it; that round is
                    // skipped and the next poll tries again.
                    try { open = Application.OpenForms.Cast<Form>().ToArray(); } catch (InvalidOperationException) { continue; }
                    foreach (Form dialog in open.Where(f => f != form && seen.Add(f)))
                    {
                        // A form that closed in the meantime is skipped.
                        if (!dialog.IsDisposed) try { dialog.Invoke((Action)(() =>
                        {
                            var controls = dialog.Controls.Cast<Control>().ToList();
                            // Only the file dialog has an editable ComboBox of exactly this type,
                            // its file name box; message boxes fall to the else branch.
                            ComboBox name = controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                            if (name != null)
                            {
                                name.Text = file;
                                // The first visible button without a preset DialogResult is taken
                                // as the dialog's open button.
                                controls.OfType<Button>().First(b => b.Visible && b.DialogResult == DialogResult.None).PerformClick();
                            }
                            else
                            {
                                captions.Add(dialog.Text);
                                dialog.Close();
                            }
                        })); } catch (ObjectDisposedException) { } catch (InvalidOperationException) { }
                    }
                }
            }) { IsBackground = true };
            user.Start();
            var load = (Button)typeof(LicenseActivation.LicenseForm).GetField("loadLicenseButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            // The click runs synchronously; the modal dialogs it opens pump messages on this
            // thread, which serves the user thread's Invoke calls.
            load.PerformClick();
            done = true;
            form.Close();
        });
        Type ui = typeof(LicenseActivation.LicenseForm);
        // Two boxes in this order, the refusal and then the demo fallback, both read from the
        // string table at run time.
        Assert.Equal(new[] { Table(ui, "Localization.UiStrings", "GetString6"), Table(ui, "Localization.UiStrings", "GetString8") }, captions);
        Assert.Equal(1, changed);
        // A fallback to demo means the same number as a fresh default licence.
        Assert.Equal(new License().NrLicencji, holder.Licencja.NrLicencji);
        Assert.Equal(Produkt.Demo, Assert.Single(holder.Licencja.Produkty));
        Assert.True(File.Exists(holder.Licencja_lokalizacja));
    }

    [Fact]
    public void Splash_ShowsTheLicenceAndClosesItself()
    {
        var holder = new Holder { Licencja = new License() };
        bool shown = false;
        string[] texts = null;
        var watch = System.Diagnostics.Stopwatch.StartNew();
        Sta(() =>
        {
            using (var splash = new Licensing.LicenseForm(holder, true, () => { }))
            {
                // The splash's own Shown handler paints it, then waits 3 s before it closes.
                splash.Paint += (s, e) => { shown = splash.Visible; texts = splash.Controls.Cast<Control>().Select(c => c.Text).ToArray(); };
                splash.ShowDialog();
            }
        });
        Assert.True(shown);
        // The splash closes itself only after its 3 s wait, so ShowDialog cannot return sooner.
        Assert.True(watch.ElapsedMilliseconds >= 3000);
        // Some control must show the licence number after a non-empty prefix.
        Assert.Contains(texts, t => t.EndsWith(holder.Licencja.NrLicencji) && t.Length > holder.Licencja.NrLicencji.Length);
    }
}

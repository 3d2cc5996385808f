/*
 * Drives two WinForms controls from ExControls on a real, shown form. The first is BatchFile's
 * file list with its add, remove-selected and clear actions. The second is ExDataGridView, whose
 * column layout comes from property attributes and which offers a text search. Every test body
 * runs through Sta on its own single-threaded-apartment thread. The xUnit collection attribute
 * keeps these tests from running in parallel with others in the same collection.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ExControls;
using Xunit;

[Collection("WinForms")]
public class ExControlsTests
{
    /// <summary>
    /// Bound row type whose attributes shape the grid. DisplayIndex orders the columns as Id 0,
    /// Note 1, Name 2, with the unattributed Plain last. ColumnWidth sets the widths,
    /// Visible(false) hides Id, and Multiline turns on wrapping for Note.
    /// </summary>
    public class Row
    {
        [DisplayIndex(2), ColumnWidth(120)] public string Name { get; set; }
        [ExControls.DisplayIndex((byte)0x00), Visible(false)] public string Id { get; set; }
        [DisplayIndexAttribute(1), ColumnWidth(300), Multiline] public string Note { get; set; }
        public int Plain { get; set; }
    }

    /// <summary>
    /// Runs the action on a new STA thread, since WinForms controls need one and xUnit worker
    /// threads are not guaranteed to be STA. It then joins that thread, so the test waits for the
    /// whole body to finish.
    /// </summary>
    static void Sta(Action action)
    {
        Exception error = null;
        var thread = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        // An exception caught on the worker thread would otherwise be lost. It is rethrown here,
        // wrapped with its full ToString, so the failing assertion's message and stack trace still
        // reach the test runner.
        if (error != null) throw new Exception(error.ToString());
    }

    [Fact]
    public void BatchFile_AddsEachFileOnce_RemovesSelectedAndClears()
    {
        string dir = Path.Combine(Path.GetTempPath(), "exctl-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string a = Path.Combine(dir, "a.gml"), b = Path.Combine(dir, "b.gml");
        // Writing 2048 ASCII 'x' characters with File.WriteAllText's default UTF-8 encoding, which
        // adds no BOM, gives a 2048-byte file that the Size assertion relies on.
        File.WriteAllText(a, new string('x', 2048));
        File.WriteAllText(b, "<gml/>");
        Sta(() =>
        {
            using (var form = new Form())
            {
                var batch = new BatchFile();
                form.Controls.Add(batch);
                form.Show();
                Assert.True(batch.ListaPlikow.AddIfNotExists(new Plik(a)));
                Assert.True(batch.ListaPlikow.AddIfNotExists(new Plik(b)));
                // A second Plik for a path already in the list is refused, so duplicates are
                // caught by path rather than by object identity.
                Assert.False(batch.ListaPlikow.AddIfNotExists(new Plik(a)));
                // A path that does not exist is still added and appears as the third row, whose OK
                // is false.
                batch.ListaPlikow.AddIfNotExists(new Plik(Path.Combine(dir, "missing.gml")));
                Assert.Equal(3, batch.dataGridViewListaPlikow.Rows.Count);
                Plik first = batch.ListaPlikow[0];
                Assert.True(first.OK);
                Assert.Equal(2048, first.Size);
                // 2048 bytes is shown as "2 KB". The comma is replaced so the check also passes in
                // cultures that write decimals with a comma.
                Assert.Equal("2 KB", first.SizeSimple.Replace(',', '.'));
                Assert.False(batch.ListaPlikow[2].OK);

                batch.dataGridViewListaPlikow.ClearSelection();
                batch.dataGridViewListaPlikow.Rows[0].Selected = true;
                batch.buttonUsunPliki.PerformClick();
                // Removing the selected first row leaves the other two in their original order.
                Assert.Equal(new[] { b, Path.Combine(dir, "missing.gml") }, batch.ListaPlikow.Select(p => p.FileName));
                Assert.Contains("2", batch.labelListaPlikow.Text);

                batch.buttonWyczyscListePlikow.PerformClick();
                Assert.Empty(batch.ListaPlikow);
                Assert.Equal(0, batch.dataGridViewListaPlikow.Rows.Count);
            }
        });
    }

    [Fact]
    public void ExDataGridView_BuildsColumnsFromAttributes_AndFindsRows()
    {
        Sta(() =>
        {
            using (var form = new Form())
            {
                var grid = new ExDataGridView { Dock = DockStyle.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
                form.Controls.Add(grid);
                form.Show();
                var rows = new BindingList<Row>
                {
                    new Row { Id = "ID-1", Name = "Kowalski", Note = "dz. 12/3" },
                    new Row { Id = "ID-2", Name = "Nowak", Note = "dz. 7" },
                    new Row { Id = "ID-3", Name = "Nowakowska", Note = "lokal" },
                };
                // Columns are generated when DataSource is set. The BindingSource wraps the list,
                // so CurrentObject can hand back the bound Row itself.
                grid.DataSource = new BindingSource { DataSource = rows };

                Assert.Equal(new[] { "Id", "Note", "Name", "Plain" },
                    grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.DataPropertyName));
                Assert.False(grid.Columns["Id"].Visible);
                Assert.Equal(120, grid.Columns["Name"].Width);
                Assert.Equal(300, grid.Columns["Note"].Width);
                Assert.Equal(DataGridViewTriState.True, grid.Columns["Note"].DefaultCellStyle.WrapMode);
                Assert.True(grid.Columns["Plain"].Visible);

                grid.CurrentCell = grid.Rows[0].Cells["Name"];
                // The search starts from the current cell in row 0 and ignores case, so "nowak"
                // first matches row 1.
                Assert.True(grid.Find("nowak", false));
                Assert.Same(rows[1], grid.CurrentObject);
                // Passing true adds the next match, row 2, to the selection instead of replacing
                // it, giving two selected rows. The following call with false lands on row 1 again
                // with a single selected row.
                Assert.True(grid.Find("nowak", true));
                Assert.Same(rows[2], grid.CurrentObject);
                Assert.Equal(2, grid.SelectedRows.Count);
                Assert.True(grid.Find("nowak", false));
                Assert.Same(rows[1], grid.CurrentObject);
                Assert.Equal(1, grid.SelectedRows.Count);
                // The hidden column is not searched, and text that is nowhere is not found.
                Assert.False(grid.Find("ID-", false));
                Assert.False(grid.Find("Wiśniewski", false));
            }
        });
    }
}

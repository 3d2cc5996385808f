/*
 * A user control that keeps a list of GML files chosen through a multiselect open dialog and shows
 * it in a read-only grid, with buttons to add, remove the selected rows or clear. The constructor
 * first builds the designer controls, then binds the grid to the private ListaPlikow instance and
 * configures its columns by name. Each click handler changes the list, then rewrites the label so
 * it shows the current item count.
 */
using System;
using System.Windows.Forms;

namespace ExControls
{
    public partial class BatchFile : UserControl
    {
        public BatchFile()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it configures the controls that call creates.
            InitializeInterface();
        }

        public ListaPlikow ListaPlikow { get { return listaPlikow; } }
        /// <summary>
        /// The one list shared by the grid binding and the public property; it is never reassigned
        /// here, so the binding stays attached to it.
        /// </summary>
        private ListaPlikow listaPlikow = new ListaPlikow();


        /// <summary>
        /// Konfiguruje wygląd kontrolki.
        /// </summary>
        private void InitializeInterface()
        {
            InitializeDataGridViewListaPlikow();
            InitializeToolTips();

            BackColor = System.Drawing.Color.Transparent;
            // The label is switched from the designer's Window color to transparent to match the
            // control.
            labelListaPlikow.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Konfiguruje parametry listy plików.
        /// </summary>
        private void InitializeDataGridViewListaPlikow()
        {
            dataGridViewListaPlikow.ReadOnly = true;
            dataGridViewListaPlikow.DataSource = listaPlikow;
            dataGridViewListaPlikow.AllowUserToResizeColumns = false;
            dataGridViewListaPlikow.AllowUserToResizeRows = false;
            dataGridViewListaPlikow.RowHeadersVisible = false;
            dataGridViewListaPlikow.ColumnHeadersVisible = false;

            // Columns are looked up by the names of the bound item's properties, so these lines
            // depend on the columns created by the binding above; an unknown name makes the
            // indexer return null.
            dataGridViewListaPlikow.Columns["OK"].DisplayIndex = 0;
            dataGridViewListaPlikow.Columns["OK"].Width = 30;

            // Size stays hidden, so the grid shows the size only through SizeSimple.
            dataGridViewListaPlikow.Columns["Size"].Visible = false;
            dataGridViewListaPlikow.Columns["Size"].DisplayIndex = 1;

            dataGridViewListaPlikow.Columns["SizeSimple"].DisplayIndex = 2;
            dataGridViewListaPlikow.Columns["SizeSimple"].HeaderText = "ROZMIAR";
            dataGridViewListaPlikow.Columns["SizeSimple"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dataGridViewListaPlikow.Columns["FileName"].DisplayIndex = 3;
            dataGridViewListaPlikow.Columns["FileName"].HeaderText = "NAZWA PLIKU";
            dataGridViewListaPlikow.Columns["FileName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Konfiguruje dymki do przycisków.
        /// </summary>
        private void InitializeToolTips()
        {
            new ToolTip().SetToolTip(buttonDodajPliki, "Dodaj pliki do listy");
            new ToolTip().SetToolTip(buttonUsunPliki, "Usuń pliki z listy");
            new ToolTip().SetToolTip(buttonWyczyscListePlikow, "Wyczyść listę plików");
        }


        /// <summary>
        /// Dodaje wybrane pliki do listy.
        /// </summary>
        private void DodajPliki()
        {
            // Each selected path becomes a new Plik passed to AddIfNotExists instead of a plain
            // add.
            foreach (var plik in openFileDialog.FileNames)
                listaPlikow.AddIfNotExists(new Plik(plik));
        }

        /// <summary>
        /// Usuwa zaznaczone pliki z listy.
        /// </summary>
        private void UsunPliki()
        {
            foreach (DataGridViewRow dataGridViewRow in dataGridViewListaPlikow.SelectedRows)
                listaPlikow.Remove((Plik)dataGridViewRow.DataBoundItem);
        }

        /// <summary>
        /// Czyści listę plików.
        /// </summary>
        private void WyczyscPliki()
        {
            listaPlikow.Clear();
        }


        private void ButtonWyczyscListePlikow_Click(object sender, EventArgs e)
        {
            WyczyscPliki();
            // After clearing, the label loses its count suffix instead of showing zero.
            labelListaPlikow.Text = "Lista plików:";
        }

        private void ButtonUsunPliki_Click(object sender, EventArgs e)
        {
            if (dataGridViewListaPlikow.SelectedRows != null && dataGridViewListaPlikow.SelectedRows.Count > 0)
                UsunPliki();

            // The count is refreshed even when no row was selected.
            labelListaPlikow.Text = string.Format("Lista plików ({0}):", listaPlikow.Count);
        }

        private void ButtonDodajPliki_Click(object sender, EventArgs e)
        {
            // Only an OK result adds files; cancelling leaves both the list and the label
            // unchanged.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                DodajPliki();
                labelListaPlikow.Text = string.Format("Lista plików ({0}):", listaPlikow.Count);
            }
        }
    }
}

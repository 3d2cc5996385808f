using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ExControls
{
    /// <summary>
    /// Siatka okien aplikacji. Kolumny tworzone z typu powiązanego przyjmują kolejność, szerokość,
    /// widoczność i zawijanie z atrybutów DisplayIndex, ColumnWidth, Visible i Multiline właściwości.
    /// </summary>
    public class ExDataGridView : DataGridView
    {
        private bool columnsAdded;

        public string Title { get; set; }

        /// <summary>
        /// Kolor tła nagłówka kolumny bieżącej komórki.
        /// </summary>
        public Color ColumnHeaderCellHighlightBackColor { get; set; }

        /// <summary>
        /// Kolor tła nagłówka zaznaczonego wiersza.
        /// </summary>
        public Color RowHeaderCellHighlightBackColor { get; set; }

        /// <summary>
        /// Obiekt powiązany z bieżącym wierszem; null, gdy nie ma bieżącego wiersza.
        /// </summary>
        public object CurrentObject
        {
            get { return CurrentRow?.DataBoundItem; }
        }

        /// <summary>
        /// Szuka, od wiersza po bieżącym, pierwszej widocznej komórki zawierającej tekst (bez względu
        /// na wielkość liter) i czyni ją bieżącą. Zwraca false, gdy nic nie znaleziono.
        /// </summary>
        public bool Find(string text, bool addToSelection)
        {
            if (string.IsNullOrEmpty(text) || Rows.Count == 0)
                return false;
            int start = CurrentCell != null ? CurrentCell.RowIndex + 1 : 0;
            for (int n = 0; n < Rows.Count; n++)
            {
                DataGridViewRow row = Rows[(start + n) % Rows.Count];
                if (!row.Visible)
                    continue;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    object value = cell.Visible ? cell.FormattedValue : null;
                    if (value == null || value.ToString().IndexOf(text, StringComparison.CurrentCultureIgnoreCase) < 0)
                        continue;
                    List<DataGridViewRow> selected = addToSelection ? SelectedRows.Cast<DataGridViewRow>().ToList() : new List<DataGridViewRow>();
                    ClearSelection();
                    CurrentCell = cell;
                    foreach (DataGridViewRow selectedRow in selected)
                        selectedRow.Selected = true;
                    row.Selected = true;
                    return true;
                }
            }
            return false;
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            PropertyDescriptor property = FindProperty(e.Column);
            if (property == null)
                return;
            columnsAdded = true;
            ColumnWidthAttribute width = (ColumnWidthAttribute)property.Attributes[typeof(ColumnWidthAttribute)];
            if (width != null)
                e.Column.Width = width.Width;
            VisibleAttribute visible = (VisibleAttribute)property.Attributes[typeof(VisibleAttribute)];
            if (visible != null)
                e.Column.Visible = visible.Visible;
            MultilineAttribute multiline = (MultilineAttribute)property.Attributes[typeof(MultilineAttribute)];
            if (multiline != null)
                e.Column.DefaultCellStyle.WrapMode = multiline.Multiline ? DataGridViewTriState.True : DataGridViewTriState.False;
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            // Orders the columns once after they were built: those with DisplayIndex by its value,
            // the rest after them in their own order.
            if (columnsAdded)
            {
                columnsAdded = false;
                List<DataGridViewColumn> columns = Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).OrderBy(c =>
                {
                    PropertyDescriptor property = FindProperty(c);
                    DisplayIndexAttribute index = property == null ? null : (DisplayIndexAttribute)property.Attributes[typeof(DisplayIndexAttribute)];
                    return index == null ? int.MaxValue : index.Index;
                }).ToList();
                // Each column in turn goes to the end. .NET takes the last index for that; Mono
                // takes the column count and, given the last index, may leave it before the last.
                foreach (DataGridViewColumn column in columns)
                {
                    try { column.DisplayIndex = Columns.Count; }
                    catch (ArgumentOutOfRangeException) { column.DisplayIndex = Columns.Count - 1; }
                }
            }
            base.OnDataBindingComplete(e);
        }

        protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
        {
            // Mono pamięta pierwszą przewiniętą kolumnę także po usunięciu kolumn i maluje potem od
            // niej, poza końcem krótszego zestawu; nowy zestaw kolumn zaczyna się nieprzewinięty.
            firstColumnField?.SetValue(this, 0);
            base.OnColumnRemoved(e);
        }

        private static readonly FieldInfo firstColumnField = typeof(DataGridView).GetField("first_col_index", BindingFlags.NonPublic | BindingFlags.Instance);

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0 && CurrentCell != null && CurrentCell.ColumnIndex == e.ColumnIndex && !ColumnHeaderCellHighlightBackColor.IsEmpty)
                e.CellStyle.BackColor = ColumnHeaderCellHighlightBackColor;
            else if (e.ColumnIndex == -1 && e.RowIndex >= 0 && Rows[e.RowIndex].Selected && !RowHeaderCellHighlightBackColor.IsEmpty)
                e.CellStyle.BackColor = RowHeaderCellHighlightBackColor;
            base.OnCellPainting(e);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            Invalidate();
        }

        private PropertyDescriptor FindProperty(DataGridViewColumn column)
        {
            if (DataSource == null || BindingContext == null || string.IsNullOrEmpty(column.DataPropertyName))
                return null;
            return BindingContext[DataSource, DataMember].GetItemProperties().Find(column.DataPropertyName, false);
        }
    }
}

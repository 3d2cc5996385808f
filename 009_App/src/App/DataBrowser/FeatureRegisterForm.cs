/*
 * Shows the rows handed over by the main window in a read-only grid, with a toolbar to filter them
 * on one column, search the grid, export it, and save a report. The constructor builds the column
 * list from the browsable properties of the row type and adds either a value box or a pair of date
 * pickers. It then selects the first column, which fills the operators and values through the
 * change handlers. Any change to the column, operator or value re-runs ApplyFilter while the
 * filter button is checked, and ApplyFilter binds the rows that pass to the grid. Selecting a row
 * moves the main window to it unless the form is locked.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using App.Resources;
using ExControls;
using MenadzerLicencji;
using Raporty;

namespace App.DataBrowser
{
    public partial class FeatureRegisterForm : ExForm
    {
        #region Fields

        private readonly DateTimePicker dateFromPicker;
        private readonly DateTimePicker dateToPicker;
        /// <summary>
        /// Text put into the value box whenever a different column is chosen.
        /// </summary>
        private readonly String pendingText;
        /// <summary>
        /// Mirrors the lock button; while true, grid selection no longer moves the main window.
        /// </summary>
        private Boolean isLocked;
        private IContainer components;
        private ExDataGridView dataGridView;
        private ExToolStrip toolStrip;
        private ToolStripButton exportCsvButton;
        private ToolStripButton reportButton;
        private ToolStripTextBox searchTextBox;
        private ToolStripButton searchNextButton;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton pinButton;
        private ToolStripButton lockButton;
        private ToolStripLabel valueLabel;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton filterButton;
        private ToolStripComboBox columnComboBox;
        private ToolStripComboBox operatorComboBox;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel columnLabel;
        private ToolStripLabel operatorLabel;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private ToolStripButton addToSelectionButton;
        private readonly RenderOptions mainForm;
        private readonly List<DeterminationBase> features;
        private readonly Type rowType;
        /// <summary>
        /// The row columns the filter can test, in the order of the column list.
        /// </summary>
        private readonly List<PropertyDescriptor> properties;
        /// <summary>
        /// Built in the constructor rather than in InitializeComponent, so it is inserted into the
        /// toolbar by hand.
        /// </summary>
        private readonly ToolStripComboBox valueComboBox;
        /// <summary>
        /// Column whose values were last loaded into the value box, compared by reference to decide
        /// whether the typed text survives a refresh.
        /// </summary>
        private PropertyDescriptor valuesProperty;
        /// <summary>
        /// Its Visible flag is also the switch Passes uses to choose date filtering over text
        /// filtering.
        /// </summary>
        private readonly ToolStripControlHost dateFromHost;
        private readonly ToolStripControlHost dateToHost;
        /// <summary>
        /// The filter operators: equal, not equal, less, greater, contains.
        /// </summary>
        private static readonly String[] operators = { "=", "<>", "<", ">", "*" };

        #endregion

        #region Life and death

        /// <summary>
        /// A register of the given rows, opened from the main window.
        /// </summary>
        public FeatureRegisterForm(RenderOptions mainForm, List<DeterminationBase> features)
        {
            InitializeComponent();
            this.mainForm = mainForm;
            this.features = features;
            // Row type the grid columns and the filter properties are both taken from.
            rowType = RenderOptions.RowType(features);
            // Only browsable properties; their order must match the column list, because
            // FilterProperty maps the selected index straight into this list.
            properties = TypeDescriptor.GetProperties(rowType).Cast<PropertyDescriptor>().Where(p => p.IsBrowsable).ToList();
            pendingText = StringTable.CachedString2();
            // The value is typed or picked in a box after the value label; a date column is
            // filtered between two dates instead.
            valueComboBox = new ToolStripComboBox { Size = new Size(150, 26), ToolTipText = valueLabel.ToolTipText };
            dateFromPicker = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100 };
            dateToPicker = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100 };
            dateFromHost = new ToolStripControlHost(dateFromPicker) { Visible = false };
            dateToHost = new ToolStripControlHost(dateToPicker) { Visible = false };
            // Inserting each item at the same index pushes the earlier ones right, so the final
            // order is value box, from date, to date, then the filter button.
            Int32 index = toolStrip.Items.IndexOf(filterButton);
            toolStrip.Items.Insert(index, dateToHost);
            toolStrip.Items.Insert(index, dateFromHost);
            toolStrip.Items.Insert(index, valueComboBox);
            // These handlers re-filter only while the filter button is checked.
            valueComboBox.TextChanged += OnFilterValueChanged;
            dateFromPicker.ValueChanged += OnFilterValueChanged;
            dateToPicker.ValueChanged += OnFilterValueChanged;
            dataGridView.RowPrePaint += OnGridRowPrePaint;
            RenderOptions.FitRowsToPadding(dataGridView);
            // One list item per property, even for an empty display name, keeps indexes aligned
            // with properties.
            properties.ForEach(p => AddFilterColumnItem(p.DisplayName));
            // Setting the index raises SelectedIndexChanged, which fills the operators and values;
            // with no columns both stay empty and FilterProperty is null.
            if (columnComboBox.Items.Count > 0)
                columnComboBox.SelectedIndex = 0;
            // The filter button starts unchecked, so this first bind shows every row.
            ApplyFilter();
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Null when no row is current or the current object is not a DeterminationBase.
        /// </summary>
        public DeterminationBase CurrentRejFeatureMember => dataGridView.CurrentObject as DeterminationBase;

        #endregion

        #region Event-handling

        private void OnFilterColumnChanged(Object sender, EventArgs e)
        {
            RefreshOperators();
            RefreshFilterValues();
        }

        private void OnOperatorChanged(Object sender, EventArgs e)
        {
            RefreshFilterValues();
        }

        private void OnGridRowPrePaint(Object sender, DataGridViewRowPrePaintEventArgs e)
        {
            Int32 rowIndex = e.RowIndex;
            // Odd-indexed rows get a light grey background; even rows keep the default style.
            if (rowIndex % 2 != 0)
            {
                dataGridView.Rows[rowIndex].DefaultCellStyle.BackColor = Color.FromArgb(246, 246, 246);
            }
        }

        void SetStatusText(String text)
        {
            statusLabel.Text = text;
            // Refresh redraws the strip at once instead of waiting for the next paint cycle.
            statusStrip.Refresh();
        }

        private void OnGridPaint(Object sender, PaintEventArgs e)
        {
            // Walks the binding source's data source by reflection through two properties named in
            // the string table; if any step is missing or null, the status text is left as it was.
            Object dataSource = ((BindingSource)dataGridView.DataSource)?.DataSource;
            Object search = dataSource?.GetType()?.GetProperty(StringTable.CachedString503())?.GetValue(dataSource);
            Object total = search?.GetType()?.GetProperty(StringTable.CachedString504())?.GetValue(search);
            if (total != null)
            {
                // Fills the status format with the visible row count, the total read above and the
                // selected row count.
                SetStatusText(String.Format(StringTable.CachedString505(), dataGridView.Rows.GetRowCount(DataGridViewElementStates.Visible), total,
                    dataGridView.SelectedRows.Count));
            }
        }

        private void OnSearchKeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                OnSearchNextClick(sender, e);
            }
        }

        private void OnSearchNextClick(Object sender, EventArgs e)
        {
            // The add-to-selection toggle is passed to Find; a message is shown only when nothing
            // matches.
            if (!dataGridView.Find(searchTextBox.Text, addToSelectionButton.Checked))
            {
                MessageBox.Show(StringTable.CachedString95() + searchTextBox.Text, StringTable.CachedString96(), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1);
            }
        }

        private void OnExportCsvClick(Object sender, EventArgs e)
        {
            mainForm.A(dataGridView, StringTable.GetStringAt4656(),
                new List<Produkt>() { Produkt.P4 });
        }

        private void OnReportClick(Object sender, EventArgs e)
        {
            // With no rows at all, a message is shown and no file dialog opens.
            if (features.Count == 0)
            {
                MessageBox.Show(StringTable.GetStringAt4657(), StringTable.GetStringAt4658(),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1);
            }
            else
            {
                SaveFileDialog dialog = new SaveFileDialog();
                if (AppSettings.Default.Raporty_Format == FormatRaportu.PDF)
                {
                    dialog.Filter = StringTable.GetString2793();
                }
                else
                {
                    dialog.Filter = StringTable.GetString2794();
                }

                // Default name is the main window's file name plus a string-table suffix.
                dialog.FileName = System.IO.Path.GetFileName(mainForm.Manager.FileName) + StringTable.GetStringAt4659();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FormatRaportu format = FormatRaportu.PDF;
                    // The format follows the chosen file's extension, not the configured format: a
                    // match with the string-table extension gives RTF, anything else PDF.
                    if (System.IO.Path.GetExtension(dialog.FileName)?.ToLower() == StringTable.GetString2796())
                    {
                        format = FormatRaportu.RTF;
                    }
                    Cursor = Cursors.WaitCursor;
                    // The report covers the whole row list, not just the rows the filter leaves
                    // visible.
                    mainForm.Raporty.SaveRows(dialog.FileName, features, format);
                    Cursor = Cursors.Default;
                    if (MessageBox.Show(StringTable.GetStringAt4660() + dialog.FileName + StringTable.GetStringAt4661(),
                            StringTable.CachedString94(), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Opens the saved file with its associated program when the user agrees.
                        System.Diagnostics.Process.Start(dialog.FileName);
                    }
                }
            }
        }

        private void OnFilterCheckedChanged(Object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void OnFilterValueChanged(Object sender, EventArgs e)
        {
            // Also called directly by RefreshFilterValues to re-filter once after the value
            // controls are reset.
            if (filterButton.Checked)
            {
                ApplyFilter();
            }
        }

        private void OnLockCheckedChanged(Object sender, EventArgs e)
        {
            isLocked = lockButton.Checked;
            lockButton.Image = lockButton.Checked ? ImageResources.lockclosed : ImageResources.lockopen;
        }

        private void OnPinCheckedChanged(Object sender, EventArgs e)
        {
            TopMost = pinButton.Checked;
            pinButton.Image = pinButton.Checked ? ImageResources.pinned : ImageResources.unpinned;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Null when nothing is selected (-1) or the index lies beyond the property list.
        /// </summary>
        private PropertyDescriptor FilterProperty => columnComboBox.SelectedIndex >= 0 && columnComboBox.SelectedIndex < properties.Count ? properties[columnComboBox.SelectedIndex] : null;

        private void RefreshOperators()
        {
            operatorComboBox.Items.Clear();
            operatorComboBox.Items.AddRange(operators);
            // Setting index 0 after Clear raises OnOperatorChanged, so a column change refreshes
            // the values once here and again in OnFilterColumnChanged.
            operatorComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Offers the values the column takes; a column holding only dates is filtered between
        /// two dates, set to its earliest and latest date.
        /// </summary>
        private void RefreshFilterValues()
        {
            PropertyDescriptor property = FilterProperty;
            // String forms of the column's values, with null and empty ones dropped and duplicates
            // removed, sorted as text: "10", "2", "3" stay in that order.
            List<String> values = property == null ? new List<String>() : features.Select(f => property.GetValue(f)?.ToString()).Where(v => !String.IsNullOrEmpty(v)).Distinct().OrderBy(v => v).ToList();
            // TakeWhile stops at the first value that is not a date, so the counts match only when
            // every value parses; with three values whose second fails, dates holds one.
            List<DateTime> dates = values.Select(v => DateTime.TryParse(v, out DateTime date) ? (DateTime?)date : null).TakeWhile(d => d.HasValue).Select(d => d.Value).ToList();
            // A column with no values at all keeps the text box.
            Boolean byDate = values.Count > 0 && dates.Count == values.Count;
            valueComboBox.Visible = !byDate;
            dateFromHost.Visible = byDate;
            dateToHost.Visible = byDate;
            if (byDate)
            {
                // The pickers start at the earliest and latest dates, so the initial range admits
                // every row.
                dateFromPicker.Value = dates.Min().Date;
                dateToPicker.Value = dates.Max().Date;
            }
            // A typed value stays while the column stays; another column starts empty.
            String text = property == valuesProperty ? valueComboBox.Text : pendingText;
            valuesProperty = property;
            valueComboBox.Items.Clear();
            valueComboBox.Items.AddRange(values.ToArray());
            valueComboBox.Text = text;
            OnFilterValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows every row while the filter is off, else those whose column value passes.
        /// </summary>
        private void ApplyFilter()
        {
            PropertyDescriptor property = FilterProperty;
            IEnumerable<DeterminationBase> rows = features;
            if (filterButton.Checked && property != null)
            {
                // Lazy query: Passes runs while Bind enumerates, reading the controls as they are
                // at that moment.
                rows = rows.Where(f => Passes(property.GetValue(f)?.ToString()));
            }
            RenderOptions.Bind(dataGridView, rows, rowType);
        }

        /// <summary>
        /// Dates between the two dates; numbers compared as numbers, other texts by the culture,
        /// case ignored; "*" looks for the text inside the value.
        /// </summary>
        private Boolean Passes(String value)
        {
            // In date mode the operator is ignored; the range is inclusive at both ends, times of
            // day are dropped, and values that are not dates fail.
            if (dateFromHost.Visible)
            {
                return DateTime.TryParse(value, out DateTime date) && date.Date >= dateFromPicker.Value.Date && date.Date <= dateToPicker.Value.Date;
            }
            String wanted = valueComboBox.Text;
            value = value ?? String.Empty;
            // Numbers compare as numbers only when both sides parse: "10" against "9" gives order
            // 1, but against "9a" the texts compare, "1" before "9", giving order below zero.
            Int32 order = Double.TryParse(value, out Double number) && Double.TryParse(wanted, out Double wantedNumber) ? number.CompareTo(wantedNumber) : String.Compare(value, wanted, StringComparison.CurrentCultureIgnoreCase);
            switch (operatorComboBox.SelectedItem as String)
            {
                case "<>": return order != 0;
                case "<": return order < 0;
                case ">": return order > 0;
                case "*": return value.IndexOf(wanted, StringComparison.CurrentCultureIgnoreCase) >= 0;
                // Covers "=" and also the case where no operator is selected.
                default: return order == 0;
            }
        }

        /// <summary>
        /// Unless locked, the main window shows the row made current here.
        /// </summary>
        private void OnGridSelectionChanged(Object sender, EventArgs e)
        {
            // The Visible check skips selection changes raised while the form is not shown, such
            // as during the first bind.
            if (!isLocked && Visible)
            {
                // Passes null to the main window when no row is current.
                mainForm.ShowFeature(CurrentRejFeatureMember?.FeatureMember);
            }
        }

        /// <summary>
        /// An empty display name is replaced by a string-table text so the list still holds one
        /// item per property.
        /// </summary>
        void AddFilterColumnItem(String text) => columnComboBox.Items.Add(!String.IsNullOrEmpty(text) ? text : StringTable.GetStringAt4655());

        /// <summary>
        /// Designer-style layout of the toolbar, grid and status strip, also wiring the event
        /// handlers; the value box and date pickers are added afterwards by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new
                ComponentResourceManager(typeof(FeatureRegisterForm));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            toolStrip = new ExToolStrip();
            columnLabel = new ToolStripLabel();
            columnComboBox = new ToolStripComboBox();
            operatorLabel = new ToolStripLabel();
            operatorComboBox = new ToolStripComboBox();
            toolStripSeparator1 = new ToolStripSeparator();
            valueLabel = new ToolStripLabel();
            filterButton = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            searchTextBox = new ToolStripTextBox();
            searchNextButton = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            exportCsvButton = new ToolStripButton();
            reportButton = new ToolStripButton();
            pinButton = new ToolStripButton();
            lockButton = new ToolStripButton();
            dataGridView = new ExDataGridView();
            statusStrip = new StatusStrip();
            statusLabel = new ToolStripStatusLabel();
            addToSelectionButton = new ToolStripButton();
            toolStrip.SuspendLayout();
            ((ISupportInitialize)(dataGridView)).BeginInit();
            statusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip
            // 
            toolStrip.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                                          | AnchorStyles.Right)));
            toolStrip.AutoSize = false;
            toolStrip.Dock = DockStyle.None;
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.ImageScalingSize = new Size(20, 20);
            toolStrip.Items.AddRange(new ToolStripItem[] { columnLabel, columnComboBox, operatorLabel, operatorComboBox, toolStripSeparator1, valueLabel, filterButton, toolStripSeparator2,
                searchTextBox, searchNextButton, addToSelectionButton,toolStripSeparator3, exportCsvButton, reportButton, pinButton, lockButton });
            toolStrip.Location = new Point(-2, 0);
            toolStrip.Name = StringTable.CachedString97();
            toolStrip.Padding = new Padding(8, 0, 1, 0);
            toolStrip.Size = new Size(1120, 26);
            toolStrip.TabIndex = 1;
            toolStrip.Text = StringTable.CachedString98();
            // 
            // columnLabel
            // 
            columnLabel.Name = StringTable.GetStringAt4662();
            columnLabel.Size = new Size(80, 23);
            columnLabel.Text = StringTable.GetStringAt4663();
            columnLabel.ToolTipText = StringTable.GetStringAt4664();
            // 
            // columnComboBox
            // 
            columnComboBox.Name = StringTable.GetStringAt4665();
            columnComboBox.Size = new Size(200, 26);
            columnComboBox.ToolTipText = StringTable.GetStringAt4664();
            columnComboBox.SelectedIndexChanged += OnFilterColumnChanged;
            // 
            // operatorLabel
            // 
            operatorLabel.Name = StringTable.GetStringAt4666();
            operatorLabel.Size = new Size(50, 23);
            operatorLabel.Text = StringTable.GetStringAt4399();
            operatorLabel.ToolTipText = StringTable.GetStringAt4667();
            // 
            // operatorComboBox
            // 
            operatorComboBox.Name = StringTable.GetStringAt4668();
            operatorComboBox.Padding = new Padding(4, 0, 0, 0);
            operatorComboBox.Size = new Size(116, 26);
            operatorComboBox.ToolTipText = StringTable.GetStringAt4667();
            operatorComboBox.SelectedIndexChanged += OnOperatorChanged;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = StringTable.CachedString108();
            toolStripSeparator1.Size = new Size(6, 26);
            // 
            // valueLabel
            // 
            valueLabel.Name = StringTable.CachedString553();
            valueLabel.Size = new Size(12, 23);
            valueLabel.Text = StringTable.CachedString554();
            valueLabel.ToolTipText = StringTable.GetStringAt4669();
            // 
            // filterButton
            // 
            filterButton.CheckOnClick = true;
            filterButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            filterButton.Image = ImageResources.filter;
            filterButton.ImageScaling = ToolStripItemImageScaling.None;
            filterButton.ImageTransparentColor = Color.Transparent;
            filterButton.Name = StringTable.CachedString556();
            filterButton.Size = new Size(23, 23);
            filterButton.Text = StringTable.CachedString557();
            filterButton.ToolTipText = StringTable.CachedString555();
            filterButton.CheckedChanged += OnFilterCheckedChanged;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = StringTable.CachedString104();
            toolStripSeparator2.Size = new Size(6, 26);
            // 
            // searchTextBox
            // 
            searchTextBox.Font = new Font(StringTable.CachedString99(), 9F);
            searchTextBox.Name = StringTable.CachedString100();
            searchTextBox.Size = new Size(150, 26);
            searchTextBox.ToolTipText = StringTable.CachedString549();
            searchTextBox.KeyDown += OnSearchKeyDown;
            // 
            // searchNextButton
            // 
            searchNextButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            searchNextButton.Image = ImageResources.search;
            searchNextButton.ImageScaling = ToolStripItemImageScaling.None;
            searchNextButton.ImageTransparentColor = Color.Magenta;
            searchNextButton.Name = StringTable.CachedString102();
            searchNextButton.Size = new Size(23, 23);
            searchNextButton.Text = StringTable.CachedString718();
            searchNextButton.ToolTipText = StringTable.CachedString549();
            searchNextButton.Click += OnSearchNextClick;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = StringTable.CachedString139();
            toolStripSeparator3.Size = new Size(6, 26);
            // 
            // exportCsvButton
            // 
            exportCsvButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            exportCsvButton.Image = ImageResources.exportcsv;
            exportCsvButton.ImageScaling = ToolStripItemImageScaling.None;
            exportCsvButton.ImageTransparentColor = Color.Transparent;
            exportCsvButton.Name = StringTable.GetStringAt4670();
            exportCsvButton.Size = new Size(23, 23);
            exportCsvButton.Text = StringTable.GetStringAt4671();
            exportCsvButton.ToolTipText = StringTable.GetStringAt4672();
            exportCsvButton.Click += OnExportCsvClick;
            // 
            // reportButton
            // 
            reportButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            reportButton.Image = ImageResources.reportall;
            reportButton.ImageScaling = ToolStripItemImageScaling.None;
            reportButton.ImageTransparentColor = Color.Transparent;
            reportButton.Name = StringTable.GetStringAt4673();
            reportButton.Size = new Size(23, 23);
            reportButton.Text = StringTable.GetStringAt4658();
            reportButton.ToolTipText = StringTable.GetStringAt4674();
            reportButton.Click += OnReportClick;
            // 
            // pinButton
            // 
            pinButton.Alignment = ToolStripItemAlignment.Right;
            pinButton.CheckOnClick = true;
            pinButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            pinButton.Image = ImageResources.unpinned;
            pinButton.ImageScaling = ToolStripItemImageScaling.None;
            pinButton.ImageTransparentColor = Color.Magenta;
            pinButton.Name = StringTable.CachedString129();
            pinButton.Size = new Size(23, 23);
            pinButton.Text = StringTable.CachedString130();
            pinButton.ToolTipText = StringTable.CachedString131();
            pinButton.CheckedChanged += OnPinCheckedChanged;
            // 
            // lockButton
            // 
            lockButton.Alignment = ToolStripItemAlignment.Right;
            lockButton.CheckOnClick = true;
            lockButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            lockButton.Image = ImageResources.lockopen;
            lockButton.ImageScaling = ToolStripItemImageScaling.None;
            lockButton.ImageTransparentColor = Color.Magenta;
            lockButton.Name = StringTable.CachedString132();
            lockButton.Size = new Size(23, 23);
            lockButton.Text = StringTable.CachedString133();
            lockButton.ToolTipText = StringTable.CachedString134();
            lockButton.CheckedChanged += OnLockCheckedChanged;
            // 
            // dataGridView
            // 
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToOrderColumns = true;
            dataGridView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                                           | AnchorStyles.Left)
                                          | AnchorStyles.Right)));
            dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            dataGridView.BackgroundColor = Color.White;
            dataGridView.ColumnHeaderCellHighlightBackColor = Color.DarkGray;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.ScrollBar;
            dataGridViewCellStyle1.Font = new Font(StringTable.CachedString171(), 8.25F,
                FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = Color.Black;
            dataGridViewCellStyle1.Padding = new Padding(2, 3, 2, 3);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.ScrollBar;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView.EnableHeadersVisualStyles = false;
            dataGridView.Location = new Point(6, 32);
            dataGridView.Name = StringTable.GetStringAt4675();
            dataGridView.ReadOnly = true;
            dataGridView.RowHeaderCellHighlightBackColor = Color.DarkGray;
            dataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle2;
            dataGridView.RowTemplate.DefaultCellStyle.Padding = new Padding(2, 3, 2, 3);
            dataGridView.RowTemplate.ReadOnly = true;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.ShowCellErrors = false;
            dataGridView.ShowEditingIcon = false;
            dataGridView.ShowRowErrors = false;
            dataGridView.Size = new Size(1112, 384);
            dataGridView.StandardTab = true;
            dataGridView.TabIndex = 2;
            dataGridView.Title = StringTable.CachedString638();
            dataGridView.SelectionChanged += OnGridSelectionChanged;
            dataGridView.Paint += OnGridPaint;
            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new ToolStripItem[] { statusLabel });
            statusStrip.Location = new Point(0, 421);
            statusStrip.Name = StringTable.CachedString639();
            statusStrip.Size = new Size(1124, 22);
            statusStrip.TabIndex = 3;
            statusStrip.Text = StringTable.CachedString640();
            // 
            // statusLabel
            // 
            statusLabel.Name = StringTable.CachedString641();
            statusLabel.Size = new Size(0, 17);
            // 
            // addToSelectionButton
            // 
            addToSelectionButton.CheckOnClick = true;
            addToSelectionButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            addToSelectionButton.Image = ImageResources.searchadd;
            addToSelectionButton.ImageScaling = ToolStripItemImageScaling.None;
            addToSelectionButton.ImageTransparentColor = Color.Magenta;
            addToSelectionButton.Name = StringTable.CachedString550();
            addToSelectionButton.Size = new Size(23, 23);
            addToSelectionButton.Text = StringTable.CachedString551();
            addToSelectionButton.ToolTipText = componentResourceManager.GetString(StringTable.CachedString552());
            // 
            // FeatureRegisterForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(1124, 443);
            Controls.Add(statusStrip);
            Controls.Add(toolStrip);
            Controls.Add(dataGridView);
            Icon = (Icon)componentResourceManager.GetObject(StringTable.CachedString143());
            MinimumSize = new Size(400, 200);
            Name = StringTable.GetStringAt4676();
            Text = StringTable.LazyString3406();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ((ISupportInitialize)(dataGridView)).EndInit();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}

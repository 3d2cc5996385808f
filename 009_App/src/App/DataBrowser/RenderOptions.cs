using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using App.Geometry;
using App.Resources;
using Cadastre;
using DxfShapes;
using ExControls;
using GMLLib2.EGiB;
using GMLLib2.GML;
using Licensing;
using MenadzerLicencji;
using netDxf;
using netDxf.Entities;

namespace App.DataBrowser
{
	/// <summary>
	/// The main window: the register units of the loaded GML file in the upper grids (land,
	/// building and premises units), and for the selected units their ownership shares, their
	/// possession shares and their parcels, buildings or premises in the lower grids. The tool
	/// forms and the layer renderers are given this window.
	/// </summary>
	public partial class RenderOptions : ExControls.ExForm
	{
		#region Fields

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private ExControls.ExToolStrip mainToolStrip;
		private System.Windows.Forms.ToolStripButton attributesButton;
		private System.Windows.Forms.ToolStripButton pointsButton;
		private System.Windows.Forms.ToolStripButton registryButton;
		private System.Windows.Forms.ToolStripSeparator mainSeparator1;
		private System.Windows.Forms.ToolStripButton editAddressButton;
		private System.Windows.Forms.ToolStripSeparator mainSeparator2;
		private System.Windows.Forms.ToolStripButton searchButton;
		private System.Windows.Forms.ToolStripSeparator mainSeparator3;
		private System.Windows.Forms.ToolStripButton statisticsButton;
		private System.Windows.Forms.ToolStripDropDownButton reportsDropDownButton;
		private System.Windows.Forms.ToolStripMenuItem reportMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem reportMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem reportMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem reportMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem reportMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem reportMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem reportMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem reportMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem reportMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem reportMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem reportMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem reportMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem reportSubMenu;
		private System.Windows.Forms.ToolStripMenuItem reportSubMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem reportSubMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem reportSubMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem reportSubMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem reportSubMenuItem5;
		private System.Windows.Forms.ToolStripDropDownButton batchReportsDropDownButton;
		private System.Windows.Forms.ToolStripMenuItem batchReportMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem batchReportMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem batchReportMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem batchReportMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem batchReportMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem batchReportMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem batchReportMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem batchReportMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem batchReportMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem batchReportMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem batchReportMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem batchReportMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem batchReportSubMenu;
		private System.Windows.Forms.ToolStripMenuItem batchReportSubMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem batchReportSubMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem batchReportSubMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem batchReportSubMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem batchReportSubMenuItem5;
		private System.Windows.Forms.ToolStripButton pinButton;
		private System.Windows.Forms.ToolStripButton lockButton;
		private System.Windows.Forms.TabControl upperTabControl;
		private System.Windows.Forms.TabPage upperTabPage1;
		private System.Windows.Forms.StatusStrip upperStatusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel upperStatusLabel1;
		private ExControls.ExDataGridView upperGrid1;
		private System.Windows.Forms.TabPage upperTabPage2;
		private System.Windows.Forms.StatusStrip upperStatusStrip2;
		private System.Windows.Forms.ToolStripStatusLabel upperStatusLabel2;
		private ExControls.ExDataGridView upperGrid2;
		private System.Windows.Forms.TabPage upperTabPage3;
		private System.Windows.Forms.StatusStrip upperStatusStrip3;
		private System.Windows.Forms.ToolStripStatusLabel upperStatusLabel3;
		private ExControls.ExDataGridView upperGrid3;
		private System.Windows.Forms.TabControl lowerTabControl;
		private System.Windows.Forms.TabPage lowerTabPage1;
		private System.Windows.Forms.StatusStrip lowerStatusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel lowerStatusLabel1;
		private ExControls.ExDataGridView lowerGrid1;
		private System.Windows.Forms.TabPage lowerTabPage2;
		private System.Windows.Forms.StatusStrip lowerStatusStrip2;
		private System.Windows.Forms.ToolStripStatusLabel lowerStatusLabel2;
		private ExControls.ExDataGridView lowerGrid2;
		private System.Windows.Forms.TabPage lowerTabPage3;
		private System.Windows.Forms.StatusStrip lowerStatusStrip3;
		private System.Windows.Forms.ToolStripStatusLabel lowerStatusLabel3;
		private ExControls.ExDataGridView lowerGrid3;
		private System.Windows.Forms.Label filterLabel1;
		private System.Windows.Forms.Label filterLabel2;
		private System.Windows.Forms.Label filterLabel3;
		private System.Windows.Forms.Label filterLabel4;
		private System.Windows.Forms.Label filterLabel5;
		private System.Windows.Forms.ComboBox filterComboBox1;
		private System.Windows.Forms.ComboBox filterComboBox2;
		private System.Windows.Forms.ComboBox filterComboBox3;
		private System.Windows.Forms.ComboBox filterComboBox4;
		private System.Windows.Forms.ComboBox filterComboBox5;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.Label filterLabel6;
		private System.Windows.Forms.ComboBox filterComboBox6;
		private ExControls.ExToolStrip upperSearchToolStrip;
		private System.Windows.Forms.ToolStripTextBox upperSearchTextBox;
		private System.Windows.Forms.ToolStripButton upperSearchButton;
		private System.Windows.Forms.ToolStripButton upperSearchAddButton;
		private System.Windows.Forms.ToolStripSeparator upperSearchSeparator;
		private System.Windows.Forms.ToolStripDropDownButton upperExportDropDownButton;
		private System.Windows.Forms.ToolStripMenuItem upperExportMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem upperExportMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem upperExportMenuItem3;
		private System.Windows.Forms.ToolStripDropDownButton upperReportsDropDownButton;
		private System.Windows.Forms.ToolStripMenuItem upperReportMenuItem;
		private ExControls.ExToolStrip lowerSearchToolStrip;
		private System.Windows.Forms.ToolStripTextBox lowerSearchTextBox;
		private System.Windows.Forms.ToolStripButton lowerSearchButton;
		private System.Windows.Forms.ToolStripButton lowerSearchAddButton;
		private System.Windows.Forms.ToolStripSeparator lowerSearchSeparator;
		private System.Windows.Forms.ToolStripDropDownButton lowerExportDropDownButton;
		private System.Windows.Forms.ToolStripMenuItem exportCsvMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportShpMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportDxfMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportGmlMenuItem;
		private System.Windows.Forms.ToolStripDropDownButton lowerReportsDropDownButton;
		private System.Windows.Forms.ToolStripMenuItem lowerReportMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem lowerReportMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem lowerReportMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem lowerReportMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem lowerReportMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem lowerReportMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem lowerReportMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem lowerReportMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem lowerReportMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem lowerReportMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem lowerReportMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem lowerReportMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem lowerReportMenuItem13;
		private System.Windows.Forms.ToolStripMenuItem lowerReportMenuItem14;
		private System.Windows.Forms.ToolStripMenuItem lowerReportMenuItem15;
		private System.Windows.Forms.SplitContainer mainSplitContainer;

		private readonly ExDataGridView[] upperGrids;
		private readonly ExDataGridView[] lowerGrids;
		private readonly ComboBox[] filterComboBoxes;

		/// <summary>
		/// Every row of each upper grid before the filters; the grid shows those that pass them.
		/// </summary>
		private readonly List<DeterminationBase>[] upperRows = { new List<DeterminationBase>(), new List<DeterminationBase>(), new List<DeterminationBase>() };
		private static readonly Type[] upperRowTypes = { typeof(LandRegistryUnit), typeof(BuildingRegisterUnit), typeof(PremisesRegistrationUnit) };

		/// <summary>
		/// The row properties filters 1 to 5 compare; filter 6 picks a subject of the units' shares.
		/// </summary>
		private static readonly string[] filterProperties = { nameof(LandRegistryUnit.NrJednEwid), nameof(LandRegistryUnit.NrObrebu), nameof(LandRegistryUnit.NrJedRejGruntow), nameof(BuildingRegisterUnit.NrJedRejBudynkow), nameof(PremisesRegistrationUnit.NrJedRejLokali) };

		/// <summary>
		/// While locked, the lower grids keep what they show when the upper selection changes.
		/// </summary>
		private bool isLocked;

		/// <summary>
		/// The grid the toolbar's attribute and points buttons act on: the one last clicked.
		/// </summary>
		private ExDataGridView activeGrid;

		/// <summary>
		/// The object(s) the attribute form was last opened for; an edited geometry goes to them.
		/// </summary>
		private object geomTarget;

		#endregion

		#region Properties

		/// <summary>
		/// The loaded GML file and its features; an empty collection before a file is opened.
		/// </summary>
		internal Manager Manager { get; private set; } = new Manager();

		/// <summary>
		/// The map control the forms hand geometries and tools to; this window shows no map of its own.
		/// </summary>
		internal SharpMap.Forms.MapBox MapBox { get; } = new SharpMap.Forms.MapBox();

		/// <summary>
		/// The map's query bar, with the combo box that picks what the info tool queries.
		/// </summary>
		internal ToolStrip MapQueryToolStrip { get; } = new ToolStrip();

		/// <summary>
		/// The layer of boundary-determination meetings.
		/// </summary>
		internal MeetingLayer UstaleniaGranic { get; }

		/// <summary>
		/// The validation window, shared by the validation commands.
		/// </summary>
		internal ValidationForm FormWalidacja;

		/// <summary>
		/// The licence the guarded exports are checked against; the demonstration licence (made
		/// on first use) until another is given.
		/// </summary>
		internal Licensing.License Licencja { get => licencja ?? (licencja = new Licensing.License()); set => licencja = value; }
		private Licensing.License licencja;

		private ExDataGridView UpperGrid => upperGrids[Math.Max(0, upperTabControl.SelectedIndex)];
		private ExDataGridView LowerGrid => lowerGrids[Math.Max(0, lowerTabControl.SelectedIndex)];
		private ExDataGridView ActiveGrid => activeGrid ?? UpperGrid;

		#endregion

		#region Life and death

		/// <summary>
		/// Opens the GML file at path, or shows an empty window when path is null.
		/// </summary>
		public RenderOptions(string path)
		{
			InitializeComponent();
			upperGrids = new[] { upperGrid1, upperGrid2, upperGrid3 };
			lowerGrids = new[] { lowerGrid1, lowerGrid2, lowerGrid3 };
			filterComboBoxes = new[] { filterComboBox1, filterComboBox2, filterComboBox3, filterComboBox4, filterComboBox5, filterComboBox6 };
			foreach (ExDataGridView grid in upperGrids.Concat(lowerGrids))
				FitRowsToPadding(grid);
			UstaleniaGranic = new MeetingLayer(this);
			ToolStripComboBox queryComboBox = new ToolStripComboBox(StringTable.StringAt1017());
			queryComboBox.Items.Add(StringTable.StringAt1018());
			MapQueryToolStrip.Items.Add(queryComboBox);
			if (path != null)
				Open(path);
			else
				FillGrids();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Started without a file, the window asks for one; cancelled, it stays empty.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (string.IsNullOrEmpty(Manager.FileName) && openFileDialog.ShowDialog(this) == DialogResult.OK)
				Open(openFileDialog.FileName);
		}

		protected override void OnDragEnter(DragEventArgs e)
		{
			base.OnDragEnter(e);
			e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		/// <summary>
		/// A file dropped on the window is opened in place of the current one.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop(e);
			string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
			if (files != null && files.Length > 0)
				Open(files[0]);
		}

		#endregion

		#region Loading and showing

		/// <summary>
		/// Loads the GML file and shows its register units; a file that cannot be read is reported
		/// and the window keeps what it showed.
		/// </summary>
		internal void Open(string path)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				Manager = new Manager(path);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Path.GetFileName(path), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
			FillGrids();
		}

		private void FillGrids()
		{
			IEnumerable<FeatureMember> features = Manager.FeatureCollection.Values;
			upperRows[0] = Rows(features.OfType<EGB_JednostkaRejestrowaGruntow>().Select(f => (LandRegistryUnit)f));
			upperRows[1] = Rows(features.OfType<EGB_JednostkaRejestrowaBudynkow>().Select(f => (BuildingRegisterUnit)f));
			upperRows[2] = Rows(features.OfType<EGB_JednostkaRejestrowaLokali>().Select(f => (PremisesRegistrationUnit)f));
			FillFilters();
			ApplyFilters();
			ShowRelated(UpperGrid);
		}

		private static List<DeterminationBase> Rows(IEnumerable<DeterminationBase> rows)
		{
			List<DeterminationBase> list = rows.Where(r => r != null).ToList();
			list.Sort();
			return list;
		}

		/// <summary>
		/// Shows the rows in the grid through a list of their common type, so the grid builds the
		/// columns of that row class.
		/// </summary>
		internal static void Bind(ExDataGridView grid, IEnumerable<DeterminationBase> rows, Type rowType = null)
		{
			List<DeterminationBase> list = rows.ToList();
			rowType = rowType ?? RowType(list);
			IList typed = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(rowType));
			foreach (DeterminationBase row in list)
				typed.Add(row);
			grid.DataSource = new BindingSource { DataSource = typed };
		}

		/// <summary>
		/// Mono sizes rows without their cell padding and then draws no text in them; a row
		/// template as high as the padding more keeps the text visible (where rows size to their
		/// content this changes nothing).
		/// </summary>
		internal static void FitRowsToPadding(DataGridView grid) => grid.RowTemplate.Height += grid.RowTemplate.DefaultCellStyle.Padding.Vertical;

		/// <summary>
		/// The nearest class all the rows are of.
		/// </summary>
		internal static Type RowType(List<DeterminationBase> rows)
		{
			Type rowType = rows.FirstOrDefault()?.GetType() ?? typeof(DeterminationBase);
			while (!rows.All(rowType.IsInstanceOfType))
				rowType = rowType.BaseType;
			return rowType;
		}

		/// <summary>
		/// The rows selected in the grid, or its current row when none is selected.
		/// </summary>
		private static List<DeterminationBase> SelectedRows(ExDataGridView grid)
		{
			List<DeterminationBase> rows = grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => r.DataBoundItem).OfType<DeterminationBase>().ToList();
			if (rows.Count == 0 && grid.CurrentObject is DeterminationBase current)
				rows.Add(current);
			return rows;
		}

		private static List<FeatureMember> SelectedFeatures(ExDataGridView grid) => SelectedRows(grid).Select(r => r.FeatureMember).Where(f => f != null).Distinct().ToList();

		/// <summary>
		/// Every row the grid holds, as its features.
		/// </summary>
		private static List<FeatureMember> GridFeatures(ExDataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Select(r => (r.DataBoundItem as DeterminationBase)?.FeatureMember).Where(f => f != null).Distinct().ToList();

		/// <summary>
		/// Fills the lower grids with what the units selected in the upper grid are related to:
		/// their ownership shares, their possession shares, and their parcels, buildings or premises.
		/// </summary>
		private void ShowRelated(ExDataGridView grid)
		{
			if (isLocked || grid != UpperGrid)
				return;
			List<IGmlReferenceable> related = SelectedFeatures(grid).OfType<EGB_ObiektReferencyjny>().SelectMany(f => f.IncomingReferences).Distinct().ToList();
			Bind(lowerGrid1, related.OfType<EGB_UdzialWeWlasnosci>().Select(s => (DeterminationBase)(OwnershipRight)s), typeof(OwnershipRight));
			Bind(lowerGrid2, related.OfType<EGB_UdzialWeWladaniu>().Select(s => (DeterminationBase)(OwnershipShareView)s), typeof(OwnershipShareView));
			Bind(lowerGrid3, Rows(related.Select(RealEstateRow).Where(r => r != null)));
		}

		private static DeterminationBase RealEstateRow(IGmlReferenceable feature)
		{
			switch (feature)
			{
				case EGB_DzialkaEwidencyjna parcel: return (Parcel)parcel;
				case EGB_Budynek building: return (Building)building;
				case EGB_LokalSamodzielny premises: return (IndependentUnit)premises;
				default: return null;
			}
		}

		/// <summary>
		/// The row of a subject, as the ownership rows show it; null for any other feature.
		/// </summary>
		internal static DeterminationBase SubjectRow(FeatureMember subject)
		{
			switch (subject)
			{
				case EGB_OsobaFizyczna person: return (PersonView)person;
				case EGB_Instytucja institution: return (InstitutionView)institution;
				case EGB_Malzenstwo marriage: return (MarriageView)marriage;
				case EGB_PodmiotGrupowy group: return (GroupEntityRow)group;
				case EGB_WspolnotaGruntowa community: return (LandCommunity)community;
				default: return null;
			}
		}

		/// <summary>
		/// Makes the row of the feature current in the grid that shows it, switching to its tab;
		/// false when no grid shows it.
		/// </summary>
		internal bool ShowFeature(FeatureMember feature)
		{
			if (feature == null)
				return false;
			foreach ((ExDataGridView[] grids, TabControl tabs) in new[] { (upperGrids, upperTabControl), (lowerGrids, lowerTabControl) })
				for (int i = 0; i < grids.Length; i++)
					foreach (DataGridViewRow row in grids[i].Rows)
						if ((row.DataBoundItem as DeterminationBase)?.FeatureMember == feature)
						{
							tabs.SelectedIndex = i;
							DataGridViewColumn column = grids[i].Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
							if (column != null)
								grids[i].CurrentCell = row.Cells[column.Index];
							grids[i].ClearSelection();
							row.Selected = true;
							return true;
						}
			return false;
		}

		#endregion

		#region Filters

		/// <summary>
		/// Each filter lists an empty entry (no filter) and the values its column takes in the upper
		/// grids; the last one lists the subjects of the loaded file.
		/// </summary>
		private void FillFilters()
		{
			for (int i = 0; i < filterProperties.Length; i++)
			{
				string property = filterProperties[i];
				ComboBox comboBox = filterComboBoxes[i];
				comboBox.Items.Clear();
				comboBox.Items.Add(StringTable.CachedString2());
				comboBox.Items.AddRange(upperRows.SelectMany(rows => rows).Select(r => Value(r, property)).Where(v => !string.IsNullOrEmpty(v)).Distinct().OrderBy(v => v).ToArray());
				comboBox.SelectedIndex = 0;
			}
			filterComboBox6.Items.Clear();
			filterComboBox6.Items.Add(StringTable.CachedString2());
			filterComboBox6.Items.AddRange(Rows(Manager.FeatureCollection.Values.OfType<EGB_Podmiot>().Select(SubjectRow)).ToArray());
			filterComboBox6.SelectedIndex = 0;
		}

		private static string Value(DeterminationBase row, string property) => row.GetType().GetProperty(property)?.GetValue(row) as string;

		/// <summary>
		/// Shows in each upper grid the rows that pass every chosen filter.
		/// </summary>
		private void ApplyFilters()
		{
			for (int i = 0; i < upperGrids.Length; i++)
				Bind(upperGrids[i], upperRows[i].Where(Passes), upperRowTypes[i]);
		}

		/// <summary>
		/// A row passes a filter left empty, a filter on a column it lacks, and one whose value
		/// its column holds; the subject filter passes the units that subject has a share in.
		/// </summary>
		private bool Passes(DeterminationBase row)
		{
			for (int i = 0; i < filterProperties.Length; i++)
			{
				string chosen = filterComboBoxes[i].SelectedItem as string;
				if (!string.IsNullOrEmpty(chosen) && row.GetType().GetProperty(filterProperties[i]) != null && Value(row, filterProperties[i]) != chosen)
					return false;
			}
			FeatureMember subject = (filterComboBox6.SelectedItem as DeterminationBase)?.FeatureMember;
			if (subject != null)
			{
				List<IGmlReferenceable> shares = (row.FeatureMember as EGB_ObiektReferencyjny)?.IncomingReferences ?? new List<IGmlReferenceable>();
				return shares.OfType<EGB_UdzialWeWlasnosci>().Any(s => s.PodmiotUdzialuWlasnosci?.TargetObject == subject)
					|| shares.OfType<EGB_UdzialWeWladaniu>().Any(s => s.PodmiotUdzialuWeWladaniu?.TargetObject == subject);
			}
			return true;
		}

		private void FilterComboBox1_SelectionChangeCommitted(object sender, EventArgs e) => ApplyFilters();
		private void FilterComboBox2_SelectionChangeCommitted(object sender, EventArgs e) => ApplyFilters();
		private void FilterComboBox3_SelectionChangeCommitted(object sender, EventArgs e) => ApplyFilters();
		private void FilterComboBox4_SelectionChangeCommitted(object sender, EventArgs e) => ApplyFilters();
		private void FilterComboBox5_SelectionChangeCommitted(object sender, EventArgs e) => ApplyFilters();
		private void FilterComboBox6_SelectionChangeCommitted(object sender, EventArgs e) => ApplyFilters();

		#endregion

		#region Grids

		private void UpperTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			activeGrid = UpperGrid;
			ShowRelated(UpperGrid);
		}

		private void LowerTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			activeGrid = LowerGrid;
		}

		private void UpperGrid1_CellClick(object sender, DataGridViewCellEventArgs e) => activeGrid = upperGrid1;
		private void UpperGrid2_CellClick(object sender, DataGridViewCellEventArgs e) => activeGrid = upperGrid2;
		private void UpperGrid3_CellClick(object sender, DataGridViewCellEventArgs e) => activeGrid = upperGrid3;
		private void LowerGrid1_CellClick(object sender, DataGridViewCellEventArgs e) => activeGrid = lowerGrid1;
		private void LowerGrid2_CellClick(object sender, DataGridViewCellEventArgs e) => activeGrid = lowerGrid2;
		private void LowerGrid3_CellClick(object sender, DataGridViewCellEventArgs e) => activeGrid = lowerGrid3;

		private void UpperGrid1_SelectionChanged(object sender, EventArgs e) => ShowRelated(upperGrid1);
		private void UpperGrid2_SelectionChanged(object sender, EventArgs e) => ShowRelated(upperGrid2);
		private void UpperGrid3_SelectionChanged(object sender, EventArgs e) => ShowRelated(upperGrid3);

		/// <summary>
		/// The lower grids lead to nothing further; their selection is what the toolbar acts on.
		/// </summary>
		private void LowerGrid1_SelectionChanged(object sender, EventArgs e) { }
		private void LowerGrid2_SelectionChanged(object sender, EventArgs e) { }
		private void LowerGrid3_SelectionChanged(object sender, EventArgs e) { }

		private void UpperGrid1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) => ShadeRow(upperGrid1, e);
		private void UpperGrid2_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) => ShadeRow(upperGrid2, e);
		private void UpperGrid3_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) => ShadeRow(upperGrid3, e);
		private void LowerGrid1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) => ShadeRow(lowerGrid1, e);
		private void LowerGrid2_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) => ShadeRow(lowerGrid2, e);
		private void LowerGrid3_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) => ShadeRow(lowerGrid3, e);

		/// <summary>
		/// Odd rows are shaded, as in the register form.
		/// </summary>
		private static void ShadeRow(ExDataGridView grid, DataGridViewRowPrePaintEventArgs e)
		{
			if (e.RowIndex % 2 != 0)
				grid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(246, 246, 246);
		}

		private void UpperGrid1_Paint(object sender, PaintEventArgs e) => SetStatus(upperGrid1, upperStatusLabel1, upperRows[0].Count);
		private void UpperGrid2_Paint(object sender, PaintEventArgs e) => SetStatus(upperGrid2, upperStatusLabel2, upperRows[1].Count);
		private void UpperGrid3_Paint(object sender, PaintEventArgs e) => SetStatus(upperGrid3, upperStatusLabel3, upperRows[2].Count);
		private void LowerGrid1_Paint(object sender, PaintEventArgs e) => SetStatus(lowerGrid1, lowerStatusLabel1, lowerGrid1.Rows.Count);
		private void LowerGrid2_Paint(object sender, PaintEventArgs e) => SetStatus(lowerGrid2, lowerStatusLabel2, lowerGrid2.Rows.Count);
		private void LowerGrid3_Paint(object sender, PaintEventArgs e) => SetStatus(lowerGrid3, lowerStatusLabel3, lowerGrid3.Rows.Count);

		/// <summary>
		/// The status under a grid: the rows shown, all its rows and the rows selected, in the
		/// register form's words. Set only when it changes, so painting does not loop.
		/// </summary>
		private static void SetStatus(ExDataGridView grid, ToolStripStatusLabel label, int total)
		{
			string text = string.Format(StringTable.CachedString505(), grid.Rows.GetRowCount(DataGridViewElementStates.Visible), total, grid.SelectedRows.Count);
			if (label.Text != text)
				label.Text = text;
		}

		#endregion

		#region Search bars, pin and lock

		private void UpperSearchTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				UpperSearchButton_Click(sender, e);
		}

		private void UpperSearchButton_Click(object sender, EventArgs e) => Find(UpperGrid, upperSearchTextBox.Text, upperSearchAddButton.Checked);

		private void LowerSearchTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				LowerSearchButton_Click(sender, e);
		}

		private void LowerSearchButton_Click(object sender, EventArgs e) => Find(LowerGrid, lowerSearchTextBox.Text, lowerSearchAddButton.Checked);

		/// <summary>
		/// Moves to the next row holding the text; says so when no row does.
		/// </summary>
		private static void Find(ExDataGridView grid, string text, bool addToSelection)
		{
			if (!grid.Find(text, addToSelection))
			{
				MessageBox.Show(StringTable.CachedString95() + text, StringTable.CachedString96(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			}
		}

		private void PinButton_CheckedChanged(object sender, EventArgs e)
		{
			TopMost = pinButton.Checked;
			pinButton.Image = pinButton.Checked ? ImageResources.pinned : ImageResources.unpinned;
		}

		private void LockButton_CheckedChanged(object sender, EventArgs e)
		{
			isLocked = lockButton.Checked;
			lockButton.Image = lockButton.Checked ? ImageResources.lockclosed : ImageResources.lockopen;
			if (!isLocked)
				ShowRelated(UpperGrid);
		}

		#endregion

		#region Toolbar

		/// <summary>
		/// Opens the attribute form on the features selected in the active grid.
		/// </summary>
		private void AttributesButton_Click(object sender, EventArgs e)
		{
			List<FeatureMember> features = SelectedFeatures(ActiveGrid);
			if (features.Count == 0)
				return;
			geomTarget = features.Count == 1 ? (object)features[0] : features;
			new AttributeForm(this, geomTarget).Show();
		}

		/// <summary>
		/// The owners of the parcels selected (or of the selected units' parcels) with the boundary
		/// points of those parcels, in the register form.
		/// </summary>
		private void PointsButton_Click(object sender, EventArgs e)
		{
			new FeatureRegisterForm(this, BoundaryPointOwners(SelectedFeatures(ActiveGrid))).Show();
		}

		/// <summary>
		/// For each boundary point of the parcels among the features (a register unit stands for
		/// its parcels) the parcels it bounds, up to five; then one row per owner of those parcels
		/// with the points that concern that owner.
		/// </summary>
		internal List<DeterminationBase> BoundaryPointOwners(IEnumerable<FeatureMember> features)
		{
			List<EGB_DzialkaEwidencyjna> parcels = features.SelectMany(f => f is EGB_ObiektReferencyjny unit && !(f is EGB_DzialkaEwidencyjna) ? unit.IncomingReferences.OfType<EGB_DzialkaEwidencyjna>() : new[] { f as EGB_DzialkaEwidencyjna }).Where(p => p != null).Distinct().ToList();
			List<EGB_DzialkaEwidencyjna> allParcels = Manager.FeatureCollection.Values.OfType<EGB_DzialkaEwidencyjna>().ToList();
			int number = 0;
			List<BoundaryPointParcels> points = parcels.SelectMany(p => p.PunktGranicyDzialki.Select(r => r.TargetObject)).Where(p => p != null).Distinct().Select(point =>
			{
				EGB_DzialkaEwidencyjna[] bounded = allParcels.Where(p => p.PunktGranicyDzialki.Any(r => r.TargetObject == point)).Take(5).ToArray();
				return new BoundaryPointParcels(point, ++number, bounded.ElementAtOrDefault(0), bounded.ElementAtOrDefault(1), bounded.ElementAtOrDefault(2), bounded.ElementAtOrDefault(3), bounded.ElementAtOrDefault(4));
			}).ToList();
			IEnumerable<EGB_Podmiot> owners = points.SelectMany(p => p.DzialkaAWlasciciele.Concat(p.DzialkaBWlasciciele).Concat(p.DzialkaCWlasciciele).Concat(p.DzialkaDWlasciciele).Concat(p.DzialkaEWlasciciele)).Distinct();
			return owners.Select(owner => (DeterminationBase)new Ownership.OwnerRecord(owner, points)).ToList();
		}

		/// <summary>
		/// The rows of the upper grid, as filtered, in the register form.
		/// </summary>
		private void RegistryButton_Click(object sender, EventArgs e)
		{
			new FeatureRegisterForm(this, UpperGrid.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<DeterminationBase>().ToList()).Show();
		}

		private void EditAddressButton_Click(object sender, EventArgs e)
		{
			new AddressEditorForm(this).Show();
		}

		/// <summary>
		/// Asks for a text and selects every row of the upper grids that holds it.
		/// </summary>
		private void SearchButton_Click(object sender, EventArgs e)
		{
			string text = Prompt(searchButton.ToolTipText);
			if (!string.IsNullOrEmpty(text))
				Search(text);
		}

		/// <summary>
		/// Selects in each upper grid the rows with a column holding the text (case ignored) and
		/// shows the first grid with such rows; says so when no row holds it. Returns the count.
		/// </summary>
		internal int Search(string text)
		{
			int found = 0, first = -1;
			for (int i = 0; i < upperGrids.Length; i++)
			{
				upperGrids[i].ClearSelection();
				foreach (DataGridViewRow row in upperGrids[i].Rows)
					if (Holds(row.DataBoundItem, text))
					{
						row.Selected = true;
						found++;
						if (first < 0)
							first = i;
					}
			}
			if (found == 0)
				MessageBox.Show(StringTable.CachedString95() + text, StringTable.CachedString96(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			else
			{
				upperTabControl.SelectedIndex = first;
				ShowRelated(UpperGrid);
			}
			return found;
		}

		private static bool Holds(object row, string text) => row != null && TypeDescriptor.GetProperties(row).Cast<PropertyDescriptor>().Where(p => p.IsBrowsable).Any(p => (p.GetValue(row)?.ToString() ?? string.Empty).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0);

		/// <summary>
		/// A one-line text from the user; null when the box is closed.
		/// </summary>
		private string Prompt(string title)
		{
			using (Form form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(300, 62) })
			{
				TextBox textBox = new TextBox { Location = new System.Drawing.Point(8, 8), Width = 284 };
				Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(217, 34) };
				form.Controls.Add(textBox);
				form.Controls.Add(okButton);
				form.AcceptButton = okButton;
				return form.ShowDialog(this) == DialogResult.OK ? textBox.Text : null;
			}
		}

		/// <summary>
		/// The number of loaded features of each class.
		/// </summary>
		private void StatisticsButton_Click(object sender, EventArgs e)
		{
			MessageBox.Show(Statistics(), Path.GetFileName(Manager.FileName), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		internal string Statistics() => string.Join(Environment.NewLine, Manager.FeatureCollection.Values.GroupBy(f => f.GetType().Name).OrderBy(g => g.Key, StringComparer.Ordinal).Select(g => g.Key + ": " + g.Count()));

		#endregion

		#region Geometry handed back by the forms

		/// <summary>
		/// Gives the edited geometry to the feature(s) the attribute form was opened for.
		/// </summary>
		internal void dodajGeom(NetTopologySuite.Geometries.Geometry geometry)
		{
			IEnumerable<IMapFeature> targets = geomTarget is IEnumerable list ? list.OfType<IMapFeature>() : new[] { geomTarget as IMapFeature }.Where(f => f != null);
			foreach (IMapFeature feature in targets)
				feature.Geometry = Geometry2.CreateFromText(geometry.AsText());
		}

		#endregion

		#region Exports

		private void UpperExportMenuItem1_Click(object sender, EventArgs e) => ExportCsv(UpperGrid);
		private void UpperExportMenuItem2_Click(object sender, EventArgs e) => ExportShp(UpperGrid);
		private void UpperExportMenuItem3_Click(object sender, EventArgs e) => ExportGml(UpperGrid);
		private void ExportCsvMenuItem_Click(object sender, EventArgs e) => ExportCsv(LowerGrid);
		private void ExportShpMenuItem_Click(object sender, EventArgs e) => ExportShp(LowerGrid);
		private void ExportDxfMenuItem_Click(object sender, EventArgs e) => ExportDxf(LowerGrid);
		private void ExportGmlMenuItem_Click(object sender, EventArgs e) => ExportGml(LowerGrid);

		private void ExportCsv(ExDataGridView grid) => A(grid, grid.Title, new List<Produkt>() { Produkt.P4 });

		/// <summary>
		/// Writes the grid as it shows (visible columns and rows) to a CSV file the user picks, if
		/// the licence covers one of the products; otherwise shows the licence and writes nothing.
		/// </summary>
		internal void A(DataGridView grid, string title, List<Produkt> products)
		{
			if (!products.Any(p => Licencja.IsValidFor(p)))
			{
				MessageBox.Show(Licencja.BuildDescription(), string.Join(StringTable.ListSeparator(), products.Select(p => EnumLabelAttribute.GetLabel(p))), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			saveFileDialog.FileName = title;
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
				WriteCsv(grid, saveFileDialog.FileName);
		}

		/// <summary>
		/// One line of headers, then one line per visible row; values separated by semicolons and
		/// quoted when they hold a semicolon, a quote or a line break.
		/// </summary>
		internal static void WriteCsv(DataGridView grid, string file)
		{
			List<DataGridViewColumn> columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
			List<string> lines = new List<string> { string.Join(";", columns.Select(c => CsvValue(c.HeaderText))) };
			foreach (DataGridViewRow row in grid.Rows)
				if (row.Visible)
					lines.Add(string.Join(";", columns.Select(c => CsvValue(row.Cells[c.Index].FormattedValue?.ToString()))));
			File.WriteAllLines(file, lines, Encoding.UTF8);
		}

		private static string CsvValue(string value)
		{
			if (value == null)
				return string.Empty;
			return value.IndexOfAny(new[] { ';', '"', '\r', '\n' }) >= 0 ? "\"" + value.Replace("\"", "\"\"") + "\"" : value;
		}

		private void ExportShp(ExDataGridView grid)
		{
			if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
				Export(() => ExportShp(GridFeatures(grid), folderBrowserDialog.SelectedPath));
		}

		/// <summary>
		/// The features' land-register layers as shapefiles in the folder.
		/// </summary>
		internal static void ExportShp(IEnumerable<FeatureMember> features, string folder) => Bdot.Shapefile.BdotShapefileExporter.ExportEgibLayers(new FeatureCollection(features), folder);

		private void ExportDxf(ExDataGridView grid)
		{
			saveFileDialog.FileName = grid.Title;
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
				Export(() => ExportDxf(GridFeatures(grid), saveFileDialog.FileName));
		}

		/// <summary>
		/// The features' geometries as a DXF drawing, each on the layer of its map style: a point
		/// with its symbol, a line as an open polyline, a surface as a closed one.
		/// </summary>
		internal static void ExportDxf(IEnumerable<FeatureMember> features, string file)
		{
			LayerStyleCache.RefreshAll();
			DxfDocument document = new DxfDocument();
			foreach (IMapFeature feature in features.OfType<IMapFeature>())
			{
				Geometry2 geometry = feature.Geometry;
				if (geometry == null)
					continue;
				DxfLayerStyle style = typeof(LayerStyleCache).GetField(feature.KodKarto?.ToString().ToLowerInvariant() + "Layer", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null) as DxfLayerStyle;
				List<Vector2> points = geometry.Coordinates.Select(p => new Vector2(p.X, p.Y)).ToList();
				if (points.Count == 0)
					continue;
				if (geometry is Temporal.Point)
				{
					document.AddEntity(new netDxf.Entities.Point(points[0]) { Layer = DxfLayerStyle.GetLayer(style) });
					DxfShape.AddSymbol(document, style?.Style?.PointSymbol, points[0], 0, 1);
				}
				else
					document.AddEntity(new LwPolyline(points, geometry is Temporal.BuildingSurface) { Layer = DxfLayerStyle.GetLayer(style) });
			}
			document.Save(file);
		}

		private void ExportGml(ExDataGridView grid)
		{
			saveFileDialog.FileName = grid.Title;
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
				Export(() => ExportGml(GridFeatures(grid), saveFileDialog.FileName));
		}

		/// <summary>
		/// The features as a GML feature collection, written by the collection's own writer.
		/// </summary>
		internal static void ExportGml(IEnumerable<FeatureMember> features, string file) => new Manager(new FeatureCollection(features)).ZapiszGml(file);

		/// <summary>
		/// Runs an export; a failure is reported with its own message.
		/// </summary>
		private void Export(Action export)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				export();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, ex.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		#endregion
	}
}

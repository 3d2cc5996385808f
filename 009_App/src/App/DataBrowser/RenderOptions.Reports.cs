using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App.Geometry;
using App.Resources;
using Cadastre;
using ExControls;
using GMLLib2.GML;
using Raporty;

namespace App.DataBrowser
{
	/// <summary>
	/// The report menus of the window. An item of the report menu makes its report (ReportKind)
	/// of the objects selected in the grid last clicked, into a file; a lower-grid item the report
	/// of the main item whose text it shares, of the objects selected in the lower grid; a batch
	/// item the report of the main item in its place, of every row of the grid last clicked, a
	/// file each into a folder; the upper grid's item the table of the upper grid's rows, as the
	/// register form's report. All in the format the settings name.
	/// </summary>
	public partial class RenderOptions
	{
		/// <summary>
		/// The report generator the register form and the report menus call.
		/// </summary>
		internal readonly Raporty Raporty = new Raporty();

		private void ReportMenuItem1_Click(object sender, EventArgs e) => Report(1, ActiveGrid);
		private void ReportMenuItem2_Click(object sender, EventArgs e) => Report(2, ActiveGrid);
		private void ReportMenuItem3_Click(object sender, EventArgs e) => Report(3, ActiveGrid);
		private void ReportMenuItem4_Click(object sender, EventArgs e) => Report(4, ActiveGrid);
		private void ReportMenuItem5_Click(object sender, EventArgs e) => Report(5, ActiveGrid);
		private void ReportMenuItem6_Click(object sender, EventArgs e) => Report(6, ActiveGrid);
		private void ReportMenuItem7_Click(object sender, EventArgs e) => Report(7, ActiveGrid);
		private void ReportMenuItem8_Click(object sender, EventArgs e) => Report(8, ActiveGrid);
		private void ReportMenuItem9_Click(object sender, EventArgs e) => Report(9, ActiveGrid);
		private void ReportMenuItem10_Click(object sender, EventArgs e) => Report(10, ActiveGrid);
		private void ReportMenuItem11_Click(object sender, EventArgs e) => Report(11, ActiveGrid);
		private void ReportMenuItem12_Click(object sender, EventArgs e) => Report(12, ActiveGrid);
		private void ReportSubMenuItem1_Click(object sender, EventArgs e) => Report(13, ActiveGrid);
		private void ReportSubMenuItem2_Click(object sender, EventArgs e) => Report(14, ActiveGrid);
		private void ReportSubMenuItem3_Click(object sender, EventArgs e) => Report(15, ActiveGrid);
		private void ReportSubMenuItem4_Click(object sender, EventArgs e) => Report(16, ActiveGrid);
		private void ReportSubMenuItem5_Click(object sender, EventArgs e) => Report(17, ActiveGrid);
		private void BatchReportMenuItem1_Click(object sender, EventArgs e) => BatchReport(1, ActiveGrid);
		private void BatchReportMenuItem2_Click(object sender, EventArgs e) => BatchReport(2, ActiveGrid);
		private void BatchReportMenuItem3_Click(object sender, EventArgs e) => BatchReport(3, ActiveGrid);
		private void BatchReportMenuItem4_Click(object sender, EventArgs e) => BatchReport(4, ActiveGrid);
		private void BatchReportMenuItem5_Click(object sender, EventArgs e) => BatchReport(5, ActiveGrid);
		private void BatchReportMenuItem6_Click(object sender, EventArgs e) => BatchReport(6, ActiveGrid);
		private void BatchReportMenuItem7_Click(object sender, EventArgs e) => BatchReport(7, ActiveGrid);
		private void BatchReportMenuItem8_Click(object sender, EventArgs e) => BatchReport(8, ActiveGrid);
		private void BatchReportMenuItem9_Click(object sender, EventArgs e) => BatchReport(9, ActiveGrid);
		private void BatchReportMenuItem10_Click(object sender, EventArgs e) => BatchReport(10, ActiveGrid);
		private void BatchReportMenuItem11_Click(object sender, EventArgs e) => BatchReport(11, ActiveGrid);
		private void BatchReportMenuItem12_Click(object sender, EventArgs e) => BatchReport(12, ActiveGrid);
		private void BatchReportSubMenuItem1_Click(object sender, EventArgs e) => BatchReport(13, ActiveGrid);
		private void BatchReportSubMenuItem2_Click(object sender, EventArgs e) => BatchReport(14, ActiveGrid);
		private void BatchReportSubMenuItem3_Click(object sender, EventArgs e) => BatchReport(15, ActiveGrid);
		private void BatchReportSubMenuItem4_Click(object sender, EventArgs e) => BatchReport(16, ActiveGrid);
		private void BatchReportSubMenuItem5_Click(object sender, EventArgs e) => BatchReport(17, ActiveGrid);
		private void UpperReportMenuItem_Click(object sender, EventArgs e) => GridReport(UpperGrid);
		private void LowerReportMenuItem1_Click(object sender, EventArgs e) => Report(2, LowerGrid);
		private void LowerReportMenuItem2_Click(object sender, EventArgs e) => Report(6, LowerGrid);
		private void LowerReportMenuItem3_Click(object sender, EventArgs e) => Report(7, LowerGrid);
		private void LowerReportMenuItem7_Click(object sender, EventArgs e) => Report(5, LowerGrid);
		private void LowerReportMenuItem8_Click(object sender, EventArgs e) => Report(3, LowerGrid);
		private void LowerReportMenuItem9_Click(object sender, EventArgs e) => Report(4, LowerGrid);
		private void LowerReportMenuItem10_Click(object sender, EventArgs e) => Report(12, LowerGrid);
		private void LowerReportMenuItem11_Click(object sender, EventArgs e) => Report(15, LowerGrid);
		private void LowerReportMenuItem12_Click(object sender, EventArgs e) => Report(13, LowerGrid);
		private void LowerReportMenuItem13_Click(object sender, EventArgs e) => Report(14, LowerGrid);
		private void LowerReportMenuItem14_Click(object sender, EventArgs e) => Report(16, LowerGrid);
		private void LowerReportMenuItem15_Click(object sender, EventArgs e) => Report(17, LowerGrid);

		/// <summary>
		/// How the report of a menu item (1-12 the main items, 13-17 the sub-items) is built for
		/// one object, null when it does not apply to it: 1 the register unit with all its shares,
		/// 2 its owners, 3 the parcels' data, 4 the owners to call to a boundary determination,
		/// 5 those to call to a re-establishment of boundary points, 6 the parcels' areas (011),
		/// 7 the changes against another version of the data (012; asked for first, null when
		/// the user cancels), 8 the validation records of all of 011's rules, 9 the owners one by
		/// one, 10 the register unit with its ownership shares, 11 with its possession shares,
		/// 12 the subject and its shares; 13-16 the records of 011's rule groups (1080, EGiB
		/// 200xx, GESUT 210xx, BDOT500 220xx), 17 those of the model's own checks.
		/// </summary>
		internal Func<FeatureMember, Raporty.Report> ReportKind(int item)
		{
			switch (item)
			{
				case 1: return f => Raporty.RegisterUnit(f, true, true);
				case 2: return f => Raporty.Owners(f, false);
				case 3: return Raporty.Parcel;
				case 4: return Raporty.Determination;
				case 5: return f => Raporty.Reestablishment(f, BoundaryPointOwners(new[] { f }));
				case 6: return Raporty.Areas;
				case 7:
					if (openFileDialog.ShowDialog(this) != DialogResult.OK) return null;
					FeatureCollection other = new Manager(openFileDialog.FileName).FeatureCollection;
					return f => Raporty.Changes(f, other);
				case 8: return Validation(null);
				case 9: return f => Raporty.Owners(f, true);
				case 10: return f => Raporty.RegisterUnit(f, true, false);
				case 11: return f => Raporty.RegisterUnit(f, false, true);
				case 12: return Raporty.Subject;
				case 13: return Validation(new[] { 1080 });
				case 14: return Validation(Enumerable.Range(20000, 1000).ToList());
				case 15: return Validation(Enumerable.Range(21000, 1000).ToList());
				case 16: return Validation(Enumerable.Range(22000, 1000).ToList());
				default: return f => Raporty.Validation(f, (f as IEntrySource)?.GetEntries() ?? Enumerable.Empty<App.Geometry.ValidationError>());
			}
		}

		/// <summary>
		/// The validation records of an object among those of 011's rules of the codes (null: all)
		/// over the loaded data, which run once, when first asked for.
		/// </summary>
		private Func<FeatureMember, Raporty.Report> Validation(ICollection<int> codes)
		{
			List<ExportRecord> records = null;
			return f => Raporty.Validation(f, records ?? (records = new BuildingCollector(Manager.FeatureCollection).Validate(codes)));
		}

		/// <summary>
		/// The report of an item of the objects selected in the grid, into a file the user names.
		/// </summary>
		private void Report(int item, ExDataGridView grid)
		{
			Raporty.Report report = SelectionReport(item, grid);
			if (report != null && AskReportFile(report.Title) is string file)
				Export(() => Raporty.Save(report, file, AppSettings.Default.Raporty_Format));
		}

		/// <summary>
		/// The report of an item of the objects selected in the grid; null, after saying so, when
		/// nothing is selected or the report applies to none of them (null too when the user
		/// cancels what the report asks for).
		/// </summary>
		internal Raporty.Report SelectionReport(int item, ExDataGridView grid)
		{
			List<FeatureMember> selected = SelectedFeatures(grid);
			Func<FeatureMember, Raporty.Report> build = selected.Count > 0 ? ReportKind(item) : null;
			if (selected.Count > 0 && build == null)
				return null;
			Raporty.Report report = build == null ? null : Raporty.Merge(selected.Select(build));
			if (report == null)
				NothingToReport();
			return report;
		}

		/// <summary>
		/// The report of an item of every row of the grid, a file each, into a folder the user
		/// picks.
		/// </summary>
		private void BatchReport(int item, ExDataGridView grid)
		{
			if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
				Export(() => BatchReport(item, grid, folderBrowserDialog.SelectedPath));
		}

		/// <summary>
		/// Writes the report of an item of every row of the grid that it applies to into the
		/// folder, a file each; says so when it applies to none. Returns the files.
		/// </summary>
		internal List<string> BatchReport(int item, ExDataGridView grid, string folder)
		{
			List<FeatureMember> features = GridFeatures(grid);
			Func<FeatureMember, Raporty.Report> build = features.Count > 0 ? ReportKind(item) : null;
			if (features.Count > 0 && build == null)
				return new List<string>();
			List<string> files = build == null ? new List<string>() : Raporty.SaveAll(features, build, folder, AppSettings.Default.Raporty_Format);
			if (files.Count == 0)
				NothingToReport();
			return files;
		}

		/// <summary>
		/// The table of the grid's rows, as the register form's report, into a file the user names.
		/// </summary>
		private void GridReport(ExDataGridView grid)
		{
			List<DeterminationBase> rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<DeterminationBase>().ToList();
			if (rows.Count == 0)
				NothingToReport();
			else if (AskReportFile(grid.Title) is string file)
				Export(() => Raporty.SaveRows(file, rows, AppSettings.Default.Raporty_Format));
		}

		/// <summary>
		/// A file for a report, named after it to begin with; null when the user cancels.
		/// </summary>
		private string AskReportFile(string name)
		{
			saveFileDialog.FileName = Raporty.FileName(name) + "." + AppSettings.Default.Raporty_Format.ToString().ToLowerInvariant();
			return saveFileDialog.ShowDialog(this) == DialogResult.OK ? saveFileDialog.FileName : null;
		}

		/// <summary>
		/// The register form's message that there is nothing to report.
		/// </summary>
		private void NothingToReport()
		{
			MessageBox.Show(StringTable.GetStringAt4657(), StringTable.GetStringAt4658(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		}
	}
}

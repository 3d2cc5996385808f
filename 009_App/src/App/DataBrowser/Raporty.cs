using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using App.Geometry;
using Cadastre;
using DocumentFormat.OpenXml.Packaging;
using DocxBuilder;
using ExControls;
using GMLLib2.EGiB;
using GMLLib2.GML;
using MigraDocCore.DocumentObjectModel;
using Ownership;
using Raporty;
using Body = DocumentFormat.OpenXml.Wordprocessing.Body;

namespace App.DataBrowser
{
	/// <summary>
	/// The report generator of the main window and the register form. A report is a title and
	/// tables; the tables of objects are built from their grid rows, with the columns the grids
	/// show (browsable, not hidden, in DisplayIndex order, headed by DisplayName). It is written
	/// as a Word document (DOCX, and the register form's RTF) through WordDocumentHelper, as PDF
	/// through DocumentBuilder, or as tab-separated text.
	/// </summary>
	public class Raporty
	{
		/// <summary>
		/// A report: its title, its tables (caption, then rows; the first row heads the columns)
		/// and, for a report that has its own PDF writer, that writer.
		/// </summary>
		internal class Report
		{
			internal string Title;
			internal readonly List<(string Caption, List<string[]> Rows)> Tables = new List<(string Caption, List<string[]> Rows)>();
			internal Func<string, bool> Pdf;
		}

		/// <summary>
		/// The register form's report: one table of the given rows (features are shown through
		/// their rows), titled by the kind of the first.
		/// </summary>
		public bool SaveRows(string file, IEnumerable<object> features, FormatRaportu format)
		{
			List<object> rows = features.Select(f => f is FeatureMember feature ? DeterminationBase.ToRow(feature) ?? f : f).ToList();
			Report report = new Report { Title = rows.Count > 0 ? Caption(rows[0].GetType()) : null };
			report.Tables.AddRange(RowTables(rows));
			return Save(report, file, format);
		}

		/// <summary>
		/// Writes the report in the given format; false when it could not be written.
		/// </summary>
		internal bool Save(Report report, string file, FormatRaportu format)
		{
			switch (format)
			{
				case FormatRaportu.PDF:
					return report.Pdf != null ? report.Pdf(file) : SavePdf(report, file);
				case FormatRaportu.TXT:
					File.WriteAllLines(file, new[] { report.Title }.Concat(report.Tables.SelectMany(t => new[] { t.Caption }.Concat(t.Rows.Select(r => string.Join("\t", r))))));
					return true;
				default:
					return SaveDocx(report, file);
			}
		}

		/// <summary>
		/// One report of several objects: their tables one after another, under the first one's
		/// title; null when none of them has a report.
		/// </summary>
		internal Report Merge(IEnumerable<Report> reports)
		{
			List<Report> list = reports.Where(r => r != null).ToList();
			if (list.Count == 0) return null;
			Report report = new Report { Title = list[0].Title, Pdf = list.Count == 1 ? list[0].Pdf : null };
			report.Tables.AddRange(list.SelectMany(r => r.Tables));
			return report;
		}

		/// <summary>
		/// Batch: the report of each object that it applies to, each into a file of its own in the
		/// folder, named after the object's id without version. Returns the files written.
		/// </summary>
		internal List<string> SaveAll(IEnumerable<FeatureMember> features, Func<FeatureMember, Report> build, string folder, FormatRaportu format)
		{
			List<string> files = new List<string>();
			foreach (FeatureMember feature in features.Where(f => f != null).Distinct())
			{
				Report report = build(feature);
				if (report == null) continue;
				string file = Path.Combine(folder, FileName(feature.IdBezWersji ?? feature.Id) + "." + format.ToString().ToLowerInvariant());
				if (Save(report, file, format)) files.Add(file);
			}
			return files;
		}

		/// <summary>
		/// A name made fit for a file: characters a file name cannot hold become '_'.
		/// </summary>
		internal static string FileName(string name) => new string((name ?? string.Empty).Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());

		#region Reports of an object (null when the report does not apply to it)

		/// <summary>
		/// The register unit of the object (the unit itself, a parcel's, a building's or a
		/// premises' unit, or the unit a share is in): its data and its shares, ownership ones,
		/// possession ones or both.
		/// </summary>
		internal Report RegisterUnit(FeatureMember feature, bool ownership, bool possession)
		{
			EGB_JednostkaRejestrowa unit = UnitOf(feature);
			if (unit == null) return null;
			Report report = new Report { Title = DeterminationBase.Describe(unit) ?? unit.Id };
			report.Tables.AddRange(Sheet(DeterminationBase.ToRow(unit)));
			List<object> shares = new List<object>();
			if (ownership && possession)
				shares.AddRange(unit.IncomingReferences.OfType<EGB_UdzialWeWlasnosci>().Select(s => (OwnershipShare)s).Concat(unit.IncomingReferences.OfType<EGB_UdzialWeWladaniu>().Select(s => (OwnershipShare)s)));
			else if (ownership)
				shares.AddRange(unit.IncomingReferences.OfType<EGB_UdzialWeWlasnosci>().Select(s => (OwnershipRight)s));
			else
				shares.AddRange(unit.IncomingReferences.OfType<EGB_UdzialWeWladaniu>().Select(s => (OwnershipShareView)s));
			report.Tables.AddRange(RowTables(shares));
			return report;
		}

		/// <summary>
		/// The owners of the register unit of the object (see RegisterUnit): the subjects of its
		/// ownership shares, as their rows; separately gives the two spouses of a marriage
		/// instead of the marriage.
		/// </summary>
		internal Report Owners(FeatureMember feature, bool separately)
		{
			EGB_JednostkaRejestrowa unit = UnitOf(feature);
			if (unit == null) return null;
			IEnumerable<EGB_Podmiot> subjects = unit.IncomingReferences.OfType<EGB_UdzialWeWlasnosci>().Select(s => s.PodmiotUdzialuWlasnosci?.TargetObject).Where(s => s != null).Distinct();
			IEnumerable<FeatureMember> owners = separately ? subjects.SelectMany(s => s is EGB_Malzenstwo marriage ? new FeatureMember[] { marriage.OsobaFizyczna2?.TargetObject, marriage.OsobaFizyczna3?.TargetObject } : new FeatureMember[] { s }) : subjects;
			Report report = new Report { Title = DeterminationBase.Describe(unit) ?? unit.Id };
			report.Tables.AddRange(RowTables(owners.Where(o => o != null).Distinct().Select(DeterminationBase.ToRow)));
			return report;
		}

		/// <summary>
		/// The data of the parcels of the object (see ParcelsOf): each one's row with its area,
		/// register unit and owners with their shares, and its land-use classes.
		/// </summary>
		internal Report Parcel(FeatureMember feature)
		{
			List<EGB_DzialkaEwidencyjna> parcels = ParcelsOf(feature);
			if (parcels.Count == 0) return null;
			Report report = new Report { Title = DeterminationBase.Describe(feature) ?? feature.Id };
			foreach (EGB_DzialkaEwidencyjna parcel in parcels)
			{
				(string Caption, List<string[]> Rows) sheet = Sheet(DeterminationBase.ToRow(parcel)).Single();
				sheet.Rows.Add(new[] { nameof(parcel.PoleEwidencyjne), parcel.PoleEwidencyjne?.ToString() });
				sheet.Rows.Add(new[] { nameof(parcel.JRG2), DeterminationBase.Describe(parcel.JRG2?.TargetObject) });
				sheet.Rows.Add(new[] { nameof(OwnershipRight), ParcelOwnership.Owners(parcel) });
				report.Tables.Add(sheet);
				List<string[]> classes = new List<string[]> { new[] { nameof(EGB_Klasouzytek.OFU), nameof(EGB_Klasouzytek.OZU), nameof(EGB_Klasouzytek.OZK), nameof(EGB_Klasouzytek.Powierzchnia) } };
				classes.AddRange(parcel.Klasouzytek.Where(k => k != null).Select(k => new[] { LabelAttribute.GetLabel(k.OFU), LabelAttribute.GetLabel(k.OZU), LabelAttribute.GetLabel(k.OZK), k.Powierzchnia?.ToString() }));
				report.Tables.Add((nameof(EGB_Klasouzytek), classes));
			}
			return report;
		}

		/// <summary>
		/// The owners to call to the determination of the boundaries of the parcels of the object
		/// (see ParcelsOf): a parcel's boundary runs from point to point of its boundary points,
		/// each side shared with the parcels that have both its points (or with none); every
		/// owner, one by one, of the parcels and of their neighbours gets a row with the sides
		/// (numbered in turn) it concerns.
		/// </summary>
		internal Report Determination(FeatureMember feature)
		{
			List<EGB_DzialkaEwidencyjna> parcels = ParcelsOf(feature);
			if (parcels.Count == 0) return null;
			List<BoundarySegment> segments = new List<BoundarySegment>();
			foreach (EGB_DzialkaEwidencyjna parcel in parcels)
			{
				List<EGB_PunktGraniczny> points = parcel.PunktGranicyDzialki.Select(r => r.TargetObject).Where(p => p != null).ToList();
				for (int i = 0; i < points.Count; i++)
				{
					EGB_PunktGraniczny from = points[i], to = points[(i + 1) % points.Count];
					foreach (EGB_DzialkaEwidencyjna neighbour in ParcelsAt(from).Intersect(ParcelsAt(to)).Where(p => p != parcel).DefaultIfEmpty())
						segments.Add(new BoundarySegment(null, segments.Count + 1, segments.Count + 1, null, parcel, neighbour, from, to));
				}
			}
			List<EGB_Podmiot> owners = segments.SelectMany(s => s.DzialkaAWlascicielePojedynczo.Concat(s.DzialkaBWlascicielePojedynczo)).OfType<EGB_Podmiot>().Distinct().ToList();
			Report report = new Report { Title = DeterminationBase.Describe(feature) ?? feature.Id };
			report.Tables.AddRange(RowTables(owners.Select(o => new OwnerDetermination(o, segments))));
			return report;
		}

		/// <summary>
		/// The owners to call to the re-establishment of the boundary points of the parcels of the
		/// object (see ParcelsOf), as the window lists them (RenderOptions.BoundaryPointOwners).
		/// </summary>
		internal Report Reestablishment(FeatureMember feature, IEnumerable<DeterminationBase> owners)
		{
			if (ParcelsOf(feature).Count == 0) return null;
			Report report = new Report { Title = DeterminationBase.Describe(feature) ?? feature.Id };
			report.Tables.AddRange(RowTables(owners));
			return report;
		}

		/// <summary>
		/// A subject's data and the ownership and possession shares it holds; for a share, those
		/// of its subject.
		/// </summary>
		internal Report Subject(FeatureMember feature)
		{
			EGB_Podmiot subject = feature as EGB_Podmiot ?? (feature as EGB_UdzialWeWlasnosci)?.PodmiotUdzialuWlasnosci?.TargetObject ?? (feature as EGB_UdzialWeWladaniu)?.PodmiotUdzialuWeWladaniu?.TargetObject;
			if (subject == null) return null;
			Report report = new Report { Title = DeterminationBase.Describe(subject) ?? subject.Id };
			report.Tables.AddRange(Sheet(DeterminationBase.ToRow(subject)));
			report.Tables.AddRange(RowTables(subject.IncomingReferences.OfType<EGB_UdzialWeWlasnosci>().Select(s => (OwnershipShare)s)
				.Concat(subject.IncomingReferences.OfType<EGB_UdzialWeWladaniu>().Select(s => (OwnershipShare)s))));
			return report;
		}

		/// <summary>
		/// The registered against the measured area of the parcels of the object (see ParcelsOf;
		/// 011's area report): as 011 saves it for PDF, as its comparison table otherwise.
		/// </summary>
		internal Report Areas(FeatureMember feature)
		{
			List<EGB_DzialkaEwidencyjna> parcels = ParcelsOf(feature);
			if (parcels.Count == 0) return null;
			CadastreReport areas = new BuildingCollector(new FeatureCollection(parcels)).CreateAreaReport();
			Report report = new Report { Title = DeterminationBase.Describe(feature) ?? feature.Id, Pdf = areas.Save };
			List<string[]> rows = new List<string[]> { new[] { nameof(EGB_DzialkaEwidencyjna.IdDzialki), nameof(CadastreReport.ParcelAreaComparison.RegisteredArea), nameof(CadastreReport.ParcelAreaComparison.MeasuredArea), nameof(CadastreReport.ParcelAreaComparison.AreaDifference), nameof(CadastreReport.ParcelAreaComparison.RoznicaProcent) } };
			rows.AddRange(areas.CompareParcelAreas().Select(c => new[] { c.Parcel.IdDzialki ?? c.Parcel.Id, c.RegisteredArea.ToString("0.0000"), c.MeasuredArea.ToString("0.0000"), c.AreaDifference.ToString("0.0000"), c.RoznicaProcent.ToString("0") }));
			report.Tables.Add((nameof(CadastreReport), rows));
			return report;
		}

		/// <summary>
		/// The changes of an object against its version in another data set (012's comparison):
		/// one row per changed value, an added or removed object with its values.
		/// </summary>
		internal Report Changes(FeatureMember feature, FeatureCollection other)
		{
			if (feature == null) return null;
			List<string[]> rows = new List<string[]> { new[] { nameof(ReferenceRecord.Name), nameof(ReferenceRecord.ShortName), nameof(ReferenceRecord.Description), nameof(ReferenceRecord.Reference), nameof(ReferenceRecord.Key) } };
			rows.AddRange(RelationQueries.CompareFeatures(other?.FindById(feature.IdBezWersji), feature).Select(r => new[] { r.Name, r.ShortName, r.Description, r.Reference, r.Key }));
			Report report = new Report { Title = DeterminationBase.Describe(feature) ?? feature.Id };
			report.Tables.Add((nameof(RelationQueries), rows));
			return report;
		}

		/// <summary>
		/// The validation records of an object, from the given records (011's rules, or the
		/// model's own checks) as the validation dialog shows them.
		/// </summary>
		internal Report Validation(FeatureMember feature, IEnumerable<App.Geometry.ValidationError> records)
		{
			if (feature == null) return null;
			Report report = new Report { Title = DeterminationBase.Describe(feature) ?? feature.Id };
			List<object> rows = records.Where(r => r.BlednyObiekt == feature).Select(r => (object)new ValidationError(r)).ToList();
			report.Tables.AddRange(RowTables(rows, typeof(ValidationError)));
			return report;
		}

		#endregion

		#region Tables

		/// <summary>
		/// The register unit an object belongs to.
		/// </summary>
		static EGB_JednostkaRejestrowa UnitOf(FeatureMember feature)
		{
			switch (feature)
			{
				case EGB_JednostkaRejestrowa unit: return unit;
				case EGB_DzialkaEwidencyjna parcel: return parcel.JRG2?.TargetObject;
				case EGB_Budynek building: return building.JRBdlaBudynku?.TargetObject;
				case EGB_LokalSamodzielny premises: return premises.JrDlaLokalu?.TargetObject;
				case EGB_UdzialWeWlasnosci share: return share.PrzedmiotUdzialuWlasnosci?.TargetObject;
				case EGB_UdzialWeWladaniu share: return share.PrzedmiotUdzialuWladania?.TargetObject;
				default: return null;
			}
		}

		/// <summary>
		/// The parcels an object stands for: a parcel itself, a land register unit its parcels.
		/// </summary>
		internal static List<EGB_DzialkaEwidencyjna> ParcelsOf(FeatureMember feature) => feature is EGB_DzialkaEwidencyjna parcel ? new List<EGB_DzialkaEwidencyjna> { parcel }
			: (feature as EGB_JednostkaRejestrowaGruntow)?.IncomingReferences.OfType<EGB_DzialkaEwidencyjna>().ToList() ?? new List<EGB_DzialkaEwidencyjna>();

		static IEnumerable<EGB_DzialkaEwidencyjna> ParcelsAt(EGB_PunktGraniczny point) => point.IncomingReferences.OfType<EGB_DzialkaEwidencyjna>();

		/// <summary>
		/// The columns a grid shows for rows of the type.
		/// </summary>
		static List<PropertyDescriptor> Columns(Type rowType) => TypeDescriptor.GetProperties(rowType).Cast<PropertyDescriptor>()
			.Where(p => p.IsBrowsable && ((VisibleAttribute)p.Attributes[typeof(VisibleAttribute)])?.Visible != false)
			.OrderBy(p => ((DisplayIndexAttribute)p.Attributes[typeof(DisplayIndexAttribute)])?.Index ?? int.MaxValue).ToList();

		static string Caption(Type rowType) => ((DisplayNameAttribute)Attribute.GetCustomAttribute(rowType, typeof(DisplayNameAttribute)))?.DisplayName ?? rowType.Name;

		/// <summary>
		/// One table per kind of row, a row per object; a kind given with no rows still gets
		/// its headed table.
		/// </summary>
		static IEnumerable<(string Caption, List<string[]> Rows)> RowTables(IEnumerable<object> rows, Type emptyType = null)
		{
			List<IGrouping<Type, object>> groups = rows.Where(r => r != null).GroupBy(r => r.GetType()).ToList();
			if (groups.Count == 0 && emptyType != null)
				yield return (Caption(emptyType), new List<string[]> { Columns(emptyType).Select(c => c.DisplayName).ToArray() });
			foreach (IGrouping<Type, object> group in groups)
			{
				List<PropertyDescriptor> columns = Columns(group.Key);
				List<string[]> table = new List<string[]> { columns.Select(c => c.DisplayName).ToArray() };
				table.AddRange(group.Select(r => columns.Select(c => c.GetValue(r)?.ToString()).ToArray()));
				yield return (Caption(group.Key), table);
			}
		}

		/// <summary>
		/// One object's row as a two-column table: the kind and the object, then each column's
		/// name and value; nothing for an object with no row.
		/// </summary>
		static IEnumerable<(string Caption, List<string[]> Rows)> Sheet(DeterminationBase row)
		{
			if (row == null) yield break;
			List<string[]> table = new List<string[]> { new[] { Caption(row.GetType()), row.ToString() } };
			table.AddRange(Columns(row.GetType()).Select(c => new[] { c.DisplayName, c.GetValue(row)?.ToString() }));
			yield return (Caption(row.GetType()), table);
		}

		#endregion

		#region Writers

		static bool SaveDocx(Report report, string file)
		{
			WordprocessingDocument document = WordDocumentHelper.CreateDocumentFile(file);
			if (document == null) return false;
			Body body = WordDocumentHelper.GetOrCreateBody(document, report.Title);
			WordDocumentHelper.AddTitleParagraph(body, report.Title ?? string.Empty);
			foreach ((string caption, List<string[]> rows) in report.Tables)
			{
				WordDocumentHelper.AddParagraph(body, null, caption);
				WordDocumentHelper.AddTable(body, rows, true);
			}
			return WordDocumentHelper.SaveDocument(document);
		}

		/// <summary>
		/// Tables of more than six columns are laid out across a landscape page.
		/// </summary>
		static bool SavePdf(Report report, string file)
		{
			Document document = DocumentBuilder.CreateDocument();
			Section section = DocumentBuilder.AddReportSection(document, report.Title, PageFormat.A4, report.Tables.Any(t => t.Rows[0].Length > 6) ? Orientation.Landscape : Orientation.Portrait);
			DocumentBuilder.AddCenteredParagraph(section, report.Title);
			foreach ((string caption, List<string[]> rows) in report.Tables)
			{
				DocumentBuilder.AddPlainParagraph(section, caption);
				int columns = rows[0].Length;
				int[] widths = Enumerable.Repeat(100 / columns, columns).ToArray();
				widths[columns - 1] += 100 - widths.Sum();
				section.AddDataTable(rows, widths);
				DocumentBuilder.AddDefaultParagraph(section);
			}
			return DocumentBuilder.RenderToPdf(document, file);
		}

		#endregion
	}
}

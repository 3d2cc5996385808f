using App.Text;
using GMLLib2;
using GMLLib2.BDOT500;
using GMLLib2.EGiB;
using GMLLib2.GESUT;
using GMLLib2.GML;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MigraDocCore.DocumentObjectModel.Tables;
using NetTopologySuite.Geometries;

namespace Cadastre {
	public class CadastreReport {

		readonly BuildingCollector collector;
		readonly FeatureCollection features;

		internal CadastreReport(BuildingCollector collector) {
			this.collector = collector;
			this.features = collector.FeatureCollection;
		}

		/// <summary>
		/// Saves the parcels' registered against measured area as a PDF table; false when it could
		/// not be written.
		/// </summary>
		public bool Save(string path) {
			return SavePdf(BuildDocument(), path);
		}

		/// <summary>
		/// One row per parcel of the collection that has both a registered area and a geometry. The
		/// measured area is that of the parcel's rings (holes taken off), in the unit of the
		/// registered area: hectares unless it is given in square metres.
		/// </summary>
		public List<ParcelAreaComparison> CompareParcelAreas() {
			List<ParcelAreaComparison> comparisons = new List<ParcelAreaComparison>();
			foreach (EGB_DzialkaEwidencyjna parcel in features.Values.OfType<EGB_DzialkaEwidencyjna>()) {
				double? registered = parcel.PoleEwidencyjne?.Value;
				if (registered == null || parcel.Geometria?.Exterior == null)
					continue;
				double measured = NetTopologySuite.Algorithm.Area.OfRing(Coordinates(parcel.Geometria.Exterior.AllCoordinates));
				foreach (var interior in parcel.Geometria.Interiors ?? new List<Temporal.InteriorRing>())
					measured -= NetTopologySuite.Algorithm.Area.OfRing(Coordinates(interior.AllCoordinates));
				comparisons.Add(new ParcelAreaComparison {
					Parcel = parcel,
					RegisteredArea = registered.Value,
					MeasuredArea = parcel.PoleEwidencyjne.Uom == UOM.SquareMetre ? measured : measured / 10000.0
				});
			}
			return comparisons;
		}

		static Coordinate[] Coordinates(App.Geometry.PointList points) {
			return points.Select(point => new Coordinate(point.X, point.Y)).ToArray();
		}

		/// <summary>
		/// A table of the comparisons, headed by the names of the values it shows.
		/// </summary>
		internal Document BuildDocument() {
			Document document = new Document();
			Table table = document.AddSection().AddTable();
			table.Borders.Width = 0.5;
			string[] headings = { nameof(EGB_DzialkaEwidencyjna.IdDzialki), nameof(ParcelAreaComparison.RegisteredArea), nameof(ParcelAreaComparison.MeasuredArea), nameof(ParcelAreaComparison.AreaDifference), nameof(ParcelAreaComparison.RoznicaProcent) };
			foreach (string heading in headings)
				table.AddColumn(Unit.FromCentimeter(3.4));
			Row row = table.AddRow();
			row.HeadingFormat = true;
			for (int i = 0; i < headings.Length; i++)
				row.Cells[i].AddParagraph(headings[i]);
			foreach (ParcelAreaComparison comparison in CompareParcelAreas()) {
				row = table.AddRow();
				row.Cells[0].AddParagraph(comparison.Parcel.IdDzialki ?? comparison.Parcel.Id);
				row.Cells[1].AddParagraph(comparison.RegisteredArea.ToString("0.0000"));
				row.Cells[2].AddParagraph(comparison.MeasuredArea.ToString("0.0000"));
				row.Cells[3].AddParagraph(comparison.AreaDifference.ToString("0.0000"));
				row.Cells[4].AddParagraph(comparison.RoznicaProcent.ToString("0"));
			}
			return document;
		}

		/// <summary>
		/// Returns false after showing the error message when rendering or saving throws, so
		/// callers must not assume the file exists.
		/// </summary>
		bool SavePdf(Document document, string path) {
			PdfDocumentRenderer renderer = new PdfDocumentRenderer(true) {
				Document = document
			};
			try {
				renderer.RenderDocument();
				renderer.Save(path);
			}
			catch (Exception ex) {
				MessageBox.Show(StringTable.aLO() + ex.Message, StringTable.aLn(), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			return true;
		}

		public class ParcelAreaComparison {

            public EGB_DzialkaEwidencyjna Parcel;

            public double RegisteredArea;

            public double MeasuredArea;

			public double AreaDifference {
				get {
					// Registered minus measured, rounded to four decimals; positive when the
					// registered area is larger.
					return Math.Round(this.RegisteredArea - this.MeasuredArea, 4);
				}
			}

			public double RoznicaProcent {
				get {
					// Signed difference is dropped: a registered area 0.5 above or below the
					// measured one gives the same percentage. Math.Round with no digits rounds to
					// a whole percent using banker's rounding (2.5 becomes 2). A zero registered
					// area gives infinity or NaN.
					return Math.Round(Math.Abs((this.RegisteredArea - this.MeasuredArea) / this.RegisteredArea * 100.0));
				}
			}
		}
	}
}

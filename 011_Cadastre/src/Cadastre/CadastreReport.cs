using App.Text;
using GMLLib2;
using GMLLib2.BDOT500;
using GMLLib2.EGiB;
using GMLLib2.GESUT;
using MigraDoc.DocumentObjectModel;
using MigraDoc.Rendering;
using System;
using System.Windows.Forms;

namespace Cadastre {
	public class CadastreReport {

		readonly BuildingCollector collector;
		readonly FeatureCollection features;

		internal CadastreReport(BuildingCollector collector) {
			this.collector = collector;
			this.features = collector.FeatureCollection;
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

		internal class ParcelAreaComparison {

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

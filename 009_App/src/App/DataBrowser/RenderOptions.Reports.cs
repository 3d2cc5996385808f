using System;
using System.Collections.Generic;
using Raporty;

namespace App.DataBrowser
{
	// Issue 11 fills the report and batch-report handlers and the report generator; until then they
	// are declared here so that the window compiles.
	public partial class RenderOptions
	{
		/// <summary>
		/// The report generator the register form calls (mainForm.Raporty.A(file, features, format)).
		/// </summary>
		internal readonly ReportGenerator Raporty = new ReportGenerator();

		internal class ReportGenerator
		{
			internal void A(string file, List<DeterminationBase> features, FormatRaportu format) => throw new NotImplementedException();
		}

		private void ReportMenuItem1_Click(object sender, EventArgs e) { }
		private void ReportMenuItem2_Click(object sender, EventArgs e) { }
		private void ReportMenuItem3_Click(object sender, EventArgs e) { }
		private void ReportMenuItem4_Click(object sender, EventArgs e) { }
		private void ReportMenuItem5_Click(object sender, EventArgs e) { }
		private void ReportMenuItem6_Click(object sender, EventArgs e) { }
		private void ReportMenuItem7_Click(object sender, EventArgs e) { }
		private void ReportMenuItem8_Click(object sender, EventArgs e) { }
		private void ReportMenuItem9_Click(object sender, EventArgs e) { }
		private void ReportMenuItem10_Click(object sender, EventArgs e) { }
		private void ReportMenuItem11_Click(object sender, EventArgs e) { }
		private void ReportMenuItem12_Click(object sender, EventArgs e) { }
		private void ReportSubMenuItem1_Click(object sender, EventArgs e) { }
		private void ReportSubMenuItem2_Click(object sender, EventArgs e) { }
		private void ReportSubMenuItem3_Click(object sender, EventArgs e) { }
		private void ReportSubMenuItem4_Click(object sender, EventArgs e) { }
		private void ReportSubMenuItem5_Click(object sender, EventArgs e) { }
		private void BatchReportMenuItem1_Click(object sender, EventArgs e) { }
		private void BatchReportMenuItem2_Click(object sender, EventArgs e) { }
		private void BatchReportMenuItem3_Click(object sender, EventArgs e) { }
		private void BatchReportMenuItem4_Click(object sender, EventArgs e) { }
		private void BatchReportMenuItem5_Click(object sender, EventArgs e) { }
		private void BatchReportMenuItem6_Click(object sender, EventArgs e) { }
		private void BatchReportMenuItem7_Click(object sender, EventArgs e) { }
		private void BatchReportMenuItem8_Click(object sender, EventArgs e) { }
		private void BatchReportMenuItem9_Click(object sender, EventArgs e) { }
		private void BatchReportMenuItem10_Click(object sender, EventArgs e) { }
		private void BatchReportMenuItem11_Click(object sender, EventArgs e) { }
		private void BatchReportMenuItem12_Click(object sender, EventArgs e) { }
		private void BatchReportSubMenuItem1_Click(object sender, EventArgs e) { }
		private void BatchReportSubMenuItem2_Click(object sender, EventArgs e) { }
		private void BatchReportSubMenuItem3_Click(object sender, EventArgs e) { }
		private void BatchReportSubMenuItem4_Click(object sender, EventArgs e) { }
		private void BatchReportSubMenuItem5_Click(object sender, EventArgs e) { }
		private void UpperReportMenuItem_Click(object sender, EventArgs e) { }
		private void LowerReportMenuItem1_Click(object sender, EventArgs e) { }
		private void LowerReportMenuItem2_Click(object sender, EventArgs e) { }
		private void LowerReportMenuItem3_Click(object sender, EventArgs e) { }
		private void LowerReportMenuItem7_Click(object sender, EventArgs e) { }
		private void LowerReportMenuItem8_Click(object sender, EventArgs e) { }
		private void LowerReportMenuItem9_Click(object sender, EventArgs e) { }
		private void LowerReportMenuItem10_Click(object sender, EventArgs e) { }
		private void LowerReportMenuItem11_Click(object sender, EventArgs e) { }
		private void LowerReportMenuItem12_Click(object sender, EventArgs e) { }
		private void LowerReportMenuItem13_Click(object sender, EventArgs e) { }
		private void LowerReportMenuItem14_Click(object sender, EventArgs e) { }
		private void LowerReportMenuItem15_Click(object sender, EventArgs e) { }
	}
}

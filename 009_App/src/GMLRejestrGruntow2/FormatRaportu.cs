using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
using Konwersja;
using GMLLib2;
using GMLLib2.Georef;
using GMLLib2.TalbeDex;
using GMLLib2.TalbeDex.K2;
using ExControls;
using GMLRejestrGruntow2.Reports;
using GMLRejestrGruntow2.Reports.RaportKwards;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
namespace GMLRejestrGruntow2
{
    /// <summary>
    /// Output formats for generated reports; the implicit values run DOCX = 0, PDF = 1, TXT = 2, so
    /// reordering members changes stored or cast numbers.
    /// </summary>
    public enum FormatRaportu
    {
        DOCX,
        PDF,
        TXT
    }
}

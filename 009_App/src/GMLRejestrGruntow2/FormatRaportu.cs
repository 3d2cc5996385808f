/*
 * Lists the output formats a report can be chosen in: Word document, PDF or plain text.
 */
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
using GMLLib2;
using ExControls;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
namespace GMLRejestrGruntow2
{
    /// <summary>
    /// Default underlying values follow declaration order (DOCX 0, PDF 1, TXT 2), so reordering
    /// members changes any integer casts of them.
    /// </summary>
    public enum FormatRaportu
    {
        DOCX,
        PDF,
        TXT
    }
}

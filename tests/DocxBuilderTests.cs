/*
 * Exercises the report builders end to end. WordDocumentHelper writes a DOCX that the Open XML SDK
 * reopens and validates. DocumentBuilder lays out a MigraDoc document that is rendered to PDF and
 * read back with PdfSharpCore. UpdateElementFields replaces simple and complex merge fields inside
 * a paragraph. Each file-writing test uses its own temporary path and builds in a fixed order
 * (file, body with header text, title, table, save). Only after the save reports success does it
 * reopen the file read-only and compare the result with its inputs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using W = DocumentFormat.OpenXml.Wordprocessing;
using DocxBuilder;
using MigraDocCore.DocumentObjectModel;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using Xunit;

public class DocxBuilderTests
{
    /// <summary>
    /// Shared table data: one header row and 120 data rows, 121 rows in all, each with two cells.
    /// The second cell is i × 0.0125 with four decimals, so row 1 reads "0.0125 ha" and row 120
    /// reads "1.5000 ha". ToString uses the current culture's decimal separator, which is harmless
    /// because every test compares this text only with itself.
    /// </summary>
    static readonly string[][] Rows =
        new[] { new[] { "NR DZIAŁKI", "POWIERZCHNIA" } }
        .Concat(Enumerable.Range(1, 120).Select(i => new[] { "12/" + i, (i * 0.0125).ToString("0.0000") + " ha" })).ToArray();

    /// <summary>
    /// A fresh GUID per call gives each test run its own file, so repeated or parallel runs never
    /// open one another's output.
    /// </summary>
    static string TempFile(string ext) => Path.Combine(Path.GetTempPath(), "docx-" + Guid.NewGuid().ToString("N") + ext);

    [Fact]
    public void WordDocumentHelper_WritesATableOfRows_ThatOpenXmlReadsBack()
    {
        string path = TempFile(".docx");
        WordprocessingDocument doc = WordDocumentHelper.CreateDocumentFile(path);
        W.Body body = WordDocumentHelper.GetOrCreateBody(doc, "Rejestr działek");
        WordDocumentHelper.AddTitleParagraph(body, "Działki");
        WordDocumentHelper.AddTable(body, Rows, true);
        // SaveDocument reports success as a bool, and the file is reopened only after it has
        // returned true.
        Assert.True(WordDocumentHelper.SaveDocument(doc));

        using (WordprocessingDocument read = WordprocessingDocument.Open(path, false))
        {
            W.Body readBody = read.MainDocumentPart.Document.Body;
            // Single() fails if the body holds no table or more than one, so AddTable must add
            // exactly one table element.
            W.Table table = readBody.Elements<W.Table>().Single();
            // Each row is flattened to its cells' InnerText, so the whole grid, header included,
            // is compared with Rows in one Assert.Equal.
            string[][] cells = table.Elements<W.TableRow>().Select(r => r.Elements<W.TableCell>().Select(c => c.InnerText).ToArray()).ToArray();
            Assert.Equal(Rows, cells);
            // The header row alone is shaded and centred.
            Assert.NotNull(table.Elements<W.TableRow>().First().Descendants<W.Shading>().FirstOrDefault());
            Assert.Null(table.Elements<W.TableRow>().Skip(1).First().Descendants<W.Shading>().FirstOrDefault());
            Assert.Contains("Działki", readBody.Elements<W.Paragraph>().Select(p => p.InnerText));
            // The text given to GetOrCreateBody ends up in the one header part rather than in the
            // body paragraphs.
            Assert.Contains("Rejestr działek", read.MainDocumentPart.HeaderParts.Single().Header.InnerText);
            Assert.Single(read.MainDocumentPart.FooterParts);
        }
    }

    [Fact]
    public void DocumentBuilder_RendersATableOfRowsAndAnImageToPdf()
    {
        string path = TempFile(".pdf");
        Document document = DocumentBuilder.CreateDocument();
        Section section = DocumentBuilder.AddReportSection(document, "Rejestr działek");
        DocumentBuilder.AddCenteredParagraph(section, "Działki");
        int[] widths = { 30, 70 };
        section.AddDataTable(Rows, widths);
        // This array has the same count of entries as the good one but sums to 90 instead of 100,
        // and AddDataTable rejects it with ArgumentException.
        Assert.Throws<ArgumentException>(() => section.AddDataTable(Rows, new[] { 30, 60 }));
        // The bitmap is disposed as soon as AddScaledImage returns, well before RenderToPdf runs,
        // so rendering succeeds only if the image is taken when it is added.
        using (var image = new System.Drawing.Bitmap(40, 20))
            DocumentBuilder.AddScaledImage(section, image);
        Assert.True(DocumentBuilder.RenderToPdf(document, path));

        using (PdfDocument pdf = PdfReader.Open(path, PdfDocumentOpenMode.Import))
        {
            // 121 rows do not fit on one A4 page, so the table runs onto further pages.
            Assert.True(pdf.PageCount >= 3, "pages: " + pdf.PageCount);
            // The image is added after the long table, so it is looked for among the XObject
            // resources of the last page.
            PdfDictionary images = pdf.Pages[pdf.PageCount - 1].Elements.GetDictionary("/Resources").Elements.GetDictionary("/XObject");
            Assert.NotNull(images);
        }
        Document unsaved = DocumentBuilder.CreateDocument();
        DocumentBuilder.AddReportSection(unsaved, "Rejestr działek");
        // Using the PDF file's own path as a directory yields a path that cannot be created, so
        // RenderToPdf must return false rather than throw.
        Assert.False(DocumentBuilder.RenderToPdf(unsaved, Path.Combine(path, "no-such-dir", "x.pdf")));
    }

    [Fact]
    public void WordDocumentHelper_BuildsAReport_WhoseElementsStandWhereTheSchemaPutsThem()
    {
        // Built as the main window's DOCX report is: header and footer, title, caption, table.
        string path = TempFile(".docx");
        WordprocessingDocument doc = WordDocumentHelper.CreateDocumentFile(path);
        W.Body body = WordDocumentHelper.GetOrCreateBody(doc, "Rejestr działek");
        WordDocumentHelper.AddTitleParagraph(body, "Działki");
        WordDocumentHelper.AddParagraph(body, null, "Działki ewidencyjne");
        // Take(3) keeps the header row and two data rows, which is enough to give the validator
        // both a shaded header and plain rows.
        WordDocumentHelper.AddTable(body, Rows.Take(3), true);
        Assert.True(WordDocumentHelper.SaveDocument(doc));

        using (WordprocessingDocument read = WordprocessingDocument.Open(path, false))
        {
            // No paragraph after the section properties, no table width outside the table
            // properties, no field inside a run, no shading after the cell's alignment.
            List<ValidationErrorInfo> errors = new OpenXmlValidator().Validate(read).ToList();
            // Only errors on these four element types fail the test, and validation errors on
            // other nodes are tolerated.
            Assert.DoesNotContain(errors, e => e.RelatedNode is W.Paragraph || e.RelatedNode is W.TableWidth || e.RelatedNode is W.SimpleField || e.RelatedNode is W.Shading);
            // Everything added after GetOrCreateBody must be inserted before the section
            // properties, which have to remain the body's last child.
            Assert.IsType<W.SectionProperties>(read.MainDocumentPart.Document.Body.LastChild);
        }
    }

    [Fact]
    public void DocumentBuilder_TakesOneArrayOfWidths_ForSeveralTables()
    {
        Section section = DocumentBuilder.AddReportSection(DocumentBuilder.CreateDocument(), "Rejestr działek");
        int[] widths = { 30, 70 };
        section.AddDataTable(Rows, widths);
        section.AddDataTable(Rows, widths);
        // Both calls receive the same array, which must be left as it was, so AddDataTable may not
        // scale or rewrite the widths in place.
        Assert.Equal(new[] { 30, 70 }, widths);
    }

    [Fact]
    public void WordFieldUpdater_FillsEverySimpleFieldOfAParagraph_InItsPlace()
    {
        var paragraph = new W.Paragraph(
            new W.SimpleField(new W.Run(new W.Text("«Nazwisko»"))) { Instruction = " MERGEFIELD Nazwisko " },
            new W.Run(new W.Text(", ") { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve }),
            new W.SimpleField(new W.Run(new W.Text("«Imie»"))) { Instruction = " MERGEFIELD Imie " });
        // Both MERGEFIELDs are replaced by the single value passed, whatever their field names,
        // and the literal ", " run between them stays in place, which the joined InnerText
        // confirms.
        paragraph.UpdateElementFields(null, "Kowalski");

        Assert.Empty(paragraph.Descendants<W.SimpleField>());
        Assert.Equal("Kowalski, Kowalski", paragraph.InnerText);
    }

    [Fact]
    public void WordFieldUpdater_FillsAComplexFieldWhoseCodeWordSplitOverRuns()
    {
        // Local helper that wraps one FieldChar of the given type in its own run, the way field
        // boundaries are stored.
        W.Run Char(W.FieldCharValues type) => new W.Run(new W.FieldChar { FieldCharType = type });
        // The field code is split over two FieldCode runs, " MERGEFIELD " and the field name, so
        // the updater has to join the runs between Begin and Separate before it can read the
        // instruction.
        var paragraph = new W.Paragraph(
            Char(W.FieldCharValues.Begin), new W.Run(new W.FieldCode(" MERGEFIELD ")), new W.Run(new W.FieldCode("Nazwisko ")),
            Char(W.FieldCharValues.Separate), new W.Run(new W.Text("«Nazwisko»")), Char(W.FieldCharValues.End),
            new W.Run(new W.Text(", koniec") { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve }));
        paragraph.UpdateElementFields(null, "Kowalski");

        // All three FieldChar runs and the cached result are gone, leaving only the value followed
        // by the untouched trailing run.
        Assert.Empty(paragraph.Descendants<W.FieldChar>());
        Assert.Equal("Kowalski, koniec", paragraph.InnerText);
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using DocxBuilder;
using MigraDocCore.DocumentObjectModel;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using Xunit;

public class DocxBuilderTests
{
    static readonly string[][] Rows =
        new[] { new[] { "NR DZIAŁKI", "POWIERZCHNIA" } }
        .Concat(Enumerable.Range(1, 120).Select(i => new[] { "12/" + i, (i * 0.0125).ToString("0.0000") + " ha" })).ToArray();

    static string TempFile(string ext) => Path.Combine(Path.GetTempPath(), "docx-" + Guid.NewGuid().ToString("N") + ext);

    [Fact]
    public void WordDocumentHelper_WritesATableOfRows_ThatOpenXmlReadsBack()
    {
        string path = TempFile(".docx");
        WordprocessingDocument doc = WordDocumentHelper.CreateDocumentFile(path);
        W.Body body = WordDocumentHelper.GetOrCreateBody(doc, "Rejestr działek");
        WordDocumentHelper.AddTitleParagraph(body, "Działki");
        WordDocumentHelper.AddTable(body, Rows, true);
        Assert.True(WordDocumentHelper.SaveDocument(doc));

        using (WordprocessingDocument read = WordprocessingDocument.Open(path, false))
        {
            W.Body readBody = read.MainDocumentPart.Document.Body;
            W.Table table = readBody.Elements<W.Table>().Single();
            string[][] cells = table.Elements<W.TableRow>().Select(r => r.Elements<W.TableCell>().Select(c => c.InnerText).ToArray()).ToArray();
            Assert.Equal(Rows, cells);
            // The header row alone is shaded and centred.
            Assert.NotNull(table.Elements<W.TableRow>().First().Descendants<W.Shading>().FirstOrDefault());
            Assert.Null(table.Elements<W.TableRow>().Skip(1).First().Descendants<W.Shading>().FirstOrDefault());
            Assert.Contains("Działki", readBody.Elements<W.Paragraph>().Select(p => p.InnerText));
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
        Assert.Throws<ArgumentException>(() => section.AddDataTable(Rows, new[] { 30, 60 }));
        using (var image = new System.Drawing.Bitmap(40, 20))
            DocumentBuilder.AddScaledImage(section, image);
        Assert.True(DocumentBuilder.RenderToPdf(document, path));

        using (PdfDocument pdf = PdfReader.Open(path, PdfDocumentOpenMode.Import))
        {
            // 121 rows do not fit on one A4 page, so the table runs onto further pages.
            Assert.True(pdf.PageCount >= 3, "pages: " + pdf.PageCount);
            PdfDictionary images = pdf.Pages[pdf.PageCount - 1].Elements.GetDictionary("/Resources").Elements.GetDictionary("/XObject");
            Assert.NotNull(images);
        }
        Document unsaved = DocumentBuilder.CreateDocument();
        DocumentBuilder.AddReportSection(unsaved, "Rejestr działek");
        Assert.False(DocumentBuilder.RenderToPdf(unsaved, Path.Combine(path, "no-such-dir", "x.pdf")));
    }
}

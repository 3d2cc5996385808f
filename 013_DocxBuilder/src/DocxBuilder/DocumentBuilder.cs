/*
 * Builds PDF reports with MigraDocCore. A caller creates a Document and calls AddReportSection to
 * set the page size and orientation, which returns a Section with a title-and-timestamp header and
 * a page-count footer. Paragraphs, page breaks, scaled images and percentage-width tables are then
 * added to that section, and RenderToPdf writes the whole document to a file. Header, table and
 * image widths are all computed from the document's default page setup at the moment they are
 * added, so the page format should be set before content is added.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace DocxBuilder
{
	public static class DocumentBuilder
	{
        // COLORS

        public const string DefaultFontSize = "24";
        /// <summary>
        /// Packed as ARGB with full alpha in the top byte; passed to the MigraDoc Color constructor
        /// to shade every cell of the table header row.
        /// </summary>
        public const uint HeaderShadingColor = 0xffc0c0c0;
        public const uint RedColor = 0xffff0000;

        // PDF - TEXT LINE

        public const int TextSize = 14;

        // PDF - DOCUMENT

        public static Section AddReportSection(Document b, string c, PageFormat d = PageFormat.A4, Orientation e = Orientation.Portrait)
        {
            // Set the values for PDF File
            b.DefaultPageSetup.PageFormat = d;
            // Only A4 and A3 get explicit millimetre dimensions; for any other format PageWidth
            // and PageHeight are left as they are.
            if (d == PageFormat.A4)
            {
                b.DefaultPageSetup.PageWidth = Unit.FromMillimeter(210);
                b.DefaultPageSetup.PageHeight = Unit.FromMillimeter(297);
            }
            else if (d == PageFormat.A3)
            {
                b.DefaultPageSetup.PageWidth = Unit.FromMillimeter(297);
                b.DefaultPageSetup.PageHeight = Unit.FromMillimeter(420);
            }

            // Width and height stay in portrait order after the orientation is set, which is why
            // the width calculations below swap to PageHeight for non-portrait pages.
            b.DefaultPageSetup.Orientation = e;

            b.Styles[ResourceStrings.Text0()].Font.Name = ResourceStrings.Text1();
            Section f = b.AddSection();

            // Add Page Header
            int g = e == Orientation.Portrait ? (int)b.DefaultPageSetup.PageWidth : (int)b.DefaultPageSetup.PageHeight;
            // Margins are subtracted, and the result is split into two equal header columns; with
            // an odd width, integer division loses one point.
            int h = g - (int)b.DefaultPageSetup.LeftMargin - (int)b.DefaultPageSetup.RightMargin;

            Table i = f.Headers.Primary.AddTable();
            Column j = i.AddColumn(h / 2);
            j.Format.Alignment = ParagraphAlignment.Left;

            Column k = i.AddColumn(h / 2);
            k.Format.Alignment = ParagraphAlignment.Right;

            Row l = i.AddRow();
            l.Cells[0].AddParagraph(c);
            // The timestamp is the local time when the section is built, formatted with the
            // current culture, not the time of rendering.
            l.Cells[1].AddParagraph(DateTime.Now.ToString());

            // Add Page Footer
            Paragraph m = f.Footers.Primary.AddParagraph();
            m.Format.Alignment = ParagraphAlignment.Center;
            // The footer reads: resource text, current page number, resource text, total page
            // count; the renderer fills in both fields.
            m.AddText(ResourceStrings.Text2());
            m.AddPageField();
            m.AddText(ResourceStrings.Text3());
            m.AddNumPagesField();
            return f;
        }
        /// <summary>
        /// Adds the text centred at the resource font size, then a spacer paragraph holding the
        /// placeholder text at the same size; it returns the text paragraph, not the spacer.
        /// </summary>
        public static Paragraph AddCenteredParagraph(Section b, string c)
        {
            if (c == null) c = ResourceStrings.Text4();
            Paragraph d = b.AddParagraph(c);
            d.Format.Alignment = ParagraphAlignment.Center;
            // The resource string is converted to a Unit by the MigraDoc string cast, so it must
            // be a valid unit expression.
            d.Format.Font.Size = (Unit)ResourceStrings.Text5();

            Paragraph e = AddPlainParagraph(b, ResourceStrings.Text4());
            e.Format.Font.Size = (Unit)ResourceStrings.Text5();
            return d;
        }
        /// <summary>
        /// Null text is replaced by the same resource placeholder that AddDefaultParagraph uses;
        /// the two methods differ only in that one has a default argument.
        /// </summary>
        public static Paragraph AddPlainParagraph(Section b, string c)
        {
            if (c == null) c = ResourceStrings.Text4();
            Paragraph e = b.AddParagraph(c);
            return e;
        }
        public static Paragraph AddDefaultParagraph(Section b, string c = null)
        {
            if (c == null) c = ResourceStrings.Text4();
            Paragraph e = b.AddParagraph(c);
            return e;
        }
        public static void InsertPageBreak(Section b)
        {
            b.AddPageBreak();
        }
        /// <summary>
        /// Encodes the image as PNG and adds it to the section; the width is capped at the
        /// printable page width, and the locked aspect ratio scales the height to match.
        /// </summary>
        public static void AddScaledImage(Section b, Image c)
        {
            Document d = b.Document;
            byte[] png = GetImageBytes(c);
            // ImageSourceImpl is static and shared by every document, so the ImageSharp source is
            // installed only when no implementation is set yet; an existing one is kept.
            if (MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes.ImageSource.ImageSourceImpl == null)
                MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes.ImageSource.ImageSourceImpl = new PdfSharpCore.Utils.ImageSharpImageSource<SixLabors.ImageSharp.PixelFormats.Rgba32>();
            // The image source gets a name built from a resource prefix plus the Base64 of the PNG
            // bytes, and a factory that returns those same bytes.
            MigraDocCore.DocumentObjectModel.Shapes.Image e = b.AddImage(MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes.ImageSource.FromBinary(ResourceStrings.Text6() + Convert.ToBase64String(png), () => png));
            e.LockAspectRatio = true;

            int f = (int)d.DefaultPageSetup.PageWidth - (int)d.DefaultPageSetup.LeftMargin - (int)d.DefaultPageSetup.RightMargin;
            Unit g = Unit.FromPoint(f);
            // The pixel width is compared directly as points. For example, an 800-pixel image on a
            // 481 pt usable width is set to 481 pt wide, while a 300-pixel image keeps its natural
            // size.
            Unit h = Unit.FromPoint(c.Width);

            if (g.Value < h.Value) e.Width = Unit.FromPoint(f);
        }
        /// <summary>
        /// Saves any System.Drawing image as PNG into a memory stream and returns a copy of its
        /// buffer.
        /// </summary>
        private static byte[] GetImageBytes(Image b)
        {
            using (MemoryStream c = new MemoryStream())
            {
                b.Save(c, ImageFormat.Png);
                return c.ToArray();
            }
        }

        // PDF - TABLE

        public static Table AddDataTable(this Section b, IEnumerable<IEnumerable<string>> c, int[] d)
        {
            // Widths are percentages that must add up to exactly 100; otherwise the call throws
            // before anything is added to the section.
            if (d.Sum() != 100) throw new ArgumentException(ResourceStrings.Text7());
            int e = b.Document.DefaultPageSetup.Orientation == Orientation.Portrait ? (int)b.Document.DefaultPageSetup.PageWidth : (int)b.Document.DefaultPageSetup.PageHeight;
            int f = e - (int)b.Document.DefaultPageSetup.LeftMargin - (int)b.Document.DefaultPageSetup.RightMargin;

            // A copy of the caller's array is filled with point widths, so the same array can be
            // passed again. Example: 50% of 481 pt gives 240 pt, with integer truncation.
            d = (int[])d.Clone();
            for (int g = 0; g < d.Count(); g++) d[g] = d[g] * f / 100;

            Table h = b.AddTable();
            h.Style = ResourceStrings.Text8();

            h.Borders.Color = Colors.Black;
            h.Borders.Width = 0.25;
            h.Borders.Left.Width = 0.5;
            h.Borders.Right.Width = 0.5;
            h.Rows.LeftIndent = 0;
            h.LeftPadding = 3;
            h.RightPadding = 3;
            h.TopPadding = 4;
            h.BottomPadding = 4;

            // The first row is the header, and its length sets the column count, so d needs at
            // least that many entries. An empty c makes First throw.
            string[] i = c.First().ToArray();
            for (int j = 0; j < i.Count(); j++)
            {
                Column k = h.AddColumn(d[j]);
                k.Format.Alignment = ParagraphAlignment.Left;
                k.HeadingFormat = true;
                k.Format.Alignment = ParagraphAlignment.Center;
            }

            Row l = h.AddRow();
            for (int m = 0; m < i.Count(); m++)
            {
                l.Cells[m].VerticalAlignment = VerticalAlignment.Center;
                // The shading is set on the whole row and gets the same value on each pass.
                l.Shading.Color = new MigraDocCore.DocumentObjectModel.Color(HeaderShadingColor);

                Paragraph n = l.Cells[m].AddParagraph();
                // A null header cell shows the resource placeholder text.
                n.AddText(i[m] != null ? i[m] : ResourceStrings.Text4());
            }

            IEnumerable<string>[] p = c.ToArray();
            // Data rows start at index 1, and each row uses its own length, so a row with more
            // cells than columns has no cell for the extra values.
            for (int m = 1; m < p.Count(); m++)
            {
                string[] o = p[m].ToArray();
                Row q = h.AddRow();

                for (int n = 0; n < o.Count(); n++)
                {
                    Paragraph r = q.Cells[n].AddParagraph();
                    r.Format.Alignment = ParagraphAlignment.Left;

                    string s = o[n] != null ? o[n] : ResourceStrings.Text4();
                    // The resource regex substitution is applied only to data cells, never to
                    // header text.
                    s = Regex.Replace(s, ResourceStrings.Text9(), ResourceStrings.Text10());
                    r.AddText(s);
                }
            }
            return h;
        }
        public static void MergeCells(Cell b, Cell c, Cell d = null, Cell e = null, Cell f = null, Cell g = null, Cell h = null, Cell i = null, Cell j = null, Cell k = null)
        {
        }
        public static void JoinCells(Cell b, Cell c, Cell d = null, Cell e = null, Cell f = null, Cell g = null, Cell h = null, Cell i = null, Cell j = null, Cell k = null)
        {
        }

        // PDF - RENDERING

        public static Document CreateDocument()
        {
            return new Document();
        }
        /// <summary>
        /// Uses the Unicode-enabled renderer. Any exception from rendering or saving is swallowed
        /// and reported only as false.
        /// </summary>
        public static bool RenderToPdf(Document b, string c)
        {
            PdfDocumentRenderer d = new PdfDocumentRenderer(true);
            d.Document = b;
            try
            {
                d.RenderDocument();
                d.Save(c);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}

/*
 * Builds Word documents with the Open XML SDK through static helpers that add content to a Body. A
 * caller opens or creates a package with CreateDocumentFile and gets a body from GetOrCreateBody,
 * which fills in any missing main part, document, body, header and footer. It then calls the Add
 * methods in the order the content should appear, and finishes with SaveDocument, which saves and
 * also disposes the package. Each body-level paragraph, table and image goes through AppendToBody,
 * which keeps a trailing SectionProperties element last so the header and footer references stay
 * attached. Part ids, widths, colours, field instructions and the line separator come from
 * ResourceStrings methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Resources;
using X = DocumentFormat.OpenXml.Drawing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using WP = DocumentFormat.OpenXml.Drawing.Wordprocessing;

namespace DocxBuilder
{
    /// <summary>
    /// The class keeps no mutable state. All results live in the Open XML tree passed in, so the
    /// order of calls decides the order of content in the body.
    /// </summary>
    public static class WordDocumentHelper
    {
        // Stałe
        public const string DefaultFontSize = "48";
        /// <summary>
        /// Colours are six-digit hex RGB strings with no leading '#', the form WordprocessingML
        /// colour attributes take.
        /// </summary>
        public const string SilverColor = "C0C0C0";
        public const string RedColor = "FF0000";
        /// <summary>
        /// Tworzy główną część dokumentu
        /// </summary>
        public static MainDocumentPart CreateMainDocumentPart(WordprocessingDocument document)
        {
            // The new part has no Document root yet, so CreateDocument must run on it before
            // anything reads its content; GetOrCreateBody makes both calls in that order.
            var mainPart = document.AddMainDocumentPart();
            return mainPart;
        }

        /// <summary>
        /// Tworzy dokument
        /// </summary>
        public static Document CreateDocument(MainDocumentPart mainPart)
        {
            var document = new Document();
            // Assigning the property makes this element the part's root. It is returned so
            // CreateBody can attach a body to it next.
            mainPart.Document = document;
            return document;
        }

        /// <summary>
        /// Tworzy treść dokumentu
        /// </summary>
        public static Body CreateBody(Document document)
        {
            var body = new Body();
            // Setting Document.Body makes the document the body's parent, which AddHeader and
            // AddFooter rely on when they cast body.Parent to Document.
            document.Body = body;
            return body;
        }

        /// <summary>
        /// Tworzy nagłówek i dodaje do danej części treści dokumentu
        /// </summary>
        public static Header AddHeader(Body body, string text = "")
        {
            // The body must already be attached to a Document. If Parent is null the cast gives
            // null, and reading MainDocumentPart then throws NullReferenceException.
            var mainPart = ((Document)body.Parent).MainDocumentPart;
            // The header part is added under an explicit relationship id from Text15. The
            // HeaderReference below reuses that same id, and that shared id is what ties the
            // section to this part.
            var headerPart = mainPart.AddNewPart<HeaderPart>(ResourceStrings.Text15());
            var header = new Header();
            headerPart.Header = header;
            // The header content is a table of one row with two cells: caller text on the left, a
            // timestamp on the right.
            var table = header.AppendChild(new Table());
            // TableProperties is appended before the row, so it stays the table's first child; the
            // percentage width comes from Text16.
            table.Append(new TableProperties(
                new TableWidth() { Type = TableWidthUnitValues.Pct, Width = ResourceStrings.Text16() }
            ));
            var row = new TableRow();
            table.Append(row);
            var c1 = new TableCell();
            var c2 = new TableCell();
            row.Append(c1);
            row.Append(c2);

            // The caller's text is split on the resource separator into lines with breaks between
            // them. The default empty string gives one empty Text element.
            var leftRun = new Run();
            AppendTextWithBreaks(leftRun, text);
            c1.AppendChild(new Paragraph(new ParagraphProperties() { Justification = new Justification() { Val = JustificationValues.Left } }, leftRun));
            // The timestamp is plain text from DateTime.Now in the current culture's format, fixed
            // when the document is built rather than a field. Space preservation keeps the blanks
            // inside it.
            c2.AppendChild(new Paragraph(new ParagraphProperties() { Justification = new Justification() { Val = JustificationValues.Right } },
                new Run(new Text(DateTime.Now.ToString()) { Space = SpaceProcessingModeValues.Preserve })));

            // Descendants searches the whole body and takes the first SectionProperties found.
            // Only when there is none is a new one appended at the end, where AppendToBody later
            // keeps it last.
            var sectionProperties = mainPart.Document.Body.Descendants<SectionProperties>().FirstOrDefault();
            if (sectionProperties == null)
            {
                sectionProperties = new SectionProperties();
                body.Append(sectionProperties);
            }
            var reference = new HeaderReference() { Type = HeaderFooterValues.Default, Id = ResourceStrings.Text15() };
            // Inserting at index 0 puts the reference ahead of any other section settings, since
            // header and footer references come first inside sectPr.
            sectionProperties.InsertAt<HeaderReference>(reference, 0);

            return header;
        }

        /// <summary>
        /// Tworzy stopkę i dodaje do danej części treści dokumentu
        /// </summary>
        public static Footer AddFooter(Body body)
        {
            var mainPart = ((Document)body.Parent).MainDocumentPart;
            // The footer mirrors AddHeader: its part gets the explicit id from Text17, and the
            // FooterReference below reuses that id.
            var footerPart = mainPart.AddNewPart<FooterPart>(ResourceStrings.Text17());
            var footer = new Footer();
            var fp = footer.AppendChild<Paragraph>(new Paragraph());
            var fpp = new ParagraphProperties();
            // Assigning ParagraphProperties through the property places pPr ahead of the runs
            // appended later, as the paragraph schema requires.
            fp.ParagraphProperties = fpp;
            var fj = new Justification()
            {
                Val = JustificationValues.Center
            };
            fpp.Justification = fj;
            // Runs of literal text alternate with two simple fields, so the footer reads as
            // text, field, text, field. Space preservation keeps the leading and trailing blanks
            // in the literal parts.
            fp.Append(new Run(new Text(ResourceStrings.Text2()) { Space = SpaceProcessingModeValues.Preserve }), new SimpleField() { Instruction = ResourceStrings.Text18() }, new Run(new Text(ResourceStrings.Text3()) { Space = SpaceProcessingModeValues.Preserve }), new SimpleField() { Instruction = ResourceStrings.Text19() });
            // The Footer becomes the part's root only after its paragraph is built; until this
            // assignment the part has no content.
            footerPart.Footer = footer;

            // When GetOrCreateBody calls AddHeader first, this finds the SectionProperties that
            // AddHeader appended, so both references share one section.
            var sectionProperties = mainPart.Document.Body.Descendants<SectionProperties>().FirstOrDefault();
            if (sectionProperties == null)
            {
                sectionProperties = new SectionProperties();
                body.Append(sectionProperties);
            }
            var reference = new FooterReference() { Type = HeaderFooterValues.Default, Id = ResourceStrings.Text17() };
            // Index 0 again puts this reference first, so after AddHeader then AddFooter the
            // section begins with the footer reference, then the header reference.
            sectionProperties.InsertAt<FooterReference>(reference, 0);

            return footer;
        }

        /// <summary>
        /// Tworzy i wypełnia tabelę
        /// </summary>
        public static Table AddTable(Body body, IEnumerable<IEnumerable<string>> rows, bool fullWidth = false)
        {
            var table = new Table();
            // With fullWidth the table takes the percentage width from Text16. Otherwise Auto
            // width lets the content decide the size.
            TableWidth tableWidth = fullWidth
                ? new TableWidth() { Type = TableWidthUnitValues.Pct, Width = ResourceStrings.Text16() }
                : new TableWidth() { Type = TableWidthUnitValues.Auto };
            // TableProperties carries the width and is the table's first child.
            table.Append(
                new TableProperties()
                {
                    TableWidth = tableWidth,
                    TableCellMarginDefault = new TableCellMarginDefault()
                    {
                        TopMargin = new TopMargin() { Type = TableWidthUnitValues.Dxa, Width = ResourceStrings.Text20() },
                        BottomMargin = new BottomMargin() { Type = TableWidthUnitValues.Dxa, Width = ResourceStrings.Text20() },
                        TableCellLeftMargin = new TableCellLeftMargin() { Type = TableWidthValues.Dxa, Width = (System.Int16)60 },
                        TableCellRightMargin = new TableCellRightMargin() { Type = TableWidthValues.Dxa, Width = (System.Int16)60 },
                        StartMargin = new StartMargin() { Type = TableWidthUnitValues.Dxa, Width = ResourceStrings.Text20() },
                        EndMargin = new EndMargin() { Type = TableWidthUnitValues.Dxa, Width = ResourceStrings.Text20() }
                    },
                    TableBorders = new TableBorders()
                    {
                        TopBorder = new TopBorder() { Val = BorderValues.Single, Color = ResourceStrings.Text21() },
                        BottomBorder = new BottomBorder() { Val = BorderValues.Single, Color = ResourceStrings.Text21() },
                        LeftBorder = new LeftBorder() { Val = BorderValues.Single, Color = ResourceStrings.Text21() },
                        RightBorder = new RightBorder() { Val = BorderValues.Single, Color = ResourceStrings.Text21() },
                        InsideHorizontalBorder = new InsideHorizontalBorder() { Val = BorderValues.Single, Color = ResourceStrings.Text21() },
                        InsideVerticalBorder = new InsideVerticalBorder() { Val = BorderValues.Single, Color = ResourceStrings.Text21() },
                        StartBorder = new StartBorder() { Val = BorderValues.Single, Color = ResourceStrings.Text21() },
                        EndBorder = new EndBorder() { Val = BorderValues.Single, Color = ResourceStrings.Text21() }
                    }
                }
            );

            // rowCount counts rows only so the first row can be styled as a heading row.
            var rowCount = 0;
            foreach (IEnumerable<string> row in rows)
            {
                var tableRow = new TableRow();
                // Rows are not padded to equal length, so a row with fewer strings gets fewer
                // cells. An empty rows sequence gives a table holding only its properties.
                table.Append(tableRow);

                foreach (string tableCell in row)
                {
                    var cell = new TableCell();
                    var justification = new Justification() { Val = JustificationValues.Left };
                    var cellProperties = new TableCellProperties();
                    // Example: rows [["A","B"],["1","2"]] make two rows. A and B are shaded,
                    // vertically centred and centred; 1 and 2 are left-aligned with empty cell
                    // properties.
                    if (rowCount == 0)
                    {
                        // With a Solid pattern the pattern colour covers the whole cell. Setting
                        // Fill and Color to the same Text22 value therefore gives one even colour.
                        cellProperties.Append(new Shading() { Val = ShadingPatternValues.Solid, Fill = ResourceStrings.Text22(), Color = ResourceStrings.Text22() }, new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Center });
                        justification.Val = JustificationValues.Center;
                    }
                    // Cell properties are appended before the paragraph because tcPr must be a
                    // cell's first child.
                    cell.Append(cellProperties);
                    tableRow.Append(cell);
                    // Every cell gets exactly one paragraph, so even an empty string still yields
                    // a cell that ends in a paragraph. A null string becomes the Text4 default
                    // inside AddRun.
                    var cellParagraph = new Paragraph(new ParagraphProperties() { Justification = justification, SpacingBetweenLines = new SpacingBetweenLines() { Before = ResourceStrings.Text21(), After = ResourceStrings.Text21() } });
                    AddParagraphText(cellParagraph, tableCell);
                    cell.Append(cellParagraph);
                }
                rowCount++;
            }

            // The table is fully built before insertion, then placed in front of any trailing
            // SectionProperties.
            AppendToBody(body, table);

            return table;
        }

        /// <summary>
        /// Tekst w nagłówku w odpowiedniej czcionce
        /// </summary>
        public static void AddTitleParagraph(Body body, string text)
        {
            // The title is one run with a fixed font size and centre alignment, appended at the
            // end of the body content.
            AppendToBody(body, new Paragraph(new ParagraphProperties() { Justification = new Justification() { Val = JustificationValues.Center }, SpacingBetweenLines = new SpacingBetweenLines() { After = ResourceStrings.Text23() } })).AppendChild(new Run(new RunProperties(new FontSize() { Val = ResourceStrings.Text24() }))).AppendChild(new Text(text));
        }

        /// <summary>
        /// Tworzy akapit w treści dokumentu
        /// </summary>
        public static Paragraph AddParagraph(Body body, ParagraphProperties properties = null, string text = null)
        {
            // Without properties the paragraph is left-aligned with spacing from Text21. A passed
            // properties object is attached to this paragraph, so one instance cannot serve two
            // paragraphs: an Open XML element that already has a parent cannot be attached again.
            if (properties == null) properties = new ParagraphProperties() { Justification = new Justification() { Val = JustificationValues.Left }, SpacingBetweenLines = new SpacingBetweenLines() { Before = ResourceStrings.Text21(), After = ResourceStrings.Text21() } };
            // A null text becomes the Text4 default. AddParagraphText passes the text on through
            // AddRun, which applies the same default.
            if (text == null) text = ResourceStrings.Text4();
            var para = AppendToBody(body, new Paragraph() { ParagraphProperties = properties });
            AddParagraphText(para, text);
            // The paragraph is returned so callers can append more runs to it with AddRun.
            return para;
        }

        /// <summary>
        /// Tworzy ciąg liter w pojedyńczym akapicie
        /// </summary>
        public static Run AddRun(Paragraph paragraph, RunProperties properties = null, string text = null)
        {
            // A fresh empty RunProperties means the run takes only the paragraph's and styles'
            // formatting.
            if (properties == null) properties = new RunProperties();
            if (text == null) text = ResourceStrings.Text4();
            var run = paragraph.AppendChild(new Run() { RunProperties = properties });
            AppendTextWithBreaks(run, text);
            // The run is returned so callers can change its formatting or add more children.
            return run;
        }

        /// <summary>
        /// Wypełnia akapit w treści dokumentu
        /// </summary>
        public static void AddParagraphText(Paragraph paragraph, string text)
        {
            // This delegates to AddRun with null properties, so paragraph text always goes into a
            // new run with empty RunProperties.
            AddRun(paragraph, null, text);
        }

        /// <summary>
        /// Wypełnia litery w akapicie dokumentu
        /// </summary>
        public static void AppendTextWithBreaks(Run run, string text)
        {
            // A null is replaced here as well, so the split below never runs on null.
            if (text == null) text = ResourceStrings.Text4();
            // StringSplitOptions.None keeps empty entries. Example: "a", separator, separator, "b"
            // splits into ["a","","b"] and gives Text a, Break, Text "", Break, Text b. Text
            // without the separator gives one Text and no Break.
            var lines = text.Split(new string[] { ResourceStrings.Text14() }, StringSplitOptions.None);
            int index = 0;
            foreach (var item in lines)
            {
                run.AppendChild(new Text(item));
                // The pre-incremented index is compared with the line count, so a Break goes only
                // between lines and never after the last one.
                if (++index < lines.Count()) run.AppendChild(new Break());
            }
        }

        /// <summary>
        /// Dodaje i umieszcza grafikę w dokumencie
        /// </summary>
        public static void AddImage(WordprocessingDocument document, System.Drawing.Image image)
        {
            // An image part is created in the main part. The image data is then streamed into it,
            // and its relationship id is passed to InsertImage.
            ImagePart imagePart = document.MainDocumentPart.AddImagePart(ImagePartType.Jpeg);

            using (var ms = new MemoryStream())
            {
                // The image is encoded with ImageFormat.Png into memory, whatever format the
                // source image had.
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                // Save leaves the stream position at the end, and FeedData reads from the current
                // position. Without the reset to 0 the part would receive no data.
                ms.Position = 0;

                imagePart.FeedData(ms);
            }

            // GetIdOfPart returns the relationship id that the Blip's Embed attribute must carry
            // for Word to find the picture data.
            InsertImage(document, document.MainDocumentPart.GetIdOfPart(imagePart), image);
        }

        /// <summary>
        /// Dodaje przerwę strony
        /// </summary>
        public static void AddPageBreak(Body body)
        {
            // The break sits in its own paragraph placed before any trailing SectionProperties, so
            // content added afterwards starts on a new page.
            AppendToBody(body,
                new Paragraph(new Run(new Break() { Type = BreakValues.Page }))
            );
        }

        /// <summary>
        /// Ustawia podstawowe parametry dokumentu. W przypadku tworzenia nowego dokumentu modyfikuje go w bazowy sposób
        /// </summary>
        public static Body GetOrCreateBody(WordprocessingDocument wordDocument, string Header = null)
        {
            // Each level is reused when present and created only when missing, so a copied
            // template keeps its existing main part, document and body.
            var mainDocumentPart = wordDocument.MainDocumentPart ?? CreateMainDocumentPart(wordDocument);
            var document = mainDocumentPart?.Document ?? CreateDocument(mainDocumentPart);
            var body = document.Body ?? CreateBody(document);
            // A header is added only when the main part has no header part. If a template already
            // has one, the Header argument is not applied. Calling this method twice does not add
            // a second header.
            var header = (mainDocumentPart.HeaderParts.Count() > 0 ? mainDocumentPart.HeaderParts.First().Header : AddHeader(body, Header));
            // The footer is checked after the header, so a newly added footer finds the
            // SectionProperties that AddHeader appended and adds its reference there.
            var footer = (mainDocumentPart.FooterParts.Count() > 0 ? mainDocumentPart.FooterParts.First().Footer : AddFooter(body));

            return body;
        }

        /// <summary>
        /// Modyfikuje wybrane komórki w tabeli
        /// </summary>
        public static void MergeCellsHorizontally(TableCell c1, TableCell c2, TableCell c3 = null, TableCell c4 = null, TableCell c5 = null, TableCell c6 = null, TableCell c7 = null, TableCell c8 = null, TableCell c9 = null, TableCell c10 = null, TableCell c11 = null)
        {
            // c1 and c2 are required, and a null c1 or c2 throws NullReferenceException here. Each
            // cell that lacks properties gets an empty TableCellProperties so the merge mark has
            // somewhere to go.
            if (c1.TableCellProperties == null)
            {
                c1.TableCellProperties = new TableCellProperties();
            }
            if (c2.TableCellProperties == null)
            {
                c2.TableCellProperties = new TableCellProperties();
            }
            if (c3 != null && c3.TableCellProperties == null)
            {
                c3.TableCellProperties = new TableCellProperties();
            }
            if (c4 != null && c4.TableCellProperties == null)
            {
                c4.TableCellProperties = new TableCellProperties();
            }
            if (c5 != null && c5.TableCellProperties == null)
            {
                c5.TableCellProperties = new TableCellProperties();
            }
            if (c6 != null && c6.TableCellProperties == null)
            {
                c6.TableCellProperties = new TableCellProperties();
            }
            if (c7 != null && c7.TableCellProperties == null)
            {
                c7.TableCellProperties = new TableCellProperties();
            }
            if (c8 != null && c8.TableCellProperties == null)
            {
                c8.TableCellProperties = new TableCellProperties();
            }
            if (c9 != null && c9.TableCellProperties == null)
            {
                c9.TableCellProperties = new TableCellProperties();
            }
            if (c10 != null && c10.TableCellProperties == null)
            {
                c10.TableCellProperties = new TableCellProperties();
            }
            if (c11 != null && c11.TableCellProperties == null)
            {
                c11.TableCellProperties = new TableCellProperties();
            }

            // c1 gets Restart, which opens the merged range, and each later non-null cell gets
            // Continue. Example: (a, b, c) marks a Restart and b and c Continue. Append adds the
            // mark after existing children and does not replace an earlier merge mark.
            c1.TableCellProperties.Append(new HorizontalMerge() { Val = MergedCellValues.Restart });
            c2.TableCellProperties.Append(new HorizontalMerge() { Val = MergedCellValues.Continue });
            // Null optional cells are skipped one by one. If c3 is null but c4 is set, c4 still
            // gets Continue. Cell order and adjacency are not checked.
            if (c3 != null)
            {
                c3.TableCellProperties.Append(new HorizontalMerge() { Val = MergedCellValues.Continue });
            }
            if (c4 != null)
            {
                c4.TableCellProperties.Append(new HorizontalMerge() { Val = MergedCellValues.Continue });
            }
            if (c5 != null)
            {
                c5.TableCellProperties.Append(new HorizontalMerge() { Val = MergedCellValues.Continue });
            }
            if (c6 != null)
            {
                c6.TableCellProperties.Append(new HorizontalMerge() { Val = MergedCellValues.Continue });
            }
            if (c7 != null)
            {
                c7.TableCellProperties.Append(new HorizontalMerge() { Val = MergedCellValues.Continue });
            }
            if (c8 != null)
            {
                c8.TableCellProperties.Append(new HorizontalMerge() { Val = MergedCellValues.Continue });
            }
            if (c9 != null)
            {
                c9.TableCellProperties.Append(new HorizontalMerge() { Val = MergedCellValues.Continue });
            }
            if (c10 != null)
            {
                c10.TableCellProperties.Append(new HorizontalMerge() { Val = MergedCellValues.Continue });
            }
            if (c11 != null)
            {
                c11.TableCellProperties.Append(new HorizontalMerge() { Val = MergedCellValues.Continue });
            }
        }

        /// <summary>
        /// Modyfikuje wybrane komórki w tabeli
        /// </summary>
        public static void MergeCellsVertically(TableCell c1, TableCell c2, TableCell c3 = null, TableCell c4 = null, TableCell c5 = null, TableCell c6 = null, TableCell c7 = null, TableCell c8 = null, TableCell c9 = null, TableCell c10 = null)
        {
            // The vertical merge follows the same pattern as the horizontal one: c1 and c2 are
            // required, and optional cells get properties only when non-null.
            if (c1.TableCellProperties == null)
            {
                c1.TableCellProperties = new TableCellProperties();
            }
            if (c2.TableCellProperties == null)
            {
                c2.TableCellProperties = new TableCellProperties();
            }
            if (c3 != null && c3.TableCellProperties == null)
            {
                c3.TableCellProperties = new TableCellProperties();
            }
            if (c4 != null && c4.TableCellProperties == null)
            {
                c4.TableCellProperties = new TableCellProperties();
            }
            if (c5 != null && c5.TableCellProperties == null)
            {
                c5.TableCellProperties = new TableCellProperties();
            }
            if (c6 != null && c6.TableCellProperties == null)
            {
                c6.TableCellProperties = new TableCellProperties();
            }
            if (c7 != null && c7.TableCellProperties == null)
            {
                c7.TableCellProperties = new TableCellProperties();
            }
            if (c8 != null && c8.TableCellProperties == null)
            {
                c8.TableCellProperties = new TableCellProperties();
            }
            if (c9 != null && c9.TableCellProperties == null)
            {
                c9.TableCellProperties = new TableCellProperties();
            }
            if (c10 != null && c10.TableCellProperties == null)
            {
                c10.TableCellProperties = new TableCellProperties();
            }

            // VerticalMerge Restart on c1 opens the range and Continue on each later cell joins
            // it. The cells are listed top to bottom, one per row.
            c1.TableCellProperties.Append(new VerticalMerge() { Val = MergedCellValues.Restart });
            c2.TableCellProperties.Append(new VerticalMerge() { Val = MergedCellValues.Continue });
            if (c3 != null)
            {
                c3.TableCellProperties.Append(new VerticalMerge() { Val = MergedCellValues.Continue });
            }
            if (c4 != null)
            {
                c4.TableCellProperties.Append(new VerticalMerge() { Val = MergedCellValues.Continue });
            }
            if (c5 != null)
            {
                c5.TableCellProperties.Append(new VerticalMerge() { Val = MergedCellValues.Continue });
            }
            if (c6 != null)
            {
                c6.TableCellProperties.Append(new VerticalMerge() { Val = MergedCellValues.Continue });
            }
            if (c7 != null)
            {
                c7.TableCellProperties.Append(new VerticalMerge() { Val = MergedCellValues.Continue });
            }
            if (c8 != null)
            {
                c8.TableCellProperties.Append(new VerticalMerge() { Val = MergedCellValues.Continue });
            }
            if (c9 != null)
            {
                c9.TableCellProperties.Append(new VerticalMerge() { Val = MergedCellValues.Continue });
            }
            if (c10 != null)
            {
                c10.TableCellProperties.Append(new VerticalMerge() { Val = MergedCellValues.Continue });
            }
        }

        /// <summary>
        /// Otwiera istniejący lub tworzy nowy plik typu word
        /// </summary>
        public static WordprocessingDocument CreateDocumentFile(string FileName, string CopyFrom = null)
        {
            // Any exception while copying, creating or opening is caught and turned into null, so
            // callers must check the result before use.
            try
            {
                if (!string.IsNullOrEmpty(CopyFrom))
                {
                    // A missing template returns null without creating or touching FileName.
                    if (File.Exists(CopyFrom))
                    {
                        // Overwrite is true, so an existing file at FileName is replaced by the
                        // template copy and then opened for editing.
                        File.Copy(CopyFrom, FileName, true);
                        return WordprocessingDocument.Open(FileName, true);
                    }
                    return null;
                }
                else
                {
                    // Without a template, a new package is created with no main part.
                    // GetOrCreateBody adds the main part, document, body, header and footer.
                    return WordprocessingDocument.Create(FileName, WordprocessingDocumentType.Document);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Zakańcza edycję i zapisuje wybrany plik typu word
        /// </summary>
        public static bool SaveDocument(WordprocessingDocument document, string FileName = null)
        {
            // The method returns true only when both Save and Dispose finish; any exception from
            // either gives false.
            try
            {
                document.Save();
                // After Dispose the package is closed, so the document cannot be used again once
                // this method returns true.
                document.Dispose();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This runs only from AddImage, after the image part exists and relationshipId points to
        /// it.
        /// </summary>
        private static void InsertImage(WordprocessingDocument document, string relationshipId, System.Drawing.Image image)
        {
            // Pixel sizes are scaled by 9525 in decimal and cast to int. A product beyond the int
            // range throws OverflowException.
            var Width = (int)Math.Round(image.Width * (decimal)(9525));
            var Height = (int)Math.Round(image.Height * (decimal)(9525));
            // Only the height-to-width ratio of the scaled sizes is used, so the 9525 factor
            // cancels out. Every image gets the fixed width wid, and its height keeps the aspect
            // ratio. Example: 800×600 pixels gives 7,620,000 and 5,715,000, a ratio of 0.75, and a
            // height of 4,455,000.
            var wid = 5940000L;
            var ratio = Height / (double)Width;
            var newWid = wid;
            // A zero-width image makes the ratio infinite or NaN before this cast to long.
            var newHyt = (long)(wid * ratio);

            // The same newWid and newHyt go into both the inline Extent and the picture's
            // Transform2D Extents, so the layout size and the shape size match.
            var element =
                 new Drawing(
                     new WP.Inline(
                         new WP.Extent() { Cx = newWid, Cy = newHyt },
                            new WP.EffectExtent()
                            {
                                LeftEdge = 0L,
                                TopEdge = 0L,
                                RightEdge = 0L,
                                BottomEdge = 0L
                            },
                         new WP.DocProperties()
                         {
                             Id = (UInt32Value)1U,
                             Name = ResourceStrings.Text25()
                         },
                         new WP.NonVisualGraphicFrameDrawingProperties(
                             new X.GraphicFrameLocks() { NoChangeAspect = true }),
                         new X.Graphic(
                             new X.GraphicData(
                                 new PIC.Picture(
                                     new PIC.NonVisualPictureProperties(
                                         new PIC.NonVisualDrawingProperties()
                                         {
                                             Id = (UInt32Value)0U,
                                             Name = ResourceStrings.Text26()
                                         },
                                         new PIC.NonVisualPictureDrawingProperties()),
                                     new PIC.BlipFill(
                                         new X.Blip(
                                             new X.BlipExtensionList(
                                                 new X.BlipExtension()
                                                 {
                                                     Uri = ResourceStrings.Text27()
                                                 })
                                         )
                                         {
                                             // Embed links this picture to the image part through
                                             // the relationship id from AddImage; a different id
                                             // would leave the picture without data.
                                             Embed = relationshipId,
                                             CompressionState = X.BlipCompressionValues.Print
                                         },
                                         new X.Stretch(
                                             new X.FillRectangle())),
                                     new PIC.ShapeProperties(
                                         new X.Transform2D(
                                             new X.Offset() { X = 0L, Y = 0L },
                                             new X.Extents() { Cx = newWid, Cy = newHyt }),
                                         new X.PresetGeometry(
                                             new X.AdjustValueList()
                                         )
                                         { Preset = X.ShapeTypeValues.Rectangle }))
                             )
                             { Uri = ResourceStrings.Text28() })
                     )

                     {
                         // The inline drawing sits in its own paragraph at the end of the body
                         // content, after anything already appended but before a SectionProperties
                         // element added by AddHeader or AddFooter.
                         DistanceFromTop = (UInt32Value)0U,
                         DistanceFromBottom = (UInt32Value)0U,
                         DistanceFromLeft = (UInt32Value)0U,
                         DistanceFromRight = (UInt32Value)0U,
                         EditId = ResourceStrings.Text29()
                     });

            // The drawing is always appended to the end of the body content, so the image position depends
            // on call order relative to other Add methods.
            AppendToBody(document.MainDocumentPart.Document.Body, new Paragraph(new Run(element)));
        }

        /// <summary>
        /// Only LastChild is checked. If SectionProperties is not the body's last child, the
        /// element is simply appended at the end. Example: body [p1, sectPr] plus a table becomes
        /// [p1, table, sectPr].
        /// </summary>
        private static T AppendToBody<T>(Body body, T element) where T : OpenXmlElement
        {
            // Section properties must remain the body's last child.
            var sectionProperties = body.LastChild as SectionProperties;
            if (sectionProperties != null)
            {
                // InsertBefore returns the inserted element, so callers such as AddTitleParagraph
                // can chain AppendChild onto the result.
                return body.InsertBefore(element, sectionProperties);
            }
            return body.AppendChild(element);
        }
    }
}

/*
 * Fills Word fields in an Open XML document by replacing them with plain text runs. The public
 * extension methods set the scope: the whole document including every header and footer part, a
 * single element, or a list of elements. Within that scope they gather both complex fields
 * (FieldCode runs framed by begin, separate and end field characters) and SimpleField elements.
 * When a name is given, a field is kept only if its instruction text starts with one of two
 * resource prefixes followed by that name. Each match is rewritten in place; values are split on a
 * resource separator, with a Break added before each later part, so a multi-line value stays
 * inside one run.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Resources;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DocxBuilder
{
    public static class WordFieldUpdater
    {

        // WORD - DOCUMENT

        private static IEnumerable<FieldCode> GetFieldCodes(WordprocessingDocument document, string fieldName = null)
        {
            // A null document yields null rather than an empty list; the ReplaceFields overloads
            // treat null as nothing to do.
            if (document == null) return null;
            else
            {
                // Fields are collected in this order: main body, then each header part, then each
                // footer part. This order also drives the positional filling in
                // ReplaceFieldsWithValues.
                List<FieldCode> fieldCodes = document.MainDocumentPart.RootElement.Descendants<FieldCode>().ToList();
                foreach (HeaderPart header in document.MainDocumentPart.HeaderParts) fieldCodes.AddRange(header.RootElement.Descendants<FieldCode>());
                foreach (FooterPart footer in document.MainDocumentPart.FooterParts) fieldCodes.AddRange(footer.RootElement.Descendants<FieldCode>());
                // A blank field name returns every field unfiltered.
                if (!string.IsNullOrWhiteSpace(fieldName) && fieldCodes != null && fieldCodes.Count() > 0) return FilterFieldCodes(fieldCodes, fieldName);
                else return fieldCodes;
            }
        }
        private static IEnumerable<SimpleField> GetSimpleFields(WordprocessingDocument document, string fieldName = null)
        {
            if (document == null) return null;
            else
            {
                List<SimpleField> simpleFields = document.MainDocumentPart.RootElement.Descendants<SimpleField>().ToList();
                foreach (HeaderPart header in document.MainDocumentPart.HeaderParts) simpleFields.AddRange(header.RootElement.Descendants<SimpleField>());
                foreach (FooterPart footer in document.MainDocumentPart.FooterParts) simpleFields.AddRange(footer.RootElement.Descendants<SimpleField>());
                if (!string.IsNullOrWhiteSpace(fieldName) && simpleFields != null && simpleFields.Count() > 0) return FilterSimpleFields(simpleFields, fieldName);
                else return simpleFields;
            }
        }

        // WORD - ELEMENTS

        private static IEnumerable<FieldCode> GetFieldCodes(OpenXmlElement element, string fieldName = null)
        {
            // Searches only this element's descendants, with the same prefix test as the document
            // overloads; headers and footers are reached only if the element lies inside one.
            if (element == null) return null;
            else if (string.IsNullOrWhiteSpace(fieldName)) return element.Descendants<FieldCode>().ToList();
            else return element.Descendants<FieldCode>().Where(b => b.InnerText.StartsWith(GetFieldPrefix(fieldName)) || b.InnerText.StartsWith(GetAlternateFieldPrefix(fieldName))).ToList();
        }
        private static IEnumerable<SimpleField> GetSimpleFields(OpenXmlElement element, string fieldName = null)
        {
            if (element == null) return null;
            else if (string.IsNullOrWhiteSpace(fieldName)) return element.Descendants<SimpleField>().ToList();
            else return element.Descendants<SimpleField>().Where(b => b.Instruction.ToString().StartsWith(GetFieldPrefix(fieldName)) || b.Instruction.ToString().StartsWith(GetAlternateFieldPrefix(fieldName))).ToList();
        }
        private static IEnumerable<FieldCode> FilterFieldCodes(IEnumerable<FieldCode> fieldCodes, string fieldName)
        {
            // Returns a deferred Where, so the prefix test runs again each time the result is
            // enumerated, including once for Count and once for the foreach in ReplaceFields.
            if (fieldCodes == null || fieldCodes.Count() == 0) return null;
            else return fieldCodes.Where(b => b.InnerText.StartsWith(GetFieldPrefix(fieldName)) || b.InnerText.StartsWith(GetAlternateFieldPrefix(fieldName)));
        }
        private static IEnumerable<SimpleField> FilterSimpleFields(IEnumerable<SimpleField> simpleFields, string fieldName)
        {
            if (simpleFields == null || simpleFields.Count() == 0) return null;
            else return simpleFields.Where(b => b.Instruction.ToString().StartsWith(GetFieldPrefix(fieldName)) || b.Instruction.ToString().StartsWith(GetAlternateFieldPrefix(fieldName)));
        }
        /// <summary>
        /// The match uses StartsWith, so a name also matches any longer field name that begins with
        /// it; for example, Date also matches DateTime. A blank name falls back to a resource
        /// default name.
        /// </summary>
        private static string GetFieldPrefix(string fieldName) { return ResourceStrings.Text11() + (!string.IsNullOrWhiteSpace(fieldName) ? fieldName : ResourceStrings.Text12()); }
        private static string GetAlternateFieldPrefix(string fieldName) { return ResourceStrings.Text13() + (!string.IsNullOrWhiteSpace(fieldName) ? fieldName : ResourceStrings.Text12()); }
        /// <summary>
        /// Checks the element itself, then its parent, then the nearest ancestor paragraph; returns
        /// null when none is found.
        /// </summary>
        private static Paragraph GetParagraph(OpenXmlElement element)
        {
            if (element == null) return null;
            else
            {
                Paragraph paragraph = null;

                if (element is Paragraph) paragraph = (Paragraph)element;
                else if (element.Parent is Paragraph) paragraph = (Paragraph)element.Parent;
                else paragraph = element.Ancestors<Paragraph>().FirstOrDefault();

                return paragraph;
            }
        }

        // WORD - REPLACE

        private static void ReplaceField(FieldCode fieldCode, string value)
        {
            if (fieldCode == null) return;

            // Expects the complex-field layout of sibling runs: begin, code, separate, result,
            // end. Word may split the code over several runs, so the field characters are looked
            // for; a code run already removed with an earlier piece of its field is passed over.
            Run codeRun = fieldCode.Parent as Run; // fieldcode directly in run
            if (codeRun.Parent == null) return;
            bool IsFieldChar(Run run, FieldCharValues type) => run.GetFirstChild<FieldChar>()?.FieldCharType?.Value == type;
            // The nearest begin before the code and the first separate and end after it frame the
            // field. First and Last throw when no such run exists, for example for a field without
            // a separate character.
            Run beginRun = codeRun.ElementsBefore().OfType<Run>().Last(run => IsFieldChar(run, FieldCharValues.Begin));
            Run separateRun = codeRun.ElementsAfter().OfType<Run>().First(run => IsFieldChar(run, FieldCharValues.Separate));
            // Only this run receives the value; any other result runs between it and the end run
            // are left in place.
            Run resultRun = separateRun.NextSibling<Run>();
            Run endRun = separateRun.ElementsAfter().OfType<Run>().First(run => IsFieldChar(run, FieldCharValues.End));

            // Every run except resultRun is removed, so the old display text becomes the
            // place for the value.
            codeRun.Remove();
            // This walk removes the other code runs of a multi-run field, which is why later
            // FieldCodes from the same field find their run detached. It needs beginRun still
            // attached, so the begin run is removed only afterwards.
            foreach (Run run in beginRun.ElementsAfter().TakeWhile(element => element != separateRun).OfType<Run>().ToList()) run.Remove();
            beginRun.Remove();
            separateRun.Remove();
            endRun.Remove();

            // A result run without a Text child leaves the value unwritten, although the field
            // characters have already been removed.
            Text text = resultRun.GetFirstChild<Text>();
            if (text != null)
            {
                if (value == null) value = string.Empty;
                // StringSplitOptions.None keeps empty parts. For example, a, separator, separator,
                // b gives three parts, so the run becomes a, break, empty text, break, b.
                string[] lines = value.Split(new string[] { ResourceStrings.Text14() }, StringSplitOptions.None);

                text.Text = lines[0];
                for (int index = 1; index < lines.Count(); index++)
                {
                    resultRun.AppendChild(new Break());
                    resultRun.AppendChild(new Text(lines[index]));
                }
            }
        }
        /// <summary>
        /// Clones the field's first run, deep copy including its run properties, so the replacement
        /// text keeps that formatting. Without any run, a bare run with empty Text is used.
        /// </summary>
        private static void ReplaceField(SimpleField field, string value)
        {
            if (field == null) return;

            // The replacement run is placed at the field's former position.
            Run firstRun = field.GetFirstChild<Run>();

            Run run = firstRun != null ? firstRun.Clone() as Run : new Run(new Text());
            Text text = run.GetFirstChild<Text>();

            if (text != null)
            {
                if (value == null) value = string.Empty;
                string[] lines = value.Split(new string[] { ResourceStrings.Text14() }, StringSplitOptions.None);

                text.Text = lines[0];

                for (int index = 1; index < lines.Count(); index++)
                {
                    run.AppendChild(new Break());
                    run.AppendChild(new Text(lines[index]));
                }
            }
            // Inserting before removing puts the new run exactly at the field's former position.
            field.InsertBeforeSelf(run);
            field.Remove();
        }
        private static void ReplaceFields(IEnumerable<FieldCode> fieldCodes, string value)
        {
            if (fieldCodes == null || fieldCodes.Count() == 0) return;
            foreach (FieldCode fieldCode in fieldCodes) ReplaceField(fieldCode, value);
        }
        private static void ReplaceFields(IEnumerable<SimpleField> simpleFields, string value)
        {
            if (simpleFields == null || simpleFields.Count() == 0) return;
            foreach (SimpleField field in simpleFields) ReplaceField(field, value);
        }
        private static void ReplaceFieldsWithValues(IEnumerable<FieldCode> fieldCodes, IEnumerable<string> values, bool removeParagraphs = false)
        {
            if (fieldCodes == null || fieldCodes.Count() == 0) return;

            // Fields are filled by position; those beyond the supplied values are emptied, or have
            // their whole paragraph deleted when removeParagraphs is true.
            int valueCount = values.Count();
            int index = 0;
            foreach (FieldCode fieldCode in fieldCodes)
            {
                // ElementAt re-enumerates values on each field.
                if (index < valueCount) ReplaceField(fieldCode, values.ElementAt(index));
                else if (removeParagraphs) GetParagraph(fieldCode).Remove();
                else ReplaceField(fieldCode, string.Empty);
                index++;
            }
        }
        private static void ReplaceFieldsWithValues(IEnumerable<SimpleField> simpleFields, IEnumerable<string> values, bool removeParagraphs = false)
        {
            if (simpleFields == null || simpleFields.Count() == 0) return;

            // Values are counted once up front; a null value at a position still goes through
            // ReplaceField and ends up as empty text.
            int valueCount = values.Count();
            int index = 0;
            foreach (SimpleField field in simpleFields)
            {
                if (index < valueCount) ReplaceField(field, values.ElementAt(index));
                else if (removeParagraphs) GetParagraph(field).Remove();
                else ReplaceField(field, string.Empty);
                index++;
            }
        }

        /// <summary>
        /// Complex fields are replaced before simple fields, and every match in scope gets the same
        /// value.
        /// </summary>
        public static void UpdateDocumentFields(this WordprocessingDocument document, string fieldName, string value)
        {
            ReplaceFields(GetFieldCodes(document, fieldName), value);
            ReplaceFields(GetSimpleFields(document, fieldName), value);
        }
        public static void UpdateElementFields(this OpenXmlElement element, string fieldName, string value)
        {
            ReplaceFields(GetFieldCodes(element, fieldName), value);
            ReplaceFields(GetSimpleFields(element, fieldName), value);
        }
        public static void UpdateElementListFields(this IEnumerable<OpenXmlElement> elements, string fieldName, string value)
        {
            // Each element is first cleared of its complex fields, and only then are all simple
            // fields handled, in a second pass over the list.
            if (elements == null || elements.Count() == 0) return;
            foreach (OpenXmlElement element in elements) ReplaceFields(GetFieldCodes(element, fieldName), value);
            foreach (OpenXmlElement element in elements) ReplaceFields(GetSimpleFields(element, fieldName), value);
        }
    }
}

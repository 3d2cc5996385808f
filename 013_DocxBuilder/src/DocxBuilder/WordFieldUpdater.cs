using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Resources;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DocxBuilder
{
    /// <summary>
    /// Fills Word merge fields in the main body, headers and footers, handling both complex fields
    /// (FieldCode runs) and simple fields (fldSimple).
    /// </summary>
    public static class WordFieldUpdater
    {

        // WORD - DOCUMENT

        private static IEnumerable<FieldCode> GetFieldCodes(WordprocessingDocument c, string d = null)
        {
            if (c == null) return null;
            else
            {
                List<FieldCode> e = c.MainDocumentPart.RootElement.Descendants<FieldCode>().ToList();
                foreach (HeaderPart i in c.MainDocumentPart.HeaderParts) e.AddRange(i.RootElement.Descendants<FieldCode>());
                foreach (FooterPart k in c.MainDocumentPart.FooterParts) e.AddRange(k.RootElement.Descendants<FieldCode>());
                // Header and footer fields are added after the body ones, so list order follows
                // body, headers, then footers, which matters for position-based filling.
                if (!string.IsNullOrWhiteSpace(d) && e != null && e.Count() > 0) return FilterFieldCodes(e, d);
                else return e;
            }
        }
        private static IEnumerable<SimpleField> GetSimpleFields(WordprocessingDocument c, string d = null)
        {
            if (c == null) return null;
            else
            {
                List<SimpleField> e = c.MainDocumentPart.RootElement.Descendants<SimpleField>().ToList();
                foreach (HeaderPart i in c.MainDocumentPart.HeaderParts) e.AddRange(i.RootElement.Descendants<SimpleField>());
                foreach (FooterPart k in c.MainDocumentPart.FooterParts) e.AddRange(k.RootElement.Descendants<SimpleField>());
                if (!string.IsNullOrWhiteSpace(d) && e != null && e.Count() > 0) return FilterSimpleFields(e, d);
                else return e;
            }
        }

        // WORD - ELEMENTS

        private static IEnumerable<FieldCode> GetFieldCodes(OpenXmlElement c, string d = null)
        {
            if (c == null) return null;
            else if (string.IsNullOrWhiteSpace(d)) return c.Descendants<FieldCode>().ToList();
            else return c.Descendants<FieldCode>().Where(b => b.InnerText.StartsWith(GetFieldPrefix(d)) || b.InnerText.StartsWith(GetAlternateFieldPrefix(d))).ToList();
        }
        private static IEnumerable<SimpleField> GetSimpleFields(OpenXmlElement c, string d = null)
        {
            if (c == null) return null;
            else if (string.IsNullOrWhiteSpace(d)) return c.Descendants<SimpleField>().ToList();
            else return c.Descendants<SimpleField>().Where(b => b.Instruction.ToString().StartsWith(GetFieldPrefix(d)) || b.Instruction.ToString().StartsWith(GetAlternateFieldPrefix(d))).ToList();
        }
        private static IEnumerable<FieldCode> FilterFieldCodes(IEnumerable<FieldCode> c, string d)
        {
            // Returns null instead of an empty sequence, so callers must check for null.
            if (c == null || c.Count() == 0) return null;
            else return c.Where(b => b.InnerText.StartsWith(GetFieldPrefix(d)) || b.InnerText.StartsWith(GetAlternateFieldPrefix(d)));
        }
        private static IEnumerable<SimpleField> FilterSimpleFields(IEnumerable<SimpleField> c, string d)
        {
            if (c == null || c.Count() == 0) return null;
            else return c.Where(b => b.Instruction.ToString().StartsWith(GetFieldPrefix(d)) || b.Instruction.ToString().StartsWith(GetAlternateFieldPrefix(d)));
        }
        private static string GetFieldPrefix(string c) { return ResourceStrings.Text11() + (!string.IsNullOrWhiteSpace(c) ? c : ResourceStrings.Text12()); }
        private static string GetAlternateFieldPrefix(string c) { return ResourceStrings.Text13() + (!string.IsNullOrWhiteSpace(c) ? c : ResourceStrings.Text12()); }
        private static Paragraph GetParagraph(OpenXmlElement c)
        {
            if (c == null) return null;
            else
            {
                Paragraph d = null;

                if (c is Paragraph) d = (Paragraph)c;
                else if (c.Parent is Paragraph) d = (Paragraph)c.Parent;
                else d = c.Ancestors<Paragraph>().FirstOrDefault();

                return d;
            }
        }

        // WORD - REPLACE

        private static void ReplaceField(FieldCode c, string d)
        {
            if (c == null) return;

            // Expects the complex-field layout of five sibling runs: begin, code, separate,
            // result, end. A different run structure throws NullReferenceException.
            Run e = c.Parent as Run; // fieldcode directly in run
            Run f = e.PreviousSibling<Run>();
            Run g = e.NextSibling<Run>();
            Run h = g.NextSibling<Run>();
            Run i = h.NextSibling<Run>();

            // Every run except the result run h is removed, so the old display text becomes the
            // place for the value.
            e.Remove();
            f.Remove();
            g.Remove();
            i.Remove();

            Text j = h.GetFirstChild<Text>();
            if (j != null)
            {
                if (d == null) d = string.Empty;
                // Each separator in the value becomes a Break element, keeping line breaks in
                // Word. A null value gives an empty result.
                string[] m = d.Split(new string[] { ResourceStrings.Text14() }, StringSplitOptions.None);

                j.Text = m[0];
                for (int o = 1; o < m.Count(); o++)
                {
                    h.AppendChild(new Break());
                    h.AppendChild(new Text(m[o]));
                }
            }
        }
        private static void ReplaceField(SimpleField c, string d)
        {
            if (c == null) return;

            // The replacement run is placed at the field's former position.
            Run f = c.GetFirstChild<Run>();

            // The first run is cloned before editing so its formatting carries over to the new
            // text.
            Run g = f != null ? f.Clone() as Run : new Run(new Text());
            Text h = g.GetFirstChild<Text>();

            if (h != null)
            {
                if (d == null) d = string.Empty;
                string[] k = d.Split(new string[] { ResourceStrings.Text14() }, StringSplitOptions.None);

                h.Text = k[0];

                for (int m = 1; m < k.Count(); m++)
                {
                    g.AppendChild(new Break());
                    g.AppendChild(new Text(k[m]));
                }
            }
            c.InsertBeforeSelf(g);
            c.Remove();
        }
        private static void ReplaceFields(IEnumerable<FieldCode> c, string d)
        {
            if (c == null || c.Count() == 0) return;
            foreach (FieldCode g in c) ReplaceField(g, d);
        }
        private static void ReplaceFields(IEnumerable<SimpleField> c, string d)
        {
            if (c == null || c.Count() == 0) return;
            foreach (SimpleField g in c) ReplaceField(g, d);
        }
        private static void ReplaceFieldsWithValues(IEnumerable<FieldCode> c, IEnumerable<string> d, bool e = false)
        {
            if (c == null || c.Count() == 0) return;

            // Fields are filled by position; those beyond the supplied values are emptied, or have
            // their whole paragraph deleted when e is true.
            int f = d.Count();
            int g = 0;
            foreach (FieldCode j in c)
            {
                // ElementAt re-enumerates d on each field.
                if (g < f) ReplaceField(j, d.ElementAt(g));
                else if (e) GetParagraph(j).Remove();
                else ReplaceField(j, string.Empty);
                g++;
            }
        }
        private static void ReplaceFieldsWithValues(IEnumerable<SimpleField> c, IEnumerable<string> d, bool e = false)
        {
            if (c == null || c.Count() == 0) return;

            int f = d.Count();
            int g = 0;
            foreach (SimpleField j in c)
            {
                if (g < f) ReplaceField(j, d.ElementAt(g));
                else if (e) GetParagraph(j).Remove();
                else ReplaceField(j, string.Empty);
                g++;
            }
        }

        public static void UpdateDocumentFields(this WordprocessingDocument c, string d, string e)
        {
            ReplaceFields(GetFieldCodes(c, d), e);
            ReplaceFields(GetSimpleFields(c, d), e);
        }
        public static void UpdateElementFields(this OpenXmlElement c, string d, string e)
        {
            ReplaceFields(GetFieldCodes(c, d), e);
            ReplaceFields(GetSimpleFields(c, d), e);
        }
        public static void UpdateElementListFields(this IEnumerable<OpenXmlElement> c, string d, string e)
        {
            if (c == null || c.Count() == 0) return;
            // The complex-field pass runs over every element before any simple field is replaced.
            foreach (OpenXmlElement h in c) ReplaceFields(GetFieldCodes(h, d), e);
            foreach (OpenXmlElement j in c) ReplaceFields(GetSimpleFields(j, d), e);
        }
    }
}

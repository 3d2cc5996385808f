/*
 * Presents an RCN_Dokument as a browsable row showing its designation, preparation date and
 * author, plus the transactions that reference it. Attributes on each property set the column
 * caption, category, order and width, and the IIP identifier column is marked Visible(false). Both
 * transaction columns walk the document's incoming references and keep only RCN_Transakcja
 * entries. They then render these either as TransactionRow objects or as identifiers from
 * ResolveLocalId, joined with the same separator. FeatureMember hands the wrapped document to the
 * base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using App.DataBrowser;
using App.Resources;
using Cadastre;
using ExControls;
using GMLLib2.GML;
using GMLLib2.RCN;
using Ownership;

namespace EgibReference
{
    [DisplayName("RCN Dokument")]
    [Category("Rejestr cen nieruchomości")]
    public class DocumentRow : GmlRcnObject
    {
        public RCN_Dokument Document;

        [Browsable(false)]
        public override FeatureMember FeatureMember
        {
            get { return Document; }
        }

        [Browsable(true)]
        [DisplayIndex(10)]
        [Category("Atrybuty")]
        [DisplayName("OZNACZENIE")]
        [Description("Oznaczenie dokumentu")]
        [ColumnWidth(200)]
        public string Oznaczenie
        {
            get { return Document?.OznaczenieDokumentu; }
        }

        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("DATA")]
        [Description("Data sporządzenia dokumentu")]
        [ColumnWidth(70)]
        public string DataSporzadzeniaDokumentu
        {
            get
            {
                // The result is null when either the document or its date is missing, so only a
                // present date reaches the formatting helper.
                DateTime? date = Document?.DataSporzadzeniaDokumentu;
                return date.HasValue ? Helpers.ToDateStringOrDefault(date.Value) : null;
            }
        }

        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("TWÓRCA")]
        [Description("Twórca dokumentu")]
        [ColumnWidth(250)]
        public string TworcaDokumentu
        {
            get { return Document?.TworcaDokumentu; }
        }

        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Referencje")]
        [DisplayName("TRANSAKCJE")]
        [Description("Transakcje dla dokumentu")]
        [ColumnWidth(300)]
        [Multiline(true)]
        public string Transakcje
        {
            get
            {
                string separator = StringTable.CachedString18();
                // A null Document makes the whole chain null, so JoinNonEmpty receives null rather
                // than an empty list.
                List<TransactionRow> transactions = Document?.IncomingReferences
                    .OfType<RCN_Transakcja>()
                    .Select(t => (TransactionRow)t)
                    .ToList();
                return Helpers.JoinNonEmpty(separator, transactions);
            }
        }

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(14)]
        [Category("Referencje")]
        [DisplayName("TRANSAKCJE (IIP)")]
        [Description("Identyfikatory IIP transakcji dla dokumentu")]
        [ColumnWidth(450)]
        [Multiline(true)]
        public string TransakcjeIIP
        {
            get
            {
                string separator = StringTable.CachedString18();
                List<string> identifiers = Document?.IncomingReferences
                    .OfType<RCN_Transakcja>()
                    .Select(t => t?.IdIIP?.ResolveLocalId(true))
                    .ToList();
                return Helpers.JoinNonEmpty(separator, identifiers);
            }
        }

        /// <summary>
        /// A null document becomes a null row.
        /// </summary>
        public static explicit operator DocumentRow(RCN_Dokument document)
        {
            return document != null ? new DocumentRow(document) : null;
        }

        public DocumentRow(RCN_Dokument document)
        {
            Document = document;
        }

        public override string ToString()
        {
            // The designation serves as the row's display text.
            return Document.OznaczenieDokumentu;
        }
    }
}

/*
 * Exposes the general EGiB attributes of a wrapped GML feature as read-only string properties for
 * property grids and data-browser columns. Each getter casts FeatureMember to EGB_OgolnyObiekt and
 * walks the chain with ?. so that a missing link gives null instead of an exception. Collection
 * properties turn each reference in Dokument2 or OperatTechniczny2 into one string and join the
 * results with a separator from StringTable. Dokument1 and OperatTechniczny1 do the same for the
 * change that created this version. Summary columns hand each reference to DescribeReference
 * through four private helpers. Detail columns read one field per reference, so entry n of each
 * column belongs to the same reference.
 */
namespace Cadastre
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using App.DataBrowser;
    using App.Resources;
    using EgibReference;
    using GMLLib2;
    using GMLLib2.EGiB;
    using GMLLib2.GML;

    /// <summary>
    /// Abstract base: the wrapped feature comes from FeatureMember in EgibReferenceObject. When
    /// that feature is not an EGB_OgolnyObiekt, the single-value properties below read as null.
    /// </summary>
    [DisplayName("Obiekt ogólny EGiB")]
    [Category("Ewidencja gruntów i budynków")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class EgibObject : EgibReferenceObject
    {
        /// <summary>
        /// DisplayIndex goes up by one per property, from 200 to 224, in declaration order.
        /// Visible(false) is set on every column except OPERATY, OPERATY ZMIANY, DOKUMENTY and
        /// DOKUMENTY ZMIANY, so only those four summaries are shown by default.
        /// </summary>
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(200)]
        [Browsable(true)]
        [Category("Atrybuty")]
        [DisplayName("START OBIEKTU")]
        [Description("Data i czas utworzenia obiektu w bazie danych")]
        [ExControls.ColumnWidth(120)]
        public string StartObiekt => (this.FeatureMember as EGB_OgolnyObiekt)?.StartObiekt?.ToAlternateDateString();

        /// <summary>
        /// Version start and end bound the lifetime of this version of the record, while
        /// StartObiekt and KoniecObiekt bound the object across all of its versions.
        /// </summary>
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(201)]
        [Browsable(true)]
        [Category("Atrybuty")]
        [DisplayName("START WERSJI OBIEKTU")]
        [Description("Data i czas utworzenia wersji obiektu w bazie danych")]
        [ExControls.ColumnWidth(120)]
        public string StartWersjaObiekt => (this.FeatureMember as EGB_OgolnyObiekt)?.StartWersjaObiekt.ToAlternateDateString();

        /// <summary>
        /// A null KoniecWersjaObiekt short-circuits through ?. and leaves the column null instead
        /// of formatting a date.
        /// </summary>
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(202)]
        [Browsable(true)]
        [Category("Atrybuty")]
        [DisplayName("KONIEC WERSJI OBIEKTU")]
        [Description("Data i czas przeniesienia wersji obiektu do archiwum")]
        [ExControls.ColumnWidth(120)]
        public string KoniecWersjaObiekt => (this.FeatureMember as EGB_OgolnyObiekt)?.KoniecWersjaObiekt?.ToAlternateDateString();

        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(203)]
        [Browsable(true)]
        [Category("Atrybuty")]
        [DisplayName("KONIEC OBIEKTU")]
        [Description("Data i czas przeniesienia obiektu do archiwum")]
        [ExControls.ColumnWidth(120)]
        public string KoniecObiekt => (this.FeatureMember as EGB_OgolnyObiekt)?.KoniecObiekt?.ToAlternateDateString();

        /// <summary>
        /// DescribeReference receives the reference itself rather than its resolved target. The
        /// generic pair EGB_OgolnyObiekt to EGB_Zmiana must match the reference type of
        /// PodstawaUtworzeniaWersjiObiektu.
        /// </summary>
        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(204)]
        [Category("Referencje")]
        [DisplayName("ZMIANA")]
        [Description("Podstawa utworzenia wersji obiektu")]
        [ExControls.ColumnWidth(150)]
        public string PodstawaUtworzeniaWersjiObiektu => this.DescribeReference<EGB_OgolnyObiekt, EGB_Zmiana>((this.FeatureMember as EGB_OgolnyObiekt)?.PodstawaUtworzeniaWersjiObiektu);

        /// <summary>
        /// ResolveLocalId(true) is applied to the IIP identifier of the resolved change. A null at
        /// any step, whether the reference, its TargetObject or IdIIP, makes the column null.
        /// </summary>
        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(205)]
        [Category("Referencje")]
        [DisplayName("ZMIANA (IIP)")]
        [Description("Identyfikator IIP zmiany")]
        [ExControls.ColumnWidth(450)]
        public string ZmianaIIP => (this.FeatureMember as EGB_OgolnyObiekt)?.PodstawaUtworzeniaWersjiObiektu?.TargetObject?.IdIIP?.ResolveLocalId(true);

        /// <summary>
        /// Same pattern as ZMIANA but reads PodstawaUsunieciaObiektu, the change that archived the
        /// object. The column stays null while that reference is unset.
        /// </summary>
        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(206)]
        [Category("Referencje")]
        [DisplayName("ZMIANA ARCH")]
        [Description("Podstawa usunięcia obiektu")]
        [ExControls.ColumnWidth(150)]
        public string PodstawaUsunieciaObiektu => this.DescribeReference<EGB_OgolnyObiekt, EGB_Zmiana>((this.FeatureMember as EGB_OgolnyObiekt)?.PodstawaUsunieciaObiektu);

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(207)]
        [Category("Referencje")]
        [DisplayName("ZMIANA ARCH (IIP)")]
        [Description("Identyfikator IIP zmiany archiwizującej")]
        [ExControls.ColumnWidth(450)]
        public string ZmianaArchIIP => (this.FeatureMember as EGB_OgolnyObiekt)?.PodstawaUsunieciaObiektu?.TargetObject?.IdIIP?.ResolveLocalId(true);

        /// <summary>
        /// Summary of the technical reports linked directly to this object. Each entry is the
        /// DescribeReference text for one reference, in list order.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(208)]
        [Category("Referencje")]
        [DisplayName("OPERATY")]
        [Description("Informacja o operatach")]
        [ExControls.ColumnWidth(150)]
        [ExControls.Multiline(true)]
        public string OperatTechniczny2
        {
            get
            {
                // Every OPERATY column uses this same separator, which keeps entry positions
                // comparable between them.
                var separator = StringTable.CachedString18();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                // FormatTechnicalReport is passed as a method group, which needs the generic
                // arguments fixed in the helper. Each reference yields exactly one entry.
                return string.Join(separator, generalObject?.OperatTechniczny2?.Select(this.FormatTechnicalReport));
            }
        }

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(209)]
        [Category("Referencje")]
        [DisplayName("OPERATY (IIP)")]
        [Description("Identyfikatory IIP operatów")]
        [ExControls.ColumnWidth(450)]
        [ExControls.Multiline(true)]
        public string OperatTechniczny2IIP
        {
            get
            {
                var separator = StringTable.CachedString18();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                // string.Join writes a null element as an empty string. So a report whose target
                // or IIP id is missing still takes its slot, and entry n here matches entry n of
                // OPERATY.
                return string.Join(separator, generalObject?.OperatTechniczny2?.Select(x => x.TargetObject?.IdIIP?.ResolveLocalId(true)));
            }
        }

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(210)]
        [Category("Referencje")]
        [DisplayName("OPERATY (DATA PRZYJĘCIA)")]
        [Description("Operaty data przyjęcia do PZGiK")]
        [ExControls.ColumnWidth(100)]
        [ExControls.Multiline(true)]
        public string OperatTechniczny2DataPrzyjeciaDoPZGIK
        {
            get
            {
                var separator = StringTable.CachedString18();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                // The ?. on x lets a null entry in the list produce an empty slot too.
                // ToDateStringOrDefault formats only dates that are present; a missing date is
                // already cut off by the preceding ?.
                return string.Join(separator, generalObject?.OperatTechniczny2?.Select(x => x?.TargetObject?.DataPrzyjeciaDoPZGIK?.ToDateStringOrDefault()));
            }
        }

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(211)]
        [Category("Referencje")]
        [DisplayName("OPERATY (DATA SPORZĄDZENIA)")]
        [Description("Operaty data sporządzenia operatu")]
        [ExControls.ColumnWidth(100)]
        [ExControls.Multiline(true)]
        public string OperatTechniczny2DataSporzadzenia
        {
            get
            {
                var separator = StringTable.CachedString18();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                return string.Join(separator, generalObject?.OperatTechniczny2?.Select(x => x?.TargetObject?.DataSporzadzenia?.ToDateStringOrDefault()));
            }
        }

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(212)]
        [Category("Referencje")]
        [DisplayName("OPERATY (NAZWA TWÓRCY)")]
        [Description("Operaty nazwa twórcy operatu")]
        [ExControls.ColumnWidth(400)]
        [ExControls.Multiline(true)]
        public string OperatTechniczny2NazwaTworcy
        {
            get
            {
                var separator = StringTable.CachedString18();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                // Plain string fields need no formatting, so the target's value is joined as it
                // stands, and a null name leaves an empty slot.
                return string.Join(separator, generalObject?.OperatTechniczny2?.Select(x => x?.TargetObject?.NazwaTworcy));
            }
        }

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(213)]
        [Category("Referencje")]
        [DisplayName("OPERATY (OPIS)")]
        [Description("Operaty opis operatu")]
        [ExControls.ColumnWidth(400)]
        [ExControls.Multiline(true)]
        public string OperatTechniczny2OpisOperatu
        {
            get
            {
                var separator = StringTable.CachedString18();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                return string.Join(separator, generalObject?.OperatTechniczny2?.Select(x => x?.TargetObject?.OpisOperatu));
            }
        }

        /// <summary>
        /// Unlike OPERATY, the reports here are taken from the change that created this version,
        /// not from the object itself.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(214)]
        [Category("Referencje")]
        [DisplayName("OPERATY ZMIANY")]
        [Description("Informacja o operatach zmiany powiązanej z obiektem")]
        [ExControls.ColumnWidth(150)]
        [ExControls.Multiline(true)]
        public string OperatTechniczny1
        {
            get
            {
                var separator = StringTable.CachedString18();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                // The check covers the whole chain, so the following lines can dereference without
                // ?. When no change is resolved the column is null rather than an empty string.
                if (generalObject?.PodstawaUtworzeniaWersjiObiektu?.TargetObject != null)
                {
                    var changeReference = generalObject.PodstawaUtworzeniaWersjiObiektu;
                    var change = changeReference.TargetObject;
                    var reports = change.OperatTechniczny1;
                    // The references start at EGB_Zmiana, so the change-specific helper
                    // FormatChangeTechnicalReport is used instead of FormatTechnicalReport.
                    return string.Join(separator, reports?.Select(this.FormatChangeTechnicalReport));
                }
                return null;
            }
        }

        [Browsable(true)]
        [ExControls.DisplayIndex(215)]
        [Category("Referencje")]
        [DisplayName("DOKUMENTY")]
        [Description("Informacja o dokumentach")]
        [ExControls.ColumnWidth(150)]
        public string Dokument2
        {
            get
            {
                // This summary joins with StringTable.mt() instead of CachedString18, and unlike
                // the detail document columns it carries no Multiline attribute.
                var separator = StringTable.mt();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                return string.Join(separator, generalObject?.Dokument2?.Select(this.FormatDocument));
            }
        }

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(216)]
        [Category("Referencje")]
        [DisplayName("DOKUMENTY (IIP)")]
        [Description("Identyfikatory IIP dokumentów")]
        [ExControls.ColumnWidth(450)]
        [ExControls.Multiline(true)]
        public string Dokument2IIP
        {
            get
            {
                var separator = StringTable.CachedString18();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                // Same alignment rule as the other detail columns: an unresolved document or
                // missing IdIIP gives an empty slot, so positions still match DOKUMENTY.
                return string.Join(separator, generalObject?.Dokument2?.Select(x => x.TargetObject?.IdIIP?.ResolveLocalId(true)));
            }
        }

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(217)]
        [Category("Referencje")]
        [DisplayName("DOKUMENTY (OZNACZENIE)")]
        [Description("Dokumenty oznaczenie kancelaryjne dokumentu")]
        [ExControls.ColumnWidth(150)]
        [ExControls.Multiline(true)]
        public string Dokument2OznKancelaryjneDokumentu
        {
            get
            {
                var separator = StringTable.CachedString18();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                return string.Join(separator, generalObject?.Dokument2?.Select(x => x?.TargetObject?.OznKancelaryjneDokumentu));
            }
        }

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(218)]
        [Category("Referencje")]
        [DisplayName("DOKUMENTY (RODZAJ)")]
        [Description("Dokumenty rodzaj dokumentu")]
        [ExControls.ColumnWidth(240)]
        [ExControls.Multiline(true)]
        public string Dokument2RodzajDokumentu
        {
            get
            {
                var separator = StringTable.CachedString18();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                // RodzajDokumentu is read after converting the target to DocumentView, so this
                // column depends on that view type being what the reference resolves to.
                return string.Join(separator, generalObject?.Dokument2?.Select(x => ((DocumentView)x?.TargetObject)?.RodzajDokumentu));
            }
        }

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(219)]
        [Category("Referencje")]
        [DisplayName("DOKUMENTY (TYTUŁ)")]
        [Description("Dokumenty tytuł dokumentu")]
        [ExControls.ColumnWidth(350)]
        [ExControls.Multiline(true)]
        public string Dokument2Tytul
        {
            get
            {
                var separator = StringTable.CachedString18();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                return string.Join(separator, generalObject?.Dokument2?.Select(x => x?.TargetObject?.Tytul));
            }
        }

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(220)]
        [Category("Referencje")]
        [DisplayName("DOKUMENTY (DATA)")]
        [Description("Dokumenty data dokumentu")]
        [ExControls.ColumnWidth(100)]
        [ExControls.Multiline(true)]
        public string Dokument2DataDokumentu
        {
            get
            {
                var separator = StringTable.CachedString18();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                // Dates go through ToDateStringOrDefault, the same formatting as the report dates,
                // rather than ToAlternateDateString used for the lifecycle timestamps above.
                return string.Join(separator, generalObject?.Dokument2?.Select(x => x?.TargetObject?.DataDokumentu?.ToDateStringOrDefault()));
            }
        }

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(221)]
        [Category("Referencje")]
        [DisplayName("DOKUMENTY (TWORCA)")]
        [Description("Dokumenty tworca dokumentu")]
        [ExControls.ColumnWidth(350)]
        [ExControls.Multiline(true)]
        public string Dokument2NazwaTworcyDokumentu
        {
            get
            {
                var separator = StringTable.CachedString18();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                return string.Join(separator, generalObject?.Dokument2?.Select(x => x?.TargetObject?.NazwaTworcyDokumentu));
            }
        }

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(222)]
        [Category("Referencje")]
        [DisplayName("DOKUMENTY (OPIS)")]
        [Description("Dokumenty opis dokumentu")]
        [ExControls.ColumnWidth(450)]
        [ExControls.Multiline(true)]
        public string Dokument2OpisDokumentu
        {
            get
            {
                var separator = StringTable.CachedString18();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                return string.Join(separator, generalObject?.Dokument2?.Select(x => x?.TargetObject?.OpisDokumentu));
            }
        }

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(223)]
        [Category("Referencje")]
        [DisplayName("DOKUMENTY (ZAŁĄCZNIKI)")]
        [Description("Dokumenty załączniku dokumentu")]
        [ExControls.ColumnWidth(450)]
        [ExControls.Multiline(true)]
        public string Dokument2ZalacznikDokumentu
        {
            get
            {
                // This column joins with mt(), matching the replacement made inside each value
                // below.
                var separator = StringTable.mt();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                // Any occurrence of the CachedString18 text inside an attachment value is replaced
                // with mt(), the string that also joins the entries. The whole cell therefore uses
                // one separator, but its split count can differ from the other document columns.
                return string.Join(separator, generalObject?.Dokument2?.Select(x => ((DocumentView)x?.TargetObject)?.ZalacznikDokumentu?.Replace(StringTable.CachedString18(), StringTable.mt())));
            }
        }

        /// <summary>
        /// Counterpart of OPERATY ZMIANY for documents: it lists the documents of the change that
        /// created this version.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(224)]
        [Category("Referencje")]
        [DisplayName("DOKUMENTY ZMIANY")]
        [Description("Informacja o dokumentach zmiany powiązanej z obiektem")]
        [ExControls.ColumnWidth(150)]
        public string Dokument1
        {
            get
            {
                var separator = StringTable.CachedString18();
                var generalObject = this.FeatureMember as EGB_OgolnyObiekt;
                // Same guard as in OperatTechniczny1. Without a resolved creating change the
                // result is null, and the lines below rely on the chain being non-null.
                if (generalObject?.PodstawaUtworzeniaWersjiObiektu?.TargetObject != null)
                {
                    var changeReference = generalObject.PodstawaUtworzeniaWersjiObiektu;
                    var change = changeReference.TargetObject;
                    var documents = change.Dokument1;
                    // FormatChangeDocument fits Reference<EGB_Zmiana, EGB_Dokument>, the element
                    // type of the change's Dokument1 list.
                    return string.Join(separator, documents?.Select(this.FormatChangeDocument));
                }
                return null;
            }
        }
        /// <summary>
        /// Each of these four helpers fixes the generic arguments of DescribeReference for one source/target pair,
        /// so Select can take a method group. The source type must match the collection being read:
        /// records for Dokument2 and OperatTechniczny2, changes for Dokument1 and
        /// OperatTechniczny1.
        /// </summary>
        private string FormatDocument(Reference<EGB_OgolnyObiekt, EGB_Dokument> reference) => this.DescribeReference<EGB_OgolnyObiekt, EGB_Dokument>(reference);
        private string FormatTechnicalReport(Reference<EGB_OgolnyObiekt, EGB_OperatTechniczny> reference) => this.DescribeReference<EGB_OgolnyObiekt, EGB_OperatTechniczny>(reference);
        /// <summary>
        /// Used only by OperatTechniczny1, whose references start at the change rather than at this
        /// object.
        /// </summary>
        private string FormatChangeTechnicalReport(Reference<EGB_Zmiana, EGB_OperatTechniczny> reference) => this.DescribeReference<EGB_Zmiana, EGB_OperatTechniczny>(reference);
        /// <summary>
        /// Used only by Dokument1, for the same reason: its source side is the change.
        /// </summary>
        private string FormatChangeDocument(Reference<EGB_Zmiana, EGB_Dokument> reference) => this.DescribeReference<EGB_Zmiana, EGB_Dokument>(reference);
    }
}

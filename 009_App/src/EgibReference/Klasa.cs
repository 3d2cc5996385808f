/*
 * Wraps three kinds of land and building register GML objects (a change, a technical survey record
 * and a document) as read-only rows for the data browser. Each row class keeps one source object
 * in a public field and hands it to the base type through FeatureMember. Its attributes become
 * string columns, computed on every read and null whenever the source or the value is missing.
 * Lists of references are rendered twice: once as descriptive text built through the inherited
 * DescribeReference, and once as IIP identifiers resolved from each target. Rows are created
 * through the constructor or an explicit conversion from the GML type.
 */
using App.DataBrowser;
using App.Resources;
using GMLLib2;
using GMLLib2.EGiB;
using GMLLib2.GML;
using SpatialIndexing;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace EgibReference
{
    [DisplayName("Zmiana")]
    [Category("Ewidencja gruntów i budynków")]
    public class ChangeView : EgibReferenceObject
    {
        /// <summary>
        /// The wrapped change. Every getter below reads this field on each access and caches
        /// nothing, so reassigning it changes all columns at once. When it is null, each getter
        /// returns null instead of throwing.
        /// </summary>
        public EGB_Zmiana change;
        /// <summary>
        /// Exposes the wrapped object to the base type under the common GML type. It is marked
        /// non-browsable so it does not appear as a column itself.
        /// </summary>
        [Browsable(false)]
        public override GMLLib2.GML.FeatureMember FeatureMember => change;

        /// <summary>
        /// The attribute block above each property supplies its caption, group, description, index
        /// and width. The getter only forwards the change number.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(10)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("NUMER")]
        [Description("Numer zmiany")]
        [ExControls.ColumnWidth(150)]
        public string NrZmiany => change?.NrZmiany;

        /// <summary>
        /// The null-conditional chain returns null when either the change or its acceptance date is
        /// missing; otherwise the date is formatted with ToAlternateDateString.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(13)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("DATA AKCEPTACJI")]
        [Description("Data akceptacji zmiany")]
        [ExControls.ColumnWidth(120)]
        public string DataAkceptacjiZmiany => change?.DataAkceptacjiZmiany?.ToAlternateDateString();

        [Browsable(true)]
        [ExControls.DisplayIndex(14)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("DATA PRZYJĘCIA")]
        [Description("Data przyjęcia zgłoszenia zmiany")]
        [ExControls.ColumnWidth(120)]
        public string DataPrzyjeciaZgloszeniaZmiany => change?.DataPrzyjeciaZgloszeniaZmiany?.ToAlternateDateString();

        [Browsable(true)]
        [ExControls.DisplayIndex(15)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("OPIS")]
        [Description("Opis zmiany")]
        [ExControls.ColumnWidth(250)]
        public string OpisZmiany => change?.OpisZmiany;


        /// <summary>
        /// Each linked technical record is turned into text by DescribeOperat, and the pieces are
        /// joined with the StringTable list separator. When the change has no reference list, null
        /// is passed to JoinNonEmpty. The property is virtual so a derived row can render it
        /// differently.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(16)]
        [System.ComponentModel.Category("Referencje")]
        [DisplayName("OPERATY")]
        [Description("Informacja o operatach")]
        [ExControls.ColumnWidth(100)]
        public virtual string OperatTechniczny1 => Helpers.JoinNonEmpty(StringTable.ListSeparator(), change?.OperatTechniczny1?.Select(DescribeOperat));
        /// <summary>
        /// Reads the same references as OperatTechniczny1, but each one is reduced to its target's
        /// IIP identifier through ResolveLocalId(true). A null reference or a missing target
        /// contributes null to the join. The pieces are joined with CachedString18 rather than the
        /// list separator.
        /// </summary>
        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(17)]
        [System.ComponentModel.Category("Referencje")]
        [DisplayName("OPERATY (IIP)")]
        [Description("Identyfikatory IIP operatów")]
        [ExControls.ColumnWidth(450)]
        [ExControls.Multiline(true)]
        public string OperatTechniczny1IIP => Helpers.JoinNonEmpty(StringTable.CachedString18(), change?.OperatTechniczny1?.Select(f => f?.TargetObject?.IdIIP.ResolveLocalId(true)));

        /// <summary>
        /// Follows the same pattern as OperatTechniczny1, applied to the linked documents through
        /// DescribeDocument.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(18)]
        [System.ComponentModel.Category("Referencje")]
        [DisplayName("DOKUMENTY")]
        [Description("Informacja o dokumentach")]
        [ExControls.ColumnWidth(100)]
        public virtual string Dokument1 => Helpers.JoinNonEmpty(StringTable.ListSeparator(), change?.Dokument1?.Select(DescribeDocument));
        /// <summary>
        /// IIP counterpart of Dokument1, built the same way as OperatTechniczny1IIP.
        /// </summary>
        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(19)]
        [System.ComponentModel.Category("Referencje")]
        [DisplayName("DOKUMENTY (IIP)")]
        [Description("Identyfikatory IIP dokumentach")]
        [ExControls.ColumnWidth(450)]
        [ExControls.Multiline(true)]
        public string Dokument1IIP => Helpers.JoinNonEmpty(StringTable.CachedString18(), change?.Dokument1?.Select(f => f?.TargetObject?.IdIIP.ResolveLocalId(true)));

        /// <summary>
        /// The 'as' cast yields null rather than an exception when the wrapped object is null or is
        /// not an EGB_OgolnyObiekt. In either case the column stays empty. The same pattern is
        /// repeated in the other row classes.
        /// </summary>
        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(200)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("START OBIEKTU")]
        [Description("Data i czas utworzenia obiektu w bazie danych")]
        [ExControls.ColumnWidth(120)]
        public string StartObiekt => (FeatureMember as EGB_OgolnyObiekt)?.StartObiekt?.ToAlternateDateString();

        /// <summary>
        /// Archive timestamp. It follows the same cast and null rules as StartObiekt.
        /// </summary>
        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(203)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("KONIEC OBIEKTU")]
        [Description("Data i czas przeniesienia obiektu do archiwum")]
        [ExControls.ColumnWidth(120)]
        public string KoniecObiekt => (FeatureMember as EGB_OgolnyObiekt)?.KoniecObiekt?.ToAlternateDateString();

        /// <summary>
        /// Null converts to null rather than to a row wrapping null, so a converted sequence keeps
        /// its null entries as null.
        /// </summary>
        public static explicit operator ChangeView(EGB_Zmiana z) => z != null ? new ChangeView(z) : null;

        /// <summary>
        /// The constructor does not reject null. A row built from null shows empty columns, and its
        /// ToString returns null.
        /// </summary>
        public ChangeView(EGB_Zmiana z)
        {
            this.change = z;
        }

        /// <summary>
        /// The row's text is the change number, or null when either the number or the change is
        /// missing.
        /// </summary>
        public override string ToString() => NrZmiany;

        /// <summary>
        /// Non-generic wrappers that fix DescribeReference's type arguments, so the referencing
        /// properties can pass them to Select as method groups.
        /// </summary>
        private string DescribeOperat(Reference<EGB_Zmiana, EGB_OperatTechniczny> f) => DescribeReference<EGB_Zmiana, EGB_OperatTechniczny>(f);

        private string DescribeDocument(Reference<EGB_Zmiana, EGB_Dokument> f) => DescribeReference<EGB_Zmiana, EGB_Dokument>(f);
    }

    [DisplayName("Operat")]
    [Category("Ewidencja gruntów i budynków")]
    public class OperatView : EgibReferenceObject
    {
        /// <summary>
        /// The wrapped technical record. All getters read it live, and each returns null when it is
        /// null.
        /// </summary>
        public EGB_OperatTechniczny operat;
        [Browsable(false)]
        public override GMLLib2.GML.FeatureMember FeatureMember => operat;

        [Browsable(true)]
        [ExControls.DisplayIndex(10)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("IDENTYFIKATOR")]
        [Description("Identyfikator operatu wg PZGiK")]
        [ExControls.ColumnWidth(150)]
        public string Identyfikator => operat?.IdentyfikatorOperatuWgPZGIK;

        /// <summary>
        /// Dates here are formatted with ToDateStringOrDefault, not with the ToAlternateDateString
        /// used for the change dates and object timestamps.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(13)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("DATA PRZYJĘCIA")]
        [Description("Data przyjęcia do PZGiK")]
        [ExControls.ColumnWidth(100)]
        public string DataPrzyjecia => operat?.DataPrzyjeciaDoPZGIK?.ToDateStringOrDefault();

        [Browsable(true)]
        [ExControls.DisplayIndex(14)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("DATA SPORZĄDZENIA")]
        [Description("Data sporządzenia operatu")]
        [ExControls.ColumnWidth(100)]
        public string DataSporzadzenia => operat?.DataSporzadzenia?.ToDateStringOrDefault();

        [Browsable(true)]
        [ExControls.DisplayIndex(15)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("TWÓRCA")]
        [Description("Nazwa twórcy operatu")]
        [ExControls.ColumnWidth(250)]
        public string Tworca => operat?.NazwaTworcy;

        [Browsable(true)]
        [ExControls.DisplayIndex(16)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("OPIS")]
        [Description("Opis operatu")]
        [ExControls.ColumnWidth(250)]
        public string Opis => operat?.OpisOperatu;

        /// <summary>
        /// The record holds a single network resource element, and its inner text is shown as is.
        /// The result is null when the element or the record is absent.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(17)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("ZASÓB")]
        [Description("Zasób sieciowy")]
        [ExControls.ColumnWidth(250)]
        public string Zasob => operat?.ZasobSieciowy?.InnerText;


        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(200)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("START OBIEKTU")]
        [Description("Data i czas utworzenia obiektu w bazie danych")]
        [ExControls.ColumnWidth(120)]
        public string StartObiekt => (FeatureMember as EGB_OgolnyObiekt)?.StartObiekt?.ToAlternateDateString();

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(203)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("KONIEC OBIEKTU")]
        [Description("Data i czas przeniesienia obiektu do archiwum")]
        [ExControls.ColumnWidth(120)]
        public string KoniecObiekt => (FeatureMember as EGB_OgolnyObiekt)?.KoniecObiekt?.ToAlternateDateString();

        /// <summary>
        /// Null maps to null, as in the ChangeView conversion.
        /// </summary>
        public static explicit operator OperatView(EGB_OperatTechniczny z) => z != null ? new OperatView(z) : null;

        public OperatView(EGB_OperatTechniczny e)
        {
            this.operat = e;
        }

        /// <summary>
        /// The row's text is the identifier from PZGiK.
        /// </summary>
        public override string ToString() => Identyfikator;
    }

    [DisplayName("Dokument")]
    [Category("Ewidencja gruntów i budynków")]
    public class DocumentView : EgibReferenceObject
    {
        /// <summary>
        /// The wrapped document. All getters read it live, and each returns null when it is null.
        /// </summary>
        public EGB_Dokument document;
        [Browsable(false)]
        public override GMLLib2.GML.FeatureMember FeatureMember => document;

        [Browsable(true)]
        [ExControls.DisplayIndex(10)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("SYGNATURA")]
        [Description("Sygnatura dokumentu")]
        [ExControls.ColumnWidth(200)]
        public string SygnaturaDokumentu => document?.SygnaturaDokumentu;

        /// <summary>
        /// The document kind is turned into display text by LabelAttribute.GetLabel. When no
        /// document is wrapped, GetLabel receives null.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(11)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("RODZAJ")]
        [Description("Rodzaj dokumentu")]
        [ExControls.ColumnWidth(150)]
        public string RodzajDokumentu => App.Geometry.LabelAttribute.GetLabel(document?.RodzajDokumentu);

        [Browsable(true)]
        [ExControls.DisplayIndex(13)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("OZNACZENIE")]
        [Description("Oznaczenie kancelaryjne dokumentu")]
        [ExControls.ColumnWidth(150)]
        public string OznKancelaryjneDokumentu => document?.OznKancelaryjneDokumentu;

        [Browsable(true)]
        [ExControls.DisplayIndex(15)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("TYTUŁ")]
        [Description("Tytuł dokumentu")]
        [ExControls.ColumnWidth(200)]
        public string Tytul => document?.Tytul;

        [Browsable(true)]
        [ExControls.DisplayIndex(16)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("DATA")]
        [Description("Data dokumentu")]
        [ExControls.ColumnWidth(70)]
        public string DataDokumentu => document?.DataDokumentu?.ToDateStringOrDefault();

        [Browsable(true)]
        [ExControls.DisplayIndex(17)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("TWÓRCA")]
        [Description("Nazwa twórcy dokumentu")]
        [ExControls.ColumnWidth(250)]
        public string NazwaTworcyDokumentu => document?.NazwaTworcyDokumentu;

        [Browsable(true)]
        [ExControls.DisplayIndex(18)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("OPIS")]
        [Description("Opis dokumentu")]
        [ExControls.ColumnWidth(250)]
        public string OpisDokumentu => document?.OpisDokumentu;

        /// <summary>
        /// Joins the raw inner text of every network resource entry with the list separator. No
        /// descriptive helper is involved here.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(19)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("ZASOBY")]
        [Description("Zasoby sieciowe")]
        [ExControls.ColumnWidth(250)]
        public string ZasobSieciowy => Helpers.JoinNonEmpty(StringTable.ListSeparator(), document?.ZasobSieciowy?.Select(f => f.InnerText));


        /// <summary>
        /// Attachments are references from one document to another document, and each is described
        /// through DescribeAttachment.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(20)]
        [System.ComponentModel.Category("Referencje")]
        [DisplayName("ZAŁĄCZNIKI")]
        [Description("Załączniki dokumentu")]
        [ExControls.ColumnWidth(250)]
        public string ZalacznikDokumentu => Helpers.JoinNonEmpty(StringTable.ListSeparator(), document?.ZalacznikDokumentu?.Select(DescribeAttachment));
        /// <summary>
        /// IIP counterpart of ZalacznikDokumentu, joined with CachedString18 like the other IIP
        /// columns.
        /// </summary>
        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(21)]
        [System.ComponentModel.Category("Referencje")]
        [DisplayName("ZAŁĄCZNIKI (IIP)")]
        [Description("Identyfikatory IIP załączników dokumentu")]
        [ExControls.ColumnWidth(450)]
        [ExControls.Multiline(true)]
        public string ZalacznikDokumentuIIP => Helpers.JoinNonEmpty(StringTable.CachedString18(), document?.ZalacznikDokumentu?.Select(f => f?.TargetObject?.IdIIP.ResolveLocalId(true)));

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(200)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("START OBIEKTU")]
        [Description("Data i czas utworzenia obiektu w bazie danych")]
        [ExControls.ColumnWidth(120)]
        public string StartObiekt => (FeatureMember as EGB_OgolnyObiekt)?.StartObiekt?.ToAlternateDateString();

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(203)]
        [System.ComponentModel.Category("Atrybuty")]
        [DisplayName("KONIEC OBIEKTU")]
        [Description("Data i czas przeniesienia obiektu do archiwum")]
        [ExControls.ColumnWidth(120)]
        public string KoniecObiekt => (FeatureMember as EGB_OgolnyObiekt)?.KoniecObiekt?.ToAlternateDateString();

        public static explicit operator DocumentView(EGB_Dokument z) => z != null ? new DocumentView(z) : null;

        public DocumentView(EGB_Dokument z)
        {
            this.document = z;
        }

        /// <summary>
        /// The row is named by its signature, with a fallback to the office reference when the
        /// signature is null or empty. For example, with SygnaturaDokumentu "" and
        /// OznKancelaryjneDokumentu "KN.1", ToString returns "KN.1".
        /// </summary>
        public override string ToString() => !string.IsNullOrEmpty(SygnaturaDokumentu) ? SygnaturaDokumentu : OznKancelaryjneDokumentu;

        /// <summary>
        /// Fixes DescribeReference's type arguments for document-to-document references, so the
        /// method can be passed to Select.
        /// </summary>
        private string DescribeAttachment(Reference<EGB_Dokument, EGB_Dokument> f) => DescribeReference<EGB_Dokument, EGB_Dokument>(f);
    }
}

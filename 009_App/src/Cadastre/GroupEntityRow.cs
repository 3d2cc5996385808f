using System;
using System.ComponentModel;
using System.Linq;
using App.DataBrowser;
using App.Resources;
using ExControls;
using GMLLib2.EGiB;

namespace Cadastre
{
    /// <summary>
    /// Obiekt podmiotu grupowego.
    /// </summary>
    [DisplayName("Podmiot grupowy")]
    [Category("Ewidencja gruntów i budynków")]
    public class GroupEntityRow : EgibObject
    {
        /// <summary>
        /// Oryginalny member podmiotu grupowego.
        /// </summary>
        public EGB_PodmiotGrupowy Entity;

        /// <summary>
        /// Oryginalny member podmiotu grupowego.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override GMLLib2.GML.FeatureMember FeatureMember => Entity;

        /// <summary>
        /// Nazwa pełna.
        /// </summary>
        [DisplayName("NAZWA PEŁNA")]
        [Description("Nazwa pełna")]
        [Category("Atrybuty")]
        [DisplayIndex(10)]
        [ColumnWidth(240)]
        [Browsable(true)]
        public string NazwaPelna => Entity?.NazwaPelna;

        /// <summary>
        /// Nazwa skrócona.
        /// </summary>
        [DisplayName("NAZWA SKRÓCONA")]
        [Description("Nazwa skrócona")]
        [Category("Atrybuty")]
        [DisplayIndex(11)]
        [ColumnWidth(200)]
        [Browsable(true)]
        public string NazwaSkrocona => Entity?.NazwaSkrocona;

        /// <summary>
        /// Regon.
        /// </summary>
        [DisplayName("REGON")]
        [Description("Regon")]
        [Category("Atrybuty")]
        [DisplayIndex(12)]
        [ColumnWidth(70)]
        [Browsable(true)]
        public string Regon => Entity?.Regon;

        /// <summary>
        /// Instytucje wchodzące w skład podmiotu grupowego.
        /// </summary>
        [DisplayName("INSTYTUCJE")]
        [Description("Instytucje wchodzące w skład podmiotu grupowego")]
        [Category("Referencje")]
        [DisplayIndex(14)]
        [ColumnWidth(250)]
        [Browsable(true)]
        public string Instytucja => Helpers.JoinNonEmpty(StringTable.ListSeparator(), Entity?.Instytucja?.Select(k => DescribeReference(k)));

        /// <summary>
        /// Identyfikatory IIP instytucji wchodzących w skład podmiotu grupowego.
        /// </summary>
        [DisplayName("INSTYTUCJE (IIP)")]
        [Description("Identyfikatory IIP instytucji wchodzących w skład podmiotu grupowego")]
        [Category("Referencje")]
        [DisplayIndex(15)]
        [ColumnWidth(450)]
        [Multiline(true)]
        [Visible(false)]
        [Browsable(true)]
        public string InstytucjaIIP => Helpers.JoinNonEmpty(StringTable.CachedString18(), Entity.Instytucja?.Select(k => k?.TargetObject?.IdIIP?.ResolveLocalId(true)));

        /// <summary>
        /// Instytucje wchodzące w skład podmiotu grupowego (składowe).
        /// </summary>
        [DisplayName("INSTYTUCJE (SKŁADOWE)")]
        [Description("Instytucje wchodzące w skład podmiotu grupowego (składowe)")]
        [Category("Referencje")]
        [DisplayIndex(16)]
        [ColumnWidth(1000)]
        [Multiline(true)]
        [Visible(false)]
        [Browsable(true)]
        public string InstytucjaSkladowe => Helpers.JoinNonEmpty(Environment.NewLine, Entity?.Instytucja?.Select(k => string.Format(StringTable.InstitutionDetailsFormat(), k?.TargetObject?.NazwaPelna, k?.TargetObject?.NazwaSkrocona, k?.TargetObject?.Regon, k?.TargetObject?.Status)));

        /// <summary>
        /// Osoby fizyczne wchodzące w skład podmiotu grupowego.
        /// </summary>
        [DisplayName("OSOBY FIZYCZNE")]
        [Description("Osoby fizyczne wchodzące w skład podmiotu grupowego")]
        [Category("Referencje")]
        [DisplayIndex(17)]
        [ColumnWidth(250)]
        [Browsable(true)]
        public string OsobaFizyczna4 => Helpers.JoinNonEmpty(StringTable.ListSeparator(), Entity?.OsobaFizyczna4?.Select(k => DescribeReference(k)));

        /// <summary>
        /// Identyfikatory IIP osób fizycznych wchodzących w skład podmiotu grupowego.
        /// </summary>
        [DisplayName("OSOBY FIZYCZNE (IIP)")]
        [Description("Identyfikatory IIP osób fizycznych wchodzących w skład podmiotu grupowego")]
        [Category("Referencje")]
        [DisplayIndex(18)]
        [ColumnWidth(450)]
        [Multiline(true)]
        [Visible(false)]
        [Browsable(true)]
        public string OsobaFizyczna4IIP => Helpers.JoinNonEmpty(StringTable.CachedString18(), Entity.OsobaFizyczna4?.Select(k => k?.TargetObject?.IdIIP?.ResolveLocalId(true)));

        /// <summary>
        /// Osoby fizyczne wchodzące w skład podmiotu grupowego (składowe).
        /// </summary>
        [DisplayName("OSOBY FIZYCZNE (SKŁADOWE)")]
        [Description("Osoby fizyczne wchodzące w skład podmiotu grupowego (składowe)")]
        [Category("Referencje")]
        [DisplayIndex(19)]
        [ColumnWidth(1000)]
        [Multiline(true)]
        [Visible(false)]
        [Browsable(true)]
        public string OsobaFizyczna4Skladowe => Helpers.JoinNonEmpty(Environment.NewLine, Entity?.OsobaFizyczna4?.Select(k => string.Format(StringTable.PersonDetailsFormat(), k?.TargetObject?.PierwszeImie, k?.TargetObject?.DrugieImie, k?.TargetObject?.PierwszyCzlonNazwiska, k?.TargetObject?.DrugiCzlonNazwiska, k?.TargetObject?.ImieOjca, k?.TargetObject?.ImieMatki, k?.TargetObject?.Pesel, k?.TargetObject?.Plec, k?.TargetObject?.Status, k?.TargetObject?.InformacjaOSmierci)));

        /// <summary>
        /// Małżeństwa wchodzące w skład podmiotu grupowego.
        /// </summary>
        [DisplayName("MAŁŻENSTWA")]
        [Description("Małżeństwa wchodzące w skład podmiotu grupowego")]
        [Category("Referencje")]
        [DisplayIndex(20)]
        [ColumnWidth(250)]
        [Browsable(true)]
        public string Malzenstwo3 => Helpers.JoinNonEmpty(StringTable.ListSeparator(), Entity?.Malzenstwo3?.Select(k => DescribeReference(k)));

        /// <summary>
        /// Identyfikatory IIP małżeństw wchodzących w skład podmiotu grupowego.
        /// </summary>
        [DisplayName("MAŁŻENSTWA (IIP)")]
        [Description("Identyfikatory IIP małżeństw wchodzących w skład podmiotu grupowego")]
        [Category("Referencje")]
        [DisplayIndex(21)]
        [ColumnWidth(450)]
        [Multiline(true)]
        [Visible(false)]
        [Browsable(true)]
        public string Malzenstwo3IIP => Helpers.JoinNonEmpty(StringTable.CachedString18(), Entity.Malzenstwo3?.Select(k => k?.TargetObject?.IdIIP?.ResolveLocalId(true)));

        /// <summary>
        /// Opis adresu siedziby.
        /// </summary>
        [DisplayName("ADRES")]
        [Description("Adres siedziby")]
        [Category("Referencje")]
        [DisplayIndex(22)]
        [ColumnWidth(200)]
        [Browsable(true)]
        public string AdresSiedziby => DescribeReference(Entity?.AdresSiedziby);

        /// <summary>
        /// Identyfikator IIP adresu siedziby.
        /// </summary>
        [DisplayName("ADRES (IIP)")]
        [Description("Identyfikator IIP adresu siedziby")]
        [Category("Referencje")]
        [DisplayIndex(23)]
        [ColumnWidth(450)]
        [Visible(false)]
        [Browsable(true)]
        public string AdresSiedzibyIIP => Entity?.AdresSiedziby?.TargetObject?.IdIIP?.ResolveLocalId(true);

        /// <summary>
        /// Adres siedziby (kraj).
        /// </summary>
        [DisplayName("ADRES (KRAJ)")]
        [Description("Adres siedziby (kraj)")]
        [Category("Referencje")]
        [DisplayIndex(24)]
        [ColumnWidth(150)]
        [Visible(false)]
        [Browsable(true)]
        public string AdresSiedzibyKraj => Entity?.AdresSiedziby?.TargetObject?.Kraj;

        /// <summary>
        /// Adres siedziby (miejscowość).
        /// </summary>
        [DisplayName("ADRES (MIEJSCOWOŚĆ)")]
        [Description("Adres siedziby (miejscowość)")]
        [Category("Referencje")]
        [DisplayIndex(25)]
        [ColumnWidth(200)]
        [Visible(false)]
        [Browsable(true)]
        public string AdresSiedzibyMiejscowosc => Entity?.AdresSiedziby?.TargetObject?.Miejscowosc;

        /// <summary>
        /// Adres siedziby (kod pocztowy).
        /// </summary>
        [DisplayName("ADRES (KOD POCZTOWY)")]
        [Description("Adres siedziby (kod pocztowy)")]
        [Category("Referencje")]
        [DisplayIndex(26)]
        [ColumnWidth(100)]
        [Visible(false)]
        [Browsable(true)]
        public string AdresSiedzibyKodPocztowy => Entity?.AdresSiedziby?.TargetObject?.KodPocztowy;

        /// <summary>
        /// Adres siedziby (ulica).
        /// </summary>
        [DisplayName("ADRES (ULICA)")]
        [Description("Adres siedziby (ulica)")]
        [Category("Referencje")]
        [DisplayIndex(27)]
        [ColumnWidth(250)]
        [Visible(false)]
        [Browsable(true)]
        public string AdresSiedzibyUlica => Entity?.AdresSiedziby?.TargetObject?.Ulica;

        /// <summary>
        /// Adres siedziby (nr porządkowy).
        /// </summary>
        [DisplayName("ADRES (NR PORZĄDKOWY)")]
        [Description("Adres siedziby (nr porządkowy)")]
        [Category("Referencje")]
        [DisplayIndex(28)]
        [ColumnWidth(100)]
        [Visible(false)]
        [Browsable(true)]
        public string AdresSiedzibyNumerPorzadkowy => Entity?.AdresSiedziby?.TargetObject?.NumerPorzadkowy;

        /// <summary>
        /// Adres siedziby (nr lokalu).
        /// </summary>
        [DisplayName("ADRES (NR LOKALU)")]
        [Description("Adres siedziby (nr lokalu)")]
        [Category("Referencje")]
        [DisplayIndex(29)]
        [ColumnWidth(100)]
        [Visible(false)]
        [Browsable(true)]
        public string AdresSiedzibyNumerLokalu => Entity?.AdresSiedziby?.TargetObject?.NumerLokalu;

        /// <summary>
        /// Tworzy obiekt podmiotu grupowego.
        /// </summary>
        /// <param name="k">Oryginalny member podmiotu grupowego.</param>
        /// <returns>Obiekt podmiotu grupowego.</returns>
        public static explicit operator GroupEntityRow(EGB_PodmiotGrupowy k) => k == null ? null : new GroupEntityRow(k);

        /// <summary>
        /// Tworzy obiekt podmiotu grupowego.
        /// </summary>
        /// <param name="k">Oryginalny member podmiotu grupowego.</param>
        public GroupEntityRow(EGB_PodmiotGrupowy k) => Entity = k;

        /// <summary>
        /// Zwraca nazwę pełną obiektu.
        /// </summary>
        /// <returns>Nazwa pełna podmiotu grupowego.</returns>
        public override string ToString() => AppSettings.Default.Raporty_PESELREGONwNazwiePodmiotu ? NazwaPelna + StringTable.IdentifierPrefix() + Regon + StringTable.StringAt1012() : NazwaPelna;
    }
}

using System;
using System.ComponentModel;
using System.Linq;
using App.DataBrowser;
using ExControls;
using GMLLib2.GESUT;

namespace Gesut
{
    #region Obiekty relacji

    //####################################################### OBIEKTY RELACJI #######################################################

    #region Top level base classes

    /// <summary>
    /// Abstrakcyjna klasa bazowa wszystkich obiektów GESUT.
    /// </summary>
    [DisplayName("Obiekt GESUT"), Category("Geodezyjna ewidencja sieci uzbrojenia terenu")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class GesutObject : Cadastre.GeneralGesutObject
    {
        /// <summary>
        /// The owner of the facility.
        /// </summary>
        [Browsable(true), DisplayIndex(212), Category("Atrybuty"), DisplayName("WŁADAJĄCY"), Description("Władający"), ColumnWidth(300)]
        public string WLADAJACY => (FeatureMember as GES_ObiektGESUT)?.Wladajacy;

        /// <summary>
        /// Branżowy ID.
        /// </summary>
        [Browsable(true), DisplayIndex(213), Category("Atrybuty"), DisplayName("ID BRANŻOWY"), Description("Identyfikator branżowy"), ColumnWidth(200)]
        public string IdBranzowy => (FeatureMember as GES_ObiektGESUT)?.IdBranzowy;

        /// <summary>
        /// Additional information.
        /// </summary>
        [Browsable(true), DisplayIndex(214), Category("Atrybuty"), DisplayName("INFORMACJA DODATKOWA"), Description("Informacja dodatkowa"), ColumnWidth(200)]
        public string InformacjaDodatkowa => (FeatureMember as GES_ObiektGESUT)?.InformacjaDodatkowa;

        /// <summary>
        /// Elevation of the facility.
        /// </summary>
        [Browsable(true), DisplayIndex(215), Category("Referencje"), DisplayName("RZĘDNA"), Description("Rzędna obiektu"), ColumnWidth(60), Multiline(true)]
        public string Rzedna => string.Join(@"; ", (FeatureMember as GES_ObiektGESUT)?.RzednaObiektu?.Select(r => r?.TargetObject?.Rzedna?.ToString()) ?? Enumerable.Empty<string>());

        /// <summary>
        /// Elevation (Up) of the facility.
        /// </summary>
        [Browsable(true), DisplayIndex(216), Category("Referencje"), DisplayName("RZĘDNA GÓRY"), Description("Rzędna góry"), ColumnWidth(60), Multiline(true)]
        public string RzednaGory => string.Join(@"; ", (FeatureMember as GES_ObiektGESUT)?.RzednaObiektu?.Select(r => r?.TargetObject?.RzednaGory?.ToString()) ?? Enumerable.Empty<string>());

        /// <summary>
        /// Elevation (Down) of the facility.
        /// </summary>
        [Browsable(true), DisplayIndex(217), Category("Referencje"), DisplayName("RZĘDNA DOŁU"), Description("Rzędna dołu"), ColumnWidth(60), Multiline(true)]
        public string RzednaDolu => string.Join(@"; ", (FeatureMember as GES_ObiektGESUT)?.RzednaObiektu?.Select(r => r?.TargetObject?.RzednaDolu?.ToString()) ?? Enumerable.Empty<string>());

        /// <summary>
        /// Elevation IIP.
        /// </summary>
        [Browsable(true), Visible(false), DisplayIndex(218), Category("Referencje"), DisplayName("RZĘDNA (IIP)"), Description("Identyfikator IIP rzędnej obiektu"), ColumnWidth(450), Multiline(true)]
        public string RzednaIIP => string.Join(@"; ", (FeatureMember as GES_ObiektGESUT)?.RzednaObiektu?.Select(r => r?.TargetObject?.IdIIP?.ResolveLocalId(true)) ?? Enumerable.Empty<string>());
    }

    #endregion
}

namespace Cadastre
{
    #region Abstract classes

    /// <summary>
    /// Podstawowy obiekt wspólny GESUT.
    /// </summary>
    [DisplayName("Obiekt ogólny GESUT"), Category("Geodezyjna ewidencja sieci uzbrojenia terenu")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class GeneralGesutObject : EgibReference.ReferenceObject
    {
        /// <summary>
        /// The date and time that the object was inserted into the database.
        /// </summary>
        [Browsable(true), Visible(false), DisplayIndex(200), Category("Atrybuty"), DisplayName("START OBIEKTU"), Description("Data i czas utworzenia obiektu w bazie danych"), ColumnWidth(120)]
        public string StartObiekt => (FeatureMember as GES_OgolnyObiekt)?.StartObiekt is DateTime start ? Helpers.ToAlternateDateString(start) : null;

        /// <summary>
        /// The date and time that the object version was inserted into the database.
        /// </summary>
        [Browsable(true), Visible(false), DisplayIndex(201), Category("Atrybuty"), DisplayName("START WERSJI OBIEKTU"), Description("Data i czas utworzenia wersji obiektu w bazie danych"), ColumnWidth(120)]
        public string StartWersjaObiekt => (FeatureMember as GES_OgolnyObiekt)?.StartWersjaObiekt is DateTime start ? Helpers.ToAlternateDateString(start) : null;

        /// <summary>
        /// The date and time that the object version was terminated.
        /// </summary>
        [Browsable(true), Visible(false), DisplayIndex(202), Category("Atrybuty"), DisplayName("KONIEC WERSJI OBIEKTU"), Description("Data i czas przeniesienia wersji obiektu do archiwum"), ColumnWidth(120)]
        public string KoniecWersjaObiekt => (FeatureMember as GES_OgolnyObiekt)?.KoniecWersjaObiekt is DateTime end ? Helpers.ToAlternateDateString(end) : null;

        /// <summary>
        /// The date and time that the object was terminated.
        /// </summary>
        [Browsable(true), Visible(false), DisplayIndex(203), Category("Atrybuty"), DisplayName("KONIEC OBIEKTU"), Description("Data i czas przeniesienia obiektu do archiwum"), ColumnWidth(120)]
        public string KoniecObiekt => (FeatureMember as GES_OgolnyObiekt)?.KoniecObiekt is DateTime end ? Helpers.ToAlternateDateString(end) : null;

        /// <summary>
        /// The date of facility collection.
        /// </summary>
        [Browsable(true), DisplayIndex(205), Category("Atrybuty"), DisplayName("DATA PRZYJĘCIA"), Description("Data przyjęcia do zasobu"), ColumnWidth(70)]
        public string DataPrzyjeciaDoZasobu => (FeatureMember as GES_OgolnyObiekt)?.DataPrzyjeciaDoZasobu is DateTime date ? Helpers.ToDateStringOrDefault(date) : null;

        /// <summary>
        /// The technical document number.
        /// </summary>
        [Browsable(true), DisplayIndex(206), Category("Atrybuty"), DisplayName("NR OPERATU"), Description("Numer operatu technicznego"), ColumnWidth(120)]
        public string NumerOperatu => (FeatureMember as GES_OgolnyObiekt)?.NumerOperatu;
    }

    #endregion
}

namespace EgibReference
{
    #region GESUT top level base classes

    /// <summary>
    /// Abstrakcyjna klasa bazowa wszystkich obiektów referencyjnych GESUT.
    /// </summary>
    [DisplayName("GES Obiekt referencyjny"), Category("Geodezyjna ewidencja sieci uzbrojenia terenu")]
    public abstract class ReferenceObject : Ownership.GmlGesutObject
    {
        /// <summary>
        /// The archiving state of the facility.
        /// </summary>
        [Browsable(true), DisplayIndex(255), Category("Stan"), DisplayName("STAN"), Description("Obiekt aktualny/archiwlany"), ColumnWidth(85)]
        public string Current
        {
            // Only an explicit false in Aktualny shows the row as archived. The null-conditional
            // makes the comparison lifted, so when FeatureMember is not an ITemporalObject (d is
            // null), or Aktualny itself carries no value, "null == false" evaluates to false and
            // the row shows the current state. Rows without archiving data therefore default to
            // current rather than archived. Writing "!d.Aktualny" or "d?.Aktualny != true" would
            // change that default, and the first would also throw on objects that are not
            // archivable. The logic is kept identical to the RCN variant below so that both
            // registers show the same STAN column for the same data.
            get { var d = FeatureMember as Temporal.ITemporalObject; return d?.Aktualny == false ? CRes.esStanArchiwlany : CRes.esStanAktualny; }
        }
    }

    /// <summary>
    /// Abstrakcyjna klasa bazowa wszystkich obiektów referencyjnych RCN.
    /// </summary>
    [DisplayName("RCN Obiekt referencyjny"), Category("Rejestr cen nieruchomości")]
    public abstract class RcnReferenceObject : Ownership.GmlRcnObject
    {
        /// <summary>
        /// The archiving state of the facility.
        /// </summary>
        [Browsable(true), DisplayIndex(255), Category("Stan"), DisplayName("STAN"), Description("Obiekt aktualny/archiwlany"), ColumnWidth(85)]
        public string Current
        {
            // This is the same rule as the GESUT reference object. Only Aktualny equal to false
            // yields the archived text. A missing ITemporalObject or a missing Aktualny value
            // falls through to the current text, because the lifted comparison with null is false.
            // The two getters have to change together, because both registers fill the STAN column
            // at display index 255 and should read the same for the same data.
            get { var d = FeatureMember as Temporal.ITemporalObject; return d?.Aktualny == false ? CRes.esStanArchiwlany : CRes.esStanAktualny; }
        }
    }

    #endregion
}

#region Abstract classes

namespace Ownership
{
    /// <summary>
    /// Podstawowy obiekt GML GESUT.
    /// </summary>
    [DisplayName("Obiekt GML GESUT"), Category("Geodezyjna ewidencja sieci uzbrojenia terenu")]
    public abstract class GmlGesutObject : App.DataBrowser.DeterminationBase
    {
    }
}

#endregion

#region RCN top level base classes

namespace Ownership
{
    /// <summary>
    /// Podstawowy obiekt GML RCN.
    /// </summary>
    [DisplayName("Obiekt GML RCN"), Category("Rejestr cen nieruchomości")]
    public abstract class GmlRcnObject : App.DataBrowser.DeterminationBase
    {
    }
}

#endregion

#endregion

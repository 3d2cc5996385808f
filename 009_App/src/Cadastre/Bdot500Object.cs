using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using ExControls;

namespace Cadastre {
  using App.DataBrowser;
  using EgibReference;
  using GMLLib2.BDOT500;

  /// <summary>
  /// Bazowa klasa obiektów BDOT500
  /// </summary>
  [DisplayName("Obiekt BDOT500"),
   Category("Baza danych obiektów topograficznych"),
   TypeConverter(typeof(ExpandableObjectConverter))]
  public abstract class Bdot500Object: ReferenceObject {

    #region Atrybuty

    /// <summary>
    /// Start obiektu
    /// </summary>
    [Browsable(true), Visible(false), DisplayIndex(200),
     Category("Atrybuty"), DisplayName("START OBIEKTU"),
     Description("Data i czas utworzenia obiektu w bazie danych"),
     ColumnWidth(120)]
    public string StartObiekt
      => (FeatureMember as OT_ObiektBDOT500)?.
          StartObiekt?.ToAlternateDateString();

    /// <summary>
    /// Start wersji obiektu
    /// </summary>
    [Browsable(true), Visible(false), DisplayIndex(201),
     Category("Atrybuty"), DisplayName("START WERSJI OBIEKTU"),
     Description("Data i czas utworzenia wersji obiektu w bazie danych"),
     ColumnWidth(120)]
    public string StartWersjaObiekt
      => (FeatureMember as OT_ObiektBDOT500)?.
          StartWersjaObiekt?.ToAlternateDateString();

    /// <summary>
    /// Koniec wersji obiektu
    /// </summary>
    [Browsable(true), Visible(false), DisplayIndex(202),
     Category("Atrybuty"), DisplayName("KONIEC WERSJI OBIEKTU"),
     Description("Data i czas przeniesienia wersji obiektu do archiwum"),
     ColumnWidth(120)]
    public string KoniecWersjaObiekt
      => (FeatureMember as OT_ObiektBDOT500)?.
          KoniecWersjaObiekt?.ToAlternateDateString();

    /// <summary>
    /// Koniec obiektu
    /// </summary>
    [Browsable(true), Visible(false), DisplayIndex(203),
     Category("Atrybuty"), DisplayName("KONIEC OBIEKTU"),
     Description("Data i czas przeniesienia obiektu do archiwum"),
     ColumnWidth(120)]
    public string KoniecObiekt
      => (FeatureMember as OT_ObiektBDOT500)?.
          KoniecObiekt?.ToAlternateDateString();

    /// <summary>
    /// Data przyjęcia do zasobu
    /// </summary>
    [Browsable(true), DisplayIndex(205),
     Category("Atrybuty"), DisplayName("DATA PRZYJĘCIA"),
     Description("Data przyjęcia do zasobu"),
     ColumnWidth(70)]
    public string DataPrzyjeciaDoZasobu
      => (FeatureMember as OT_ObiektBDOT500)?.
          DataPrzyjeciaDoZasobu?.ToDateStringOrDefault();

    /// <summary>
    /// Informacja dodatkowa
    /// </summary>
    [Browsable(true), DisplayIndex(206),
     Category("Atrybuty"), DisplayName("INFORMACJA"),
     Description("Informacja dodatkowa"),
     ColumnWidth(200)]
    public string InformacjaDodatkowa
      => (FeatureMember as OT_ObiektBDOT500)?.
          InformacjaDodatkowa;

    /// <summary>
    /// Numer operatu
    /// </summary>
    [Browsable(true), DisplayIndex(207),
     Category("Atrybuty"), DisplayName("NR OPERATU"),
     Description("Numer operatu technicznego"),
     ColumnWidth(120)]
    public string NumerOperatu
      => (FeatureMember as OT_ObiektBDOT500)?.
          NumerOperatu;

    #endregion

  }
}

using GMLLib2.EGiB;
using System.ComponentModel;
using System.Windows.Forms;
using ExControls;

namespace EgibReference {
  using App.DataBrowser;
  using Ownership;
  using GMLLib2.EGiB;

  /// <summary>
  /// Obiekt referencyjny EGiB
  /// </summary>
  [DisplayName("Obiekt referencyjny EGiB"),
   Category("Ewidencja gruntów i budynków")]
  public abstract class EgibReferenceObject: EgibGmlObject {

    #region Atrybuty

    /// <summary>
    /// Stan obiektu
    /// </summary>
    [Browsable(true), DisplayIndex(255)]
    [Category("Stan")]
    [DisplayName("STAN")]
    [Description("Obiekt aktualny/archiwlany")]
    [ColumnWidth(85)]
    public string Aktualny
      => (FeatureMember is Temporal.ITemporalObject
                             archivable
                       && !archivable.Aktualny)
         ? "ARCHIWALNY".t()
         : "AKTUALNY".t();

    #endregion

  }

}

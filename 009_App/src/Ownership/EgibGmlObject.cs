using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using ExControls;
using DocumentFormat.OpenXml.Office.CustomUI;
using System.Dynamic;

namespace Ownership {
  using App.DataBrowser;
  using EgibReference;
  using GMLLib2.EGiB;

  /// <summary>
  /// Obiekt GML EGiB
  /// </summary>
  [DisplayName("Obiekt GML EGiB"),
   Category("Ewidencja gruntów i budynków")]
  public abstract class EgibGmlObject: DeterminationBase {

  }
}

/*
 * A BDOT500 object type written as bdz:BDZ_TerenUprawTrwalychITrawnik, holding a surface geometry
 * and a required rodzajUpraw value. The XML constructor relies on the base constructor for shared
 * properties, then reads geometria and rodzajUpraw and logs any other child element as an error.
 * CheckConstraints returns a new list with the base results, the geometry's checks and presence
 * checks for both own fields. ToXml turns the base's generic object element into this type and
 * appends geometry and rodzajUpraw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using GMLLib.BDOT500.RzezbaTerenu;

namespace GMLLib.BDOT500.PokrycieTerenu {
  public class BDZ_TerenUprawTrwalychITrawnik:BDZ_ObiektBDOT500, IGeom {
    private GM_Surface geometria;
    private BDZ_RodzajUpraw? rodzajUpraw;

    /// <summary>
    /// Returns a newly built collection each time: the surface alone, or nothing when geometry is
    /// null.
    /// </summary>
    public GeometryCollection Geom {
      get {
        if (geometria != null) return new GeometryCollection() { geometria};
        return new GeometryCollection();
      }
    }

    /// <summary>
    /// The label is always an empty string.
    /// </summary>
    public string Label {
      get {
        string o = "";
        return o;
      }
    }

    public GM_Surface Geometria { get => geometria; set => geometria = value; }
    public BDZ_RodzajUpraw? RodzajUpraw { get => rodzajUpraw; set => rodzajUpraw = value; }

    public BDZ_TerenUprawTrwalychITrawnik( // Obiekt
      string gmlId,
      Identifier identifier,
      BT_Identyfikator idIIP, // Identyfikator IIP
      DateTime? startObiekt, // Pocz¹tek wersji obiektu
      BT_CyklZyciaInfo cyklZyciaObiektu, // Cykl ¿ycia
      BDZ_Zrodlo? zrodlo,
      GM_Surface geometria,
      BDZ_RodzajUpraw? rodzajUpraw,

      DateTime? dataPomiaru = null,
      NilReason? dataPomiaru_nilReason = null,

      DateTime? koniecObiekt = null, // Koniec wersji obiektu
      List<string> dokument = null, // Dokument
      List<BT_IdMaterialu> idMaterialu = null, // Identyfikatory materia³ów Ÿród³owych
      List<string> informacja = null, // Informacja dodatkowa
      List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null // Punkty wysokoœciowe
    ) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt) {
      this.geometria = geometria;
      this.rodzajUpraw = rodzajUpraw;
    }

    public BDZ_TerenUprawTrwalychITrawnik(XmlElement xmlElement) : base(xmlElement) {
      // Receives nil reasons from geometry and rodzajUpraw parsing; the value is dropped once the
      // constructor ends.
      NilReason? nilReasonF = null;

      foreach (XmlElement anyElement in xmlElement.ChildNodes.OfType<XmlElement>()) {
        switch (anyElement.LocalName) {
          // These inherited names are ignored by this loop, which keeps them out of the default
          // error branch.
          case "identifier":
          case "idIIP":
          case "startObiekt":
          case "startWersjaObiekt":
          case "koniecObiekt":
          case "koniecWersjaObiekt":
          case "dokument":
          case "idMaterialu":
          case "informacja":
          case "dataPomiaru":
          case "zrodlo":
          case "cyklZyciaObiektu":
          case "rodzajPunkt":
            break;
          case "geometria":
          // Parses each child as a surface; with more than one child, earlier results are
          // overwritten and the last remains.
          foreach (XmlElement parametr in anyElement.ChildNodes.OfType<XmlElement>()) {
            geometria = GM_Surface.Create(parametr, ref nilReasonF, ref bledy);
          }
          break;
          case "rodzajUpraw":
            rodzajUpraw = anyElement.GetEnumByNameFromXml<BDZ_RodzajUpraw>(ref nilReasonF, ref bledy, 425001, this, "rodzajUpraw");
            break;
          default:
            // ni ma takiego
            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(425000), this, "BDZ_TerenUprawTrwalychITrawnik", anyElement.Name));
            break;
        }
      }
    }

    public override List<Blad> CheckConstraints(bool xml = false) {
      List<Blad> bledy = new List<Blad>();
      bledy.AddRange(base.CheckConstraints(xml));
      // Skipped when geometry is null, so its checks run only on an existing surface; the missing
      // case is reported below.
      if(geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
      CheckErrorPustaGeometria(bledy);
      CheckErrorPustyRodzajUpraw(bledy);


      return bledy;
    }

    /// <summary>
    /// Returns the error it added, or null when rodzajUpraw is present. The list parameter is
    /// optional and typed as IList for use by derived types.
    /// </summary>
    protected Blad CheckErrorPustyRodzajUpraw(IList<Blad> bledy = null) {
      Blad wyjatek = null;
      if (rodzajUpraw == null) {
        wyjatek = new Blad(KatalogBledow.BladKatalogowy(425003), this, "rodzajUpraw", "");
        bledy?.Add(wyjatek);
      }
      return wyjatek;
    }

    /// <summary>
    /// Adds one error when geometry is null and returns it; otherwise returns null and leaves the
    /// list unchanged.
    /// </summary>
    protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null) {
      Blad wyjatek = null;
      if (geometria == null) {
        wyjatek = new Blad(KatalogBledow.BladKatalogowy(425002), this, "geometria", "");
        bledy?.Add(wyjatek);
      }
      return wyjatek;
    }

    public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false) {
      XmlElement element = base.ToXml(xmlDocument, migrateMode);

      // Locates the first generic object element produced by the base and renames it to this type;
      // the outer element still holds it and is returned.
      XmlElement x = (XmlElement)element.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
      x = (XmlElement)x.RenameNode("bdz:BDZ_TerenUprawTrwalychITrawnik", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

      // Appends geometry, then rodzajUpraw, after everything the base wrote.
      x.AppendXmlElement("bdz:geometria", geometria);
      x.AppendXmlElement("bdz:rodzajUpraw", rodzajUpraw.GetName());


      return element;
    }
  }
}

/*
 * Models a GNSS vector record. It holds start and end text values, a geodetic system, three
 * coordinate differences deltaX/Y/Z each paired with an mDelta value, and references to height and
 * horizontal control points. It can be built directly from values, which stores the references as
 * object lists, or parsed from XML, which stores them as Relation lists. CheckConstraints collects
 * the base errors, then one missing-value error for each of the nine scalar fields, then one unit
 * error for each present distance not in metres, then the relation errors. ToXml renames the base
 * gml:Obiekt node and writes every scalar whether or not it is set. It then writes the references
 * from the object lists, or from the Relation lists in migrate mode.
 */
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using GMLLib.GML;
using GMLLib.ModelPodstawowy;

namespace GMLLib.OS.Osnowy
{
  public sealed class OS_WektorGNSS : FeatureMember, IOsnowy
  {
    private string tmpPocz;
    public string TmpPocz
    {
      get => tmpPocz;
      set => tmpPocz = value;
    }
    private string tmpKoniec;
    public string TmpKoniec
    {
      get => tmpKoniec;
      set => tmpKoniec = value;
    }
    private BT_UkladGeod? ukladGeod; // BT_UkladGeod
    public BT_UkladGeod? UkladGeod
    {
      get => ukladGeod;
      set => ukladGeod = value;
    }
    private Distance deltaX;
    public Distance DeltaX
    {
      get => deltaX;
      set => deltaX = value;
    }
    private Distance mDeltaX;
    public Distance MDeltaX
    {
      get => mDeltaX;
      set => mDeltaX = value;
    }
    private Distance deltaY;
    public Distance DeltaY
    {
      get => deltaY;
      set => deltaY = value;
    }
    private Distance mDeltaY;
    public Distance MDeltaY
    {
      get => mDeltaY;
      set => mDeltaY = value;
    }
    private Distance deltaZ;
    public Distance DeltaZ
    {
      get => deltaZ;
      set => deltaZ = value;
    }
    private Distance mDeltaZ;
    public Distance MDeltaZ
    {
      get => mDeltaZ;
      set => mDeltaZ = value;
    }

    /// <summary>
    /// Prefixes gmlId with "urn:pzgik:id:", so a gmlId of "W1" gives "urn:pzgik:id:W1".
    /// OS_PunktOsnowyWysokosciowej.ToXml writes this value as the xlink:href of its wektorGNSS1
    /// references.
    /// </summary>
    public override string Href
    {
      get => "urn:pzgik:id:" + gmlId;
    }

    /// <summary>
    /// Unlike Href, this returns the bare gmlId with no prefix.
    /// </summary>
    public override string Id
    {
      get => gmlId;
    }

    /// <summary>
    /// Filled only by the value constructor or by callers. Non-migrate ToXml reads it, while the
    /// XML constructor leaves it empty.
    /// </summary>
    private List<OS_PunktOsnowyWysokosciowej> pktOsnWys2 =
      new List<OS_PunktOsnowyWysokosciowej>();
    public List<OS_PunktOsnowyWysokosciowej> PktOsnWys2
    {
      get => pktOsnWys2;
      set => pktOsnWys2 = value;
    }

    /// <summary>
    /// Filled by the XML constructor with one Relation per pktOsnWys2 child. It is used by
    /// CheckErrorRelations and by migrate-mode ToXml.
    /// </summary>
    private List<Relation> pktOsnWys2_relation =
      new List<Relation>();
    public List<Relation> PktOsnWys2_relation
    {
      get => pktOsnWys2_relation;
      set => pktOsnWys2_relation = value;
    }

    private List<Relation> pktOsnPoz1_relation =
      new List<Relation>();
    public List<Relation> PktOsnPoz1_relation
    {
      get => pktOsnPoz1_relation;
      set => pktOsnPoz1_relation = value;
    }

    private List<OS_PunktOsnowyPoziomej> pktOsnPoz1 =
      new List<OS_PunktOsnowyPoziomej>();
    public List<OS_PunktOsnowyPoziomej> PktOsnPoz1
    {
      get => pktOsnPoz1;
      set => pktOsnPoz1 = value;
    }

    /// <summary>
    /// Null point lists are replaced by empty ones. The Relation lists stay empty, so ToXml in
    /// migrate mode writes only empty reference elements for an object built here. The non-nullable
    /// ukladGeod parameter means CheckErrorUkladGeod cannot fire for such an object unless the
    /// property is cleared later.
    /// </summary>
    public OS_WektorGNSS(
      string gmlId, string tmpPocz, string tmpKoniec, BT_UkladGeod ukladGeod, Distance deltaX, Distance mDeltaX, Distance deltaY,
      Distance mDeltaY, Distance deltaZ, Distance mDeltaZ, List<OS_PunktOsnowyWysokosciowej> pktOsnWys2, List<OS_PunktOsnowyPoziomej> pktOsnPoz1) :
      base(gmlId)
    {
			this.tmpPocz = tmpPocz;
			this.tmpKoniec = tmpKoniec;
			this.ukladGeod = ukladGeod;
      this.deltaX = deltaX;
      this.mDeltaX = mDeltaX;
      this.deltaY = deltaY;
      this.mDeltaY = mDeltaY;
      this.deltaZ = deltaZ;
      this.mDeltaZ = mDeltaZ;
			this.pktOsnWys2 = pktOsnWys2 ?? new List<OS_PunktOsnowyWysokosciowej>();
			this.pktOsnPoz1 = pktOsnPoz1 ?? new List<OS_PunktOsnowyPoziomej>();

		}
    
    /// <summary>
    /// Children are matched by local name, and names with no case are passed over without recording
    /// an error. Any field whose element is absent stays null, which the presence checks then
    /// report.
    /// </summary>
    public OS_WektorGNSS(XmlElement xmlElement) : base(xmlElement)
    {
      NilReason? nilReason;
      nilReason = default(NilReason?);

      foreach (XmlElement child in xmlElement.ChildNodes.OfType<XmlElement>())
      {
        switch (child.LocalName)
        {
          case "gmlId": break;
          // The text is stored as read. Only a null value, not an empty string, counts as missing
          // in CheckErrorTmpPocz.
          case "tmpPocz": tmpPocz = child.GetStringFromXml(ref nilReason, ref bledy);
            break;
          case "tmpKoniec": tmpKoniec = child.GetStringFromXml(ref nilReason, ref bledy);
            break;
          case "ukladGeod":
            ukladGeod = child.GetEnumByNameFromXml<BT_UkladGeod>(ref nilReason, ref bledy, 509001, this, "ukladGeod");
            break;
          case "deltaX": deltaX = new Distance(child, ref nilReason, ref bledy);
            break;
          case "mDeltaX": mDeltaX = new Distance(child, ref nilReason, ref bledy);
            break;
          case "deltaY": deltaY = new Distance(child, ref nilReason, ref bledy);
            break;
          case "mDeltaY": mDeltaY = new Distance(child, ref nilReason, ref bledy);
            break;
          case "deltaZ": deltaZ = new Distance(child, ref nilReason, ref bledy);
            break;
          case "mDeltaZ": mDeltaZ = new Distance(child, ref nilReason, ref bledy);
            break;
          // Each reference child becomes one Relation. The referenced point objects are not looked
          // up here.
          case "pktOsnWys2":
            pktOsnWys2_relation.Add(new Relation(child, ref bledy));
            break;
          case "pktOsnPoz1":
            pktOsnPoz1_relation.Add(new Relation(child, ref bledy));
            break;

        }
      }
    }


    /// <summary>
    /// The base constraints are collected, followed by the presence, unit and relation checks.
    /// </summary>
    public override System.Collections.Generic.List<Blad> CheckConstraints(bool xml = false)
    {
      // Each missing component yields only its presence error, because the unit checks skip null
      // values. For example, an absent deltaX gives 509005 alone, while deltaX in a non-metre unit
      // gives 509011 alone.
      System.Collections.Generic.List<Blad> retList = new System.Collections.Generic.List<Blad>();
      retList.AddRange(base.CheckConstraints(xml));
      CheckErrorTmpPocz(retList);
      CheckErrortTmpKoniec(retList);
      CheckErrorUkladGeod(retList);
      CheckErrorDeltaX(retList);
      CheckErrorMDeltaX(retList);
      CheckErrorDeltaY(retList);
      CheckErrorMDeltaY(retList);
      CheckErrorDeltaZ(retList);
      CheckErrorMDeltaZ(retList);
      CheckErrorUomDeltaX(retList);
      CheckErrorUomMDeltaX(retList);
      CheckErrorUomdeltaY(retList);
      CheckErrorUomMDeltaY(retList);
      CheckErrorUomDeltaZ(retList);
      CheckErrorUomMDeltaZ(retList);
      CheckErrorRelations(retList, xml);

      return retList;
    }

    /// <summary>
    /// Returns just the errors of the two Relation lists and also appends them to bledy when bledy
    /// is not null. Empty lists contribute nothing.
    /// </summary>
    private System.Collections.Generic.List<Blad> CheckErrorRelations(
      System.Collections.Generic.List<Blad> bledy = null, bool xml = false)
    {
      System.Collections.Generic.List<Blad> retList = new System.Collections.Generic.List<Blad>();
      if (pktOsnWys2_relation != null && pktOsnWys2_relation.Count() != 0)
      {
        foreach(Relation p in  pktOsnWys2_relation)
        {
          retList.AddRange(p.CheckConstraints(xml));
        }
      }

      if (pktOsnPoz1_relation != null && pktOsnPoz1_relation.Count() != 0)
      {
        foreach (Relation p in pktOsnPoz1_relation)
        {
          retList.AddRange(p.CheckConstraints(xml));
        }
      }
      bledy?.AddRange(retList);
      return retList;
    }

    /// <summary>
    /// Each presence check follows the same pattern. It returns the Blad it created, or null when
    /// the field is set, and adds that Blad to bledy only when bledy is not null.
    /// </summary>
    private Blad CheckErrorTmpPocz(List<Blad> bledy)
    {
      Blad blad = null;
      if (tmpPocz is null)
      {
        blad = new Blad(KatalogBledow.BladKatalogowy(509002), this, "tmpPocz");
        bledy?.Add(blad);
      }

      return blad;
    }

    private Blad CheckErrortTmpKoniec(List<Blad> bledy)
    {
      Blad blad = null;
      if (tmpKoniec is null)
      {
        blad = new Blad(KatalogBledow.BladKatalogowy(509003), this, "tmpKoniec");
        bledy?.Add(blad);
      }

      return blad;
    }

    /// <summary>
    /// ukladGeod is nullable, so an absent ukladGeod element leaves it null and triggers 509004.
    /// </summary>
    private Blad CheckErrorUkladGeod(List<Blad> bledy)
    {
      Blad blad = null;
      if (ukladGeod is null)
      {
        blad = new Blad(KatalogBledow.BladKatalogowy(509004), this, "ukladGeod");
        bledy?.Add(blad);
      }

      return blad;
    }

    private Blad CheckErrorDeltaX(List<Blad> bledy)
    {
      Blad blad = null;
      if (deltaX is null)
      {
        blad = new Blad(KatalogBledow.BladKatalogowy(509005), this, "deltaX");
        bledy?.Add(blad);
      }

      return blad;
    }

    private Blad CheckErrorMDeltaX(List<Blad> bledy)
    {
      Blad blad = null;
      if (mDeltaX is null)
      {
        blad = new Blad(KatalogBledow.BladKatalogowy(509006), this, "mDeltaX");
        bledy?.Add(blad);
      }

      return blad;
    }

    private Blad CheckErrorDeltaY(List<Blad> bledy)
    {
      Blad blad = null;
      if (deltaY is null)
      {
        blad = new Blad(KatalogBledow.BladKatalogowy(509007), this, "deltaY");
        bledy?.Add(blad);
      }

      return blad;
    }

    private Blad CheckErrorMDeltaY(List<Blad> bledy)
    {
      Blad blad = null;
      if (mDeltaY is null)
      {
        blad = new Blad(KatalogBledow.BladKatalogowy(509008), this, "mDeltaY");
        bledy?.Add(blad);
      }

      return blad;
    }

    private Blad CheckErrorDeltaZ(List<Blad> bledy)
    {
      Blad blad = null;
      if (deltaZ is null)
      {
        blad = new Blad(KatalogBledow.BladKatalogowy(509009), this, "deltaZ");
        bledy?.Add(blad);
      }

      return blad;
    }

    private Blad CheckErrorMDeltaZ(List<Blad> bledy)
    {
      Blad blad = null;
      if (mDeltaZ is null)
      {
        blad = new Blad(KatalogBledow.BladKatalogowy(509010), this, "mDeltaZ");
        bledy?.Add(blad);
      }

      return blad;
    }

    /// <summary>
    /// Each unit check fires only for a present value whose Uom differs from UOM.m. Together the
    /// six unit checks use catalogue codes 509011 to 509016.
    /// </summary>
    private Blad CheckErrorUomDeltaX(List<Blad> bledy)
    {
      Blad blad = null;
      if (!(deltaX is null) && deltaX.Uom != UOM.m)
      {
        blad = new Blad(KatalogBledow.BladKatalogowy(509011), this, "deltaX");
        bledy?.Add(blad);
      }

      return blad;
    }
    
    private Blad CheckErrorUomMDeltaX(List<Blad> bledy)
    {
      Blad blad = null;
      if (!(mDeltaX is null) && mDeltaX.Uom != UOM.m)
      {
        blad = new Blad(KatalogBledow.BladKatalogowy(509012), this, "mDeltaX");
        bledy?.Add(blad);
      }

      return blad;
    }
    private Blad CheckErrorUomdeltaY(List<Blad> bledy)
    {
      Blad blad = null;
      if (!(deltaY is null) && deltaY.Uom != UOM.m)
      {
        blad = new Blad(KatalogBledow.BladKatalogowy(509013), this, "deltaY");
        bledy?.Add(blad);
      }

      return blad;
    }
    private Blad CheckErrorUomMDeltaY(List<Blad> bledy)
    {
      Blad blad = null;
      if (!(mDeltaY is null) && mDeltaY.Uom != UOM.m)
      {
        blad = new Blad(KatalogBledow.BladKatalogowy(509014), this, "mDeltaY");
        bledy?.Add(blad);
      }

      return blad;
    }
    private Blad CheckErrorUomDeltaZ(List<Blad> bledy)
    {
      Blad blad = null;
      if (!(deltaZ is null) && deltaZ.Uom != UOM.m)
      {
        blad = new Blad(KatalogBledow.BladKatalogowy(509015), this, "deltaZ");
        bledy?.Add(blad);
      }

      return blad;
    }
    private Blad CheckErrorUomMDeltaZ(List<Blad> bledy)
    {
      Blad blad = null;
      if (!(MDeltaZ is null) && MDeltaZ.Uom != UOM.m)
      {
        blad = new Blad(KatalogBledow.BladKatalogowy(509016), this, "MDeltaZ");
        bledy?.Add(blad);
      }

      return blad;
    }
    /// <summary>
    /// Serializuje obiekt do postaci XmlElement.
    /// </summary>
    /// <param name="xmlDocument">Dokument zawierający drzewo xml.</param>
    /// <returns> Zserializowany węzeł xml z typem <c>XmlElement</c></returns>
    public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
    {
      XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
      // Only the first gml:Obiekt element under the base output is used. All the elements below
      // are appended to it after the rename.
      XmlElement parentObject = (XmlElement) xmlElement.GetElementsByTagName("gml:Obiekt")[0];
      parentObject = (XmlElement) parentObject.RenameNode("os:OS_WektorGNSS", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");

      // tmpPocz, tmpKoniec and ukladGeod are written even when null. Missing values are reported
      // by CheckConstraints, not blocked at this point.
      parentObject.AppendXmlElement("os:tmpPocz", tmpPocz);
      parentObject.AppendXmlElement("os:tmpKoniec", tmpKoniec);
      parentObject.AppendXmlElement("os:ukladGeod", Dictionaries.GetName(ukladGeod));
      // When deltaX is null, uom is a null UOM?, and its ToString gives an empty string, so the
      // uom attribute value is empty rather than an exception being thrown.
      UOM? uom = deltaX?.Uom;
      parentObject.AppendXmlElement("os:deltaX", deltaX, "uom", uom.ToString());
      uom = mDeltaX?.Uom;
      parentObject.AppendXmlElement("os:mDeltaX", mDeltaX, "uom", uom.ToString());
      uom = deltaY?.Uom;
      parentObject.AppendXmlElement("os:deltaY", deltaY, "uom", uom.ToString());
      uom = mDeltaY?.Uom;
      parentObject.AppendXmlElement("os:mDeltaY", mDeltaY, "uom", uom.ToString());
      uom = deltaZ?.Uom;
      parentObject.AppendXmlElement("os:deltaZ", deltaZ, "uom", uom.ToString());
      // Unlike the other components, a present mDeltaZ writes itself through its own ToXml and
      // receives migrateMode.
      if (mDeltaZ is null)
        parentObject.AppendXmlElement("os:mDeltaZ");
      else
        mDeltaZ.ToXml(parentObject, "os:mDeltaZ", migrateMode);


      // Outside migrate mode, each linked point object contributes one element whose xlink:href is
      // its Href.
      if (!migrateMode)
      {
        if (pktOsnWys2 != null && pktOsnWys2.Count > 0)
        {
          foreach (OS_PunktOsnowyWysokosciowej posVal in pktOsnWys2)
          {
            parentObject.AppendXmlElement("os:pktOsnWys2", null, "xlink:href", posVal.Href);
          }
        }
        else
        {
          parentObject.AppendXmlElement("os:pktOsnWys2");
          parentObject.AppendXmlElement("os:pktOsnWys2");
        }

        if (pktOsnPoz1 != null && pktOsnPoz1.Count > 0)
        {
          foreach (OS_PunktOsnowyPoziomej posrVal in pktOsnPoz1)
          {
            parentObject.AppendXmlElement("os:pktOsnPoz1", null, "xlink:href", posrVal.Href);
          }
        }
        else
        {
          parentObject.AppendXmlElement("os:pktOsnPoz1");
          parentObject.AppendXmlElement("os:pktOsnPoz1");
        }

      }
      else
      {
        // Migrate mode copies the hrefs parsed from the input, so an object read from XML keeps
        // its references without resolving them to objects.
        if (pktOsnWys2_relation != null && pktOsnWys2_relation.Count > 0)
        {
          foreach (Relation posVal in pktOsnWys2_relation)
          {
            parentObject.AppendXmlElement("os:pktOsnWys2", null, "xlink:href", posVal.Href);
          }
        }
        else
        {
          parentObject.AppendXmlElement("os:pktOsnWys2");
          parentObject.AppendXmlElement("os:pktOsnWys2");
        }

        if (pktOsnPoz1_relation != null && pktOsnPoz1_relation.Count > 0)
        {
          foreach (Relation posrVal in pktOsnPoz1_relation)
          {
            parentObject.AppendXmlElement("os:pktOsnPoz1", null, "xlink:href", posrVal.Href);
          }
        }
        else
        {
          parentObject.AppendXmlElement("os:pktOsnPoz1");
          parentObject.AppendXmlElement("os:pktOsnPoz1");
        }

      }

      return xmlElement;
    }
  }
}

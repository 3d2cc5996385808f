/*
 * EGB_Malzenstwo extends EGB_Podmiot with two references to EGB_OsobaFizyczna objects and a status
 * value. It can be built from arguments or read from the child elements of an XmlElement.
 * GetEntries adds one check of its own: the status, taken as an integer, must be 34 or 35.
 * ToXmlElement renames the inner element produced by the base class, then appends both references
 * and the status. A reference that is unset is still written, using a default XLink.
 */
using App.Geometry;
using App.Localization;
using GMLLib2.EGiB;
using GMLLib2.GML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

#nullable enable

namespace GMLLib2.EGiB;

public class EGB_Malzenstwo : EGB_Podmiot, IEntrySource
{
    #region Fields
    private Reference<EGB_Malzenstwo, EGB_OsobaFizyczna>? osobaFizyczna2;
    private Reference<EGB_Malzenstwo, EGB_OsobaFizyczna>? osobaFizyczna3;
    private EGB_StatusPodmiotuEwid? status;
    #endregion

    #region Properties
    public override string NazwaKlasy => StringTable.GetCachedText429();
    public Reference<EGB_Malzenstwo, EGB_OsobaFizyczna>? OsobaFizyczna2
    {
        get => osobaFizyczna2;
        set
        {
            // Detach() is called on the reference being replaced before the new one is stored; the
            // constructor skips this step.
            osobaFizyczna2?.Detach();
            osobaFizyczna2 = value;
        }
    }
    public Reference<EGB_Malzenstwo, EGB_OsobaFizyczna>? OsobaFizyczna3
    {
        get => osobaFizyczna3;
        set
        {
            osobaFizyczna3?.Detach();
            osobaFizyczna3 = value;
        }
    }
    public EGB_StatusPodmiotuEwid? Status
    {
        get => status;
        set => status = value;
    }
    #endregion

    #region Constructors
    public EGB_Malzenstwo(EGB_IdentyfikatorIIP idIIP,
        DateTime? dataAktualizacji,
        DateTime? dataWprowadzenia,
        Reference<EGB_Malzenstwo, EGB_OsobaFizyczna>? osobaFizyczna2,
        Reference<EGB_Malzenstwo, EGB_OsobaFizyczna>? osobaFizyczna3,
        EGB_StatusPodmiotuEwid? status,
        DateTime? poczatekWersjiObiektu = null,
        DateTime? koniecWersjiObiektu = null,
        ReferenceList<EGB_OgolnyObiekt, EGB_Dokument>? dokumenty = null,
        ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny>? operaty = null,
        Reference<EGB_OgolnyObiekt, EGB_Zmiana>? zmianaWTraktacieStart = null,
        Reference<EGB_OgolnyObiekt, EGB_Zmiana>? zmianaWTraktacieKoniec = null) :
        base(idIIP, dataAktualizacji, dataWprowadzenia, poczatekWersjiObiektu, koniecWersjiObiektu,
            dokumenty, operaty, zmianaWTraktacieStart, zmianaWTraktacieKoniec)
    {
        this.osobaFizyczna2 = osobaFizyczna2;
        this.osobaFizyczna3 = osobaFizyczna3;
        this.status = status;
    }

    public EGB_Malzenstwo(XmlElement element)
        : base(element)
    {
        if (element is not null)
        {
            foreach (XmlElement node in element.ChildNodes.OfType<XmlElement>())
            {
                // Children are matched on LocalName. A repeated child overwrites the earlier
                // value, and unknown names are skipped.
                switch (node.LocalName)
                {
                    case var s when s == StringTable.Lp():
                        this.osobaFizyczna2 = new(node);
                        break;
                    case var s when s == StringTable.LQ():
                        this.osobaFizyczna3 = new(node);
                        break;
                    case var s when s == StringTable.CachedText856():
                        this.status = GmlXmlExtensions.ParseEnumValue<EGB_StatusPodmiotuEwid>(node);
                        break;
                    default:
                        break;
                }
            }
        }
    }
    #endregion

    #region Methods  
    /// <summary>
    /// The base entries are re-tagged with this object as their source and yielded first. After
    /// them comes at most one entry, for the status.
    /// </summary>
    public override IEnumerable<ValidationError> GetEntries()
    {
        foreach (var item in base.GetEntries())
        {
            yield return item.WithSource(this);
        }
        // A null status becomes 0, and 0 fails the check below. So an unset status yields an entry
        // with code 110 carrying the text "0". Any other value is converted to its integer form
        // and reported in the same way.
        var int32Status = Convert.ToInt32(this.status ?? 0);
        if (int32Status != 34 && int32Status != 35)
        {
            yield return new(110, this, StringTable.CachedText856(), int32Status.ToString());
        }
    }

    public override XmlElement? ToXmlElement(XmlDocument doc)
    {
        var node = (XmlElement)base.ToXmlElement(doc);
        // The inner element is found by the tag StringTable.CachedText895(), which differs from
        // the tag used by EGB_LokalSamodzielny. The base result must contain at least one such
        // element.
        var objMemberElement = (XmlElement)node.GetElementsByTagName(StringTable.CachedText895())[0];
        var objElement = (XmlElement)GmlXmlExtensions.RenameElement(objMemberElement, StringTable.Lq(), StringTable.GetCachedText029());
        // An unset reference is still written, as a Reference over a new XLink from
        // StringTable.GetCachedText000(), so both elements appear in every output.
        if (this.osobaFizyczna2 is not null)
            GmlXmlExtensions.AppendReference(objElement, StringTable.LR(), this.osobaFizyczna2);
        else
            GmlXmlExtensions.AppendReference(objElement, StringTable.LR(), new Reference<EGB_Malzenstwo, EGB_OsobaFizyczna>(new XLink(StringTable.GetCachedText000(), null), null));
        if (this.osobaFizyczna3 is not null)
            GmlXmlExtensions.AppendReference(objElement, StringTable.Lr(), this.osobaFizyczna3);
        else
            GmlXmlExtensions.AppendReference(objElement, StringTable.Lr(), new Reference<EGB_Malzenstwo, EGB_OsobaFizyczna>(new XLink(StringTable.GetCachedText000(), null), null));
        // The status is appended without a null check, unlike the references above, which fall
        // back to a default link.
        GmlXmlExtensions.AppendGmlElement(objElement, StringTable.Ld(), this.status);
        return node;
    }
    #endregion
}

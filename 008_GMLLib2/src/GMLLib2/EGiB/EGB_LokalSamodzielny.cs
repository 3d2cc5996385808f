/*
 * EGB_LokalSamodzielny keeps one record's scalar values, two string lists and several typed
 * references, and can be filled either from explicit arguments or by reading the child elements of
 * an XmlElement. GetEntries yields the base class's validation entries, re-tagged with this object
 * as their source, and then one entry for each NumerKW value that the StringTable.LP() pattern
 * does not match in full. ToXmlElement goes the other way. It takes the element built by the base
 * class, renames its inner object element and appends this class's values in a fixed order. The
 * building and address references are written even when they are unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;
using GMLLib2.EGiB;
using GMLLib2.GML;

#nullable enable

namespace GMLLib2.EGiB;

public class EGB_LokalSamodzielny : EGB_OgolnyObiekt, IEntrySource, ITerytHolder
{
    #region Fields
    private string? idLokalu;
    private string? numerPorzadkowyLokalu;
    private EGB_RodzajLokalu? rodzajLokalu;
    private List<string> dokumentWlasnosci = new();
    private List<string> numerKW = new();
    private PrecisionValue powUzytkowaLokalu;
    private int? liczbaPomieszczenPrzynaleznych;
    private PrecisionValue? powPomieszczenPrzynaleznychDoLokalu;
    private int? nrKondygnacji;
    private string? dodatkoweInformacje;
    private ReferenceList<EGB_LokalSamodzielny, EGB_PomieszczeniePrzynalezneDoLokalu> pomPrzynalezne = new();
    private Reference<EGB_LokalSamodzielny, EGB_JednostkaRejestrowaLokali>? jrDlaLokalu;
    private Reference<EGB_LokalSamodzielny, EGB_Budynek>? budynekZWyodrebnionymLokalem;
    private Reference<EGB_LokalSamodzielny, EGB_AdresNieruchomosci>? adresLokalu;
    #endregion

    #region Properties
    public override string NazwaKlasy => StringTable.GetCachedText427();
    /// <summary>
    /// Returns the same field as IdLokalu, but typed as nullable.
    /// </summary>
    public string? IdTeryt => idLokalu;
    public string IdLokalu
    {
        // The null-forgiving operator only silences the compiler. The value is still null when the
        // constructor was given null or the XML had no matching child.
        get => idLokalu!;
        set => idLokalu = value;
    }
    public string? NumerPorzadkowyLokalu
    {
        get => numerPorzadkowyLokalu;
        set => numerPorzadkowyLokalu = value;
    }
    public EGB_RodzajLokalu? RodzajLokalu
    {
        get => rodzajLokalu;
        set => rodzajLokalu = value;
    }
    /// <summary>
    /// Both lists are exposed as live instances with no setter, so callers add and remove items
    /// directly and the list object itself never changes.
    /// </summary>
    public List<string> DokumentWlasnosci => dokumentWlasnosci;
    public List<string> NumerKW => numerKW;
    public PrecisionValue PowUzytkowaLokalu
    {
        get => powUzytkowaLokalu;
        set => powUzytkowaLokalu = value;
    }
    public int? LiczbaPomieszczenPrzynaleznych
    {
        get => liczbaPomieszczenPrzynaleznych;
        set => liczbaPomieszczenPrzynaleznych = value;
    }
    public PrecisionValue? PowPomieszczenPrzynaleznychDoLokalu
    {
        get => powPomieszczenPrzynaleznychDoLokalu;
        set => powPomieszczenPrzynaleznychDoLokalu = value;
    }
    public int? NrKondygnacji
    {
        get => nrKondygnacji;
        set => nrKondygnacji = value;
    }
    public string? DodatkoweInformacje
    {
        get => dodatkoweInformacje;
        set => dodatkoweInformacje = value;
    }
    /// <summary>
    /// There is no setter, so items are changed in place on this one list rather than by swapping
    /// the list.
    /// </summary>
    public ReferenceList<EGB_LokalSamodzielny, EGB_PomieszczeniePrzynalezneDoLokalu> PomPrzynalezne
        => pomPrzynalezne;
    public Reference<EGB_LokalSamodzielny, EGB_JednostkaRejestrowaLokali>? JrDlaLokalu
    {
        get => jrDlaLokalu;
        set
        {
            // Detach() is called on the reference being replaced before the new one is stored; the
            // constructors assign the reference fields directly and skip this step.
            jrDlaLokalu?.Detach();
            jrDlaLokalu = value;
        }
    }
    public Reference<EGB_LokalSamodzielny, EGB_Budynek>? BudynekZWyodrebnionymLokalem
    {
        get => budynekZWyodrebnionymLokalem;
        set
        {
            budynekZWyodrebnionymLokalem?.Detach();
            budynekZWyodrebnionymLokalem = value;
        }
    }
    public Reference<EGB_LokalSamodzielny, EGB_AdresNieruchomosci>? AdresLokalu
    {
        get => adresLokalu;
        set
        {
            adresLokalu?.Detach();
            adresLokalu = value;
        }
    }
    #endregion

    #region Constructors
    public EGB_LokalSamodzielny(EGB_IdentyfikatorIIP idIIP,
        DateTime? dataAktualizacji,
        DateTime? dataWprowadzenia,
        string? idLokalu,
        EGB_RodzajLokalu? rodzajLokalu,
        PrecisionValue powUzytkowaLokalu,
        Reference<EGB_LokalSamodzielny, EGB_Budynek>? budynekZWyodrebnionymLokalem,
        Reference<EGB_LokalSamodzielny, EGB_AdresNieruchomosci>? adresLokalu,
        DateTime? poczatekWersjiObiektu = null,
        DateTime? koniecWersjiObiektu = null,
        ReferenceList<EGB_OgolnyObiekt, EGB_Dokument>? dokumenty = null,
        ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny>? operaty = null,
        Reference<EGB_OgolnyObiekt, EGB_Zmiana>? zmianaWTraktacieStart = null,
        Reference<EGB_OgolnyObiekt, EGB_Zmiana>? zmianaWTraktacieKoniec = null,
        string? numerPorzadkowyLokalu = null,
        List<string>? dokumentWlasnosci = null,
        List<string>? numerKW = null,
        int? liczbaPomieszczenPrzynaleznych = null,
        PrecisionValue? powPomieszczenPrzynaleznychDoLokalu = null,
        int? nrKondygnacji = null,
        string? dodatkoweInformacje = null,
        ReferenceList<EGB_LokalSamodzielny, EGB_PomieszczeniePrzynalezneDoLokalu>? pomPrzynalezne = null,
        Reference<EGB_LokalSamodzielny, EGB_JednostkaRejestrowaLokali>? jrDlaLokalu = null) :
        base(idIIP, dataAktualizacji, dataWprowadzenia, poczatekWersjiObiektu, koniecWersjiObiektu,
        dokumenty, operaty, zmianaWTraktacieStart, zmianaWTraktacieKoniec)
    {
        this.idLokalu = idLokalu;
        this.numerPorzadkowyLokalu = numerPorzadkowyLokalu;
        this.rodzajLokalu = rodzajLokalu;
        // The list fields are created at declaration and keep their own instances. The arguments
        // are handed to AddRangeIfNotNull instead of being assigned, and a null argument leaves
        // the list empty.
        GmlXmlExtensions.AddRangeIfNotNull(this.dokumentWlasnosci, dokumentWlasnosci);
        GmlXmlExtensions.AddRangeIfNotNull(this.numerKW, numerKW);
        this.powUzytkowaLokalu = powUzytkowaLokalu;
        this.liczbaPomieszczenPrzynaleznych = liczbaPomieszczenPrzynaleznych;
        this.powPomieszczenPrzynaleznychDoLokalu = powPomieszczenPrzynaleznychDoLokalu;
        this.nrKondygnacji = nrKondygnacji;
        this.dodatkoweInformacje = dodatkoweInformacje;
        GmlXmlExtensions.AddRangeIfNotNull(this.pomPrzynalezne, pomPrzynalezne);
        this.jrDlaLokalu = jrDlaLokalu;
        this.budynekZWyodrebnionymLokalem = budynekZWyodrebnionymLokalem;
        this.adresLokalu = adresLokalu;
    }

    public EGB_LokalSamodzielny(XmlElement element)
        : base(element)
    {
        // With a null element nothing is read and every field keeps its default, apart from what
        // the base constructor did with it.
        if (element is not null)
        {
            // Only element children are visited, and they are matched on LocalName, so a namespace
            // prefix does not affect matching. For scalar fields a repeated child overwrites the
            // earlier value, so the last one wins.
            foreach (XmlElement node in element.ChildNodes.OfType<XmlElement>())
            {
                switch (node.LocalName)
                {
                    case var s when s == StringTable.CachedText663():
                        this.idLokalu = GmlXmlExtensions.InnerTextOrEmpty(node);
                        break;
                    case var s when s == StringTable.iS():
                        this.numerPorzadkowyLokalu = GmlXmlExtensions.InnerTextOrEmpty(node);
                        break;
                    case var s when s == StringTable.@is():
                        this.rodzajLokalu = GmlXmlExtensions.ParseEnumValue<EGB_RodzajLokalu>(node);
                        break;
                    case var s when s == StringTable.iT():
                        // An empty element such as a self-closing one has no FirstChild and adds
                        // nothing to the list. The scalar text fields, by contrast, store whatever
                        // InnerTextOrEmpty returns even for an empty element.
                        if (node.FirstChild is not null)
                        {
                            this.dokumentWlasnosci.Add(GmlXmlExtensions.InnerTextOrEmpty(node));
                        }
                        break;
                    case var s when s == StringTable.it():
                        if (node.FirstChild is not null)
                        {
                            this.numerKW.Add(GmlXmlExtensions.InnerTextOrEmpty(node));
                        }
                        break;
                    case var s when s == StringTable.CachedText668():
                        this.powUzytkowaLokalu = new(node);
                        break;
                    case var s when s == StringTable.iU():
                        this.liczbaPomieszczenPrzynaleznych = GmlXmlExtensions.InnerTextAsInt(node);
                        break;
                    case var s when s == StringTable.iu():
                        this.powPomieszczenPrzynaleznychDoLokalu = new(node);
                        break;
                    case var s when s == StringTable.CachedText667():
                        this.nrKondygnacji = GmlXmlExtensions.InnerTextAsInt(node);
                        break;
                    case var s when s == StringTable.CachedText639():
                        this.dodatkoweInformacje = GmlXmlExtensions.InnerTextOrEmpty(node);
                        break;
                    case var s when s == StringTable.iV():
                        // Each matching child adds another item, so several children build up the
                        // list instead of replacing it.
                        this.pomPrzynalezne.Add(new(node));
                        break;
                    case var s when s == StringTable.iv():
                        this.jrDlaLokalu = new(node);
                        break;
                    // Two different element names fill the same reference. If both appear, the one
                    // later in document order is kept.
                    case var s when s == StringTable.iW() || s == StringTable.iw():
                        this.budynekZWyodrebnionymLokalem = new(node);
                        break;
                    case var s when s == StringTable.iX():
                        this.adresLokalu = new(node);
                        break;
                    // Children with unrecognised names are ignored without an error.
                    default:
                        break;
                }
            }
        }
    }
    #endregion

    #region Methods  
    /// <summary>
    /// This is an iterator, so nothing is checked until the caller enumerates it, and the base
    /// entries always come before the NumerKW checks.
    /// </summary>
    public override IEnumerable<ValidationError> GetEntries()
    {
        foreach(var item in base.GetEntries())
        {
            yield return item.WithSource(this);
        }
        
        foreach (var numerKW in this.numerKW)
        {
            // Regex.Match returns only the first match, found anywhere in the string, and Value is
            // empty when nothing matches. The entry is raised unless that first match equals the
            // whole string. For example, with a value of "ABC" whose first match is "AB", "AB" is
            // not equal to "ABC", so an entry with code 70 is yielded for that value.
            if (!System.Text.RegularExpressions.Regex.Match(numerKW, StringTable.LP()).Value.Equals(numerKW))
            {
                yield return new(70, this, StringTable.it(), numerKW);
            }
        }
    }

    public override XmlElement? ToXmlElement(XmlDocument doc)
    {
        // This relies on the base class returning an element that contains at least one element
        // named StringTable.CachedText843(). That element is the one renamed and then filled
        // below.
        var node = (XmlElement)base.ToXmlElement(doc);
        var objMemberElement = (XmlElement)node.GetElementsByTagName(StringTable.CachedText843())[0];
        var objElement = (XmlElement)GmlXmlExtensions.RenameElement(objMemberElement, StringTable.ix(), StringTable.GetCachedText029());
        // The order of these Append calls fixes the order of the child elements in the output.
        GmlXmlExtensions.AppendGmlElement(objElement, StringTable.iY(), this.idLokalu);
        if(this.numerPorzadkowyLokalu is not null)
            GmlXmlExtensions.AppendGmlElement(objElement, StringTable.iy(), this.numerPorzadkowyLokalu);
        GmlXmlExtensions.AppendGmlElement(objElement, StringTable.iZ(), this.rodzajLokalu);
        foreach (var dokWlasnosci in this.dokumentWlasnosci)
            GmlXmlExtensions.AppendGmlElement(objElement, StringTable.iz(), dokWlasnosci);
        foreach (var kw in this.numerKW)
            GmlXmlExtensions.AppendGmlElement(objElement, StringTable.JA(), kw);
        GmlXmlExtensions.AppendGmlElement(objElement, StringTable.Ja(), this.powUzytkowaLokalu);
        if(this.liczbaPomieszczenPrzynaleznych.HasValue)
            GmlXmlExtensions.AppendGmlElement(objElement, StringTable.JB(), this.liczbaPomieszczenPrzynaleznych.Value);
        if(this.powPomieszczenPrzynaleznychDoLokalu is not null)
            GmlXmlExtensions.AppendGmlElement(objElement, StringTable.Jb(), this.powPomieszczenPrzynaleznychDoLokalu);
        if(this.nrKondygnacji.HasValue)
            GmlXmlExtensions.AppendGmlElement(objElement, StringTable.JC(), this.nrKondygnacji.Value);
        if(this.dodatkoweInformacje is not null)
            GmlXmlExtensions.AppendGmlElement(objElement, StringTable.Jc(), this.dodatkoweInformacje);
        foreach (var pomPrzyn in this.pomPrzynalezne)
            GmlXmlExtensions.AppendReference(objElement, StringTable.JD(), pomPrzyn);
        // This reads the property, while the other references read their fields. Both return the
        // same jrDlaLokalu field.
        if (this.JrDlaLokalu is not null)
            GmlXmlExtensions.AppendReference(objElement, StringTable.Jd(), this.JrDlaLokalu);
        // When no building reference is set, a Reference built from a new XLink over
        // StringTable.GetCachedText000() is appended. That way this element is present in every
        // output, and the same pattern is used for the address below.
        if (this.budynekZWyodrebnionymLokalem is not null)
            GmlXmlExtensions.AppendReference(objElement, StringTable.JE(), this.budynekZWyodrebnionymLokalem);
        else
            GmlXmlExtensions.AppendReference(objElement, StringTable.JE(), new Reference<EGB_LokalSamodzielny, EGB_Budynek>(new XLink(StringTable.GetCachedText000(), null), null));
        if (this.adresLokalu is not null)
            GmlXmlExtensions.AppendReference(objElement, StringTable.Je(), this.adresLokalu);
        else
            GmlXmlExtensions.AppendReference(objElement, StringTable.Je(), new Reference<EGB_LokalSamodzielny, EGB_AdresNieruchomosci>(new XLink(StringTable.GetCachedText000(), null), null));
        // The element returned is the base element (node), not the renamed inner element that was
        // filled.
        return node;
    }
    #endregion
}

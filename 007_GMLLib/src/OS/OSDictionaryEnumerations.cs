/*
 * Declares closed value lists for geodetic control-point data: point kind, height kind, marker
 * state and type, how coordinates and heights were determined, and protective structures. Each
 * member carries an EnumAttribute whose first argument repeats the identifier. The two spell the
 * same text except where the attribute text has a hyphen, which a C# identifier cannot hold. Some
 * lists fix their integers from 1 and others take the compiler's numbering from 0, and that choice
 * decides what default(T) or an unset field holds.
 */
namespace GMLLib.OS
{
    /// <summary>
    /// Members are numbered implicitly from 0 to 11, so punktWiekowy is 0 and is also the default
    /// value. Inserting a member anywhere but the end shifts the integer of every member after it.
    /// </summary>
    public enum OS_RodzajPunktu
    {
        [EnumAttribute("punktWiekowy", "", "Punkt wiekowy", "Punkt wiekowy")]
        punktWiekowy,
        [EnumAttribute("punktBazyGrawimetrycznej", "", "Punkt bazy grawimetrycznej", "Punkt bazy grawimetrycznej")]
        punktBazyGrawimetrycznej,
        [EnumAttribute("punktWezlowy", "", "Punkt wezlowy", "Punkt wezlowy")]
        punktWezlowy,
        [EnumAttribute("stacjaReferencyjnaEPN", "", "Stacja referencyjna EPN", "Stacja referencyjna EPN")]
        stacjaReferencyjnaEPN,
        /// <summary>
        /// The attribute keeps the hyphen of ASG-EUPOS, while the identifier swaps it for an
        /// underscore because '-' is not allowed in a C# name. The EUREF-POL member below follows
        /// the same rule, so code that maps text to members must go through the attribute, not
        /// Enum.Parse on the text.
        /// </summary>
        [EnumAttribute("stacjaReferencyjnaASG-EUPOS", "", "Stacja referencyjna ASG-EUPOS", "Stacja referencyjna ASG-EUPOS")]
        stacjaReferencyjnaASG_EUPOS,
        [EnumAttribute("punktSieciEUREF-POL", "", "Punkt sieci EUREF-POL", "Punkt sieci EUREF-POL")]
        punktSieciEUREF_POL,
        [EnumAttribute("punktSieciPOLREF", "", "Punkt sieci POLREF", "Punkt sieci POLREF")]
        punktSieciPOLREF,
        [EnumAttribute("glownyPunktSieciEUVN", "", "Glowny punkt sieci EUVN", "Glowny punkt sieci EUVN")]
        glownyPunktSieciEUVN,
        [EnumAttribute("punktRozszerzeniaSieciEUVN", "", "Punkt rozszerzenia sieci EUVN", "Punkt rozszerzenia sieci EUVN")]
        punktRozszerzeniaSieciEUVN,
        [EnumAttribute("punktKrajowegoZdjeciaMagnetycznego", "", "Punkt krajowego zdjecia magnetycznego", "Punkt krajowego zdjecia magnetycznego")]
        punktKrajowegoZdjeciaMagnetycznego,
        [EnumAttribute("punktWyznaczenAbsolutnych", "", "Punkt wyznaczenabsolutnych", "Punkt wyznaczenabsolutnych")]
        punktWyznaczenAbsolutnych,
        [EnumAttribute("punktWyznaczenWzglednyc", "", "Punkt wyznaczen względny", "Punkt wyznaczen względny")]
        punktWyznaczenWzglednyc 
    }
    /// <summary>
    /// Implicit numbering gives normalna 0, geodezyjna 1 and ortometryczna 2, so an unset value
    /// reads as normalna.
    /// </summary>
    public enum OS_RodzajWys
    {
        [EnumAttribute("normalna", "", "Wysokosc normalna", "Wysokosc normalna")]
        normalna,
        [EnumAttribute("geodezyjna", "", "Wysokosc geodezyjna", "Wysokosc geodezyjna")]
        geodezyjna,
        [EnumAttribute("ortometryczna", "", "Ortometryczna", "Ortometryczna")]
        ortometryczna
    }
    /// <summary>
    /// istniejacy is 0, so an uninitialised field of this type cannot be told apart from an
    /// explicitly chosen istniejacy.
    /// </summary>
    public enum OS_StanStabilizacji
    {
        [EnumAttribute("istniejacy", "", "Znak istniejący", "Znak istniejący")]
        istniejacy,
        [EnumAttribute("uszkodzony", "", "Znak uszkodzony", "Znak uszkodzony")]
        uszkodzony,
        [EnumAttribute("zniszczony", "", "Znak zniszczony", "Znak zniszczony")]
        zniszczony
    }
    /// <summary>
    /// Integers are fixed at 1 to 4, so default(OS_TypPunktu) is 0, which matches no member and
    /// Enum.IsDefined reports false for it. Here the last attribute argument holds a full
    /// descriptive sentence rather than repeating the third.
    /// </summary>
    public enum OS_TypPunktu
    {
        [EnumAttribute("centr", "", "centr", "Punkt zastabilizowany znakiem geodezyjnym, do centra którego są odnoszone pomiary wykonywane na punkcie (punkt zasadniczy).")]
        centr = 1,
        [EnumAttribute("ekscentr", "", "ekscentr", "Punkt osnowy założony w pobliżu zasadniczego punktu osnowy i nawiązany do niego.")]
        ekscentr = 2,
        [EnumAttribute("punktPrzeniesienia", "", "punkt Przeniesienia", "Punkt osnowy założony w pobliżu zasadniczego punktu osnowy, wyznaczony w zależności od tego punktu i mający dokładność tego samego rzędu.")]
        punktPrzeniesienia = 3,
        [EnumAttribute("punktKierunkowy", "", "punkt Kierunkowy", "Punkt w terenie albo punkt osnowy, bezpośrednio widoczny z danego punktu osnowy, na który został wyznaczony kąt kierunkowy (azymut topograficzny).")]
        punktKierunkowy = 4
    }
    /// <summary>
    /// Ten members are numbered implicitly 0 to 9, with blokBetonowy as the default.
    /// </summary>
    public enum OS_TypStabilizacji
    {
        [EnumAttribute("blokBetonowy", "", "Blok betonowy", "Blok betonowy")]
        blokBetonowy,
        [EnumAttribute("elementBudowli", "", "Element budowli", "Element budowli")]
        elementBudowli,
        [EnumAttribute("slupObserwacyjny", "", "Słup obserwacyjny", "Słup obserwacyjny")]
        slupObserwacyjny,
        [EnumAttribute("stabilizowanyZnakNaBudowli", "", "Stabilizowany znak na budowli", "Stabilizowany znak na budowli")]
        stabilizowanyZnakNaBudowli,
        [EnumAttribute("znakGruntowyDwupoziomowy", "", "Znak gruntowy dwupoziomowy", "Znak gruntowy dwupoziomowy")]
        znakGruntowyDwupoziomowy,
        [EnumAttribute("znakGruntowyJednopoziomowy", "", "Znak gruntowy jednopoziomowy", "Znak gruntowy jednopoziomowy")]
        znakGruntowyJednopoziomowy,
        [EnumAttribute("znakGruntowyPodziemny", "", "Znak gruntowy podziemny", "Znak gruntowy podziemny")]
        znakGruntowyPodziemny,
        [EnumAttribute("znakSpecjalnyOsnowyGeodezyjnej", "", "Znak specjalny osnowy geodezyjnej", "znak specjalny osnowy geodezyjnej")]
        znakSpecjalnyOsnowyGeodezyjnej,
        [EnumAttribute("znakScienny", "", "Znak ścienny", "Znak ścienny")]
        znakScienny,
        [EnumAttribute("znakWLitymPodlozu", "", "Znak w litym podlożu", "Znak w litym podlożu")]
        znakWLitymPodlozu
    }
    /// <summary>
    /// Explicit values 1 to 4 leave 0 unnamed, so an unset value is distinct from every member, as
    /// in OS_TypPunktu.
    /// </summary>
    public enum OS_TypWyznWsp
    {
        [EnumAttribute("zDokladnegoPomiaruKlasycznego", "", "Z Dokladnego pomiaru metodami klasycznymi", "Z Dokladnego pomiaru metodami klasycznymi")]
        zDokladnegoPomiaruKlasycznego = 1,
        [EnumAttribute("zDokladnegoPomiaruGNSS", "", "Z Dokladnego pomiaru metoda GNSS", "Z Dokladnego pomiaru metoda GNSS")]
        zDokladnegoPomiaruGNSS = 2,
        [EnumAttribute("zPrzyblizonegoPomiaru", "", "Z przyblizonego pomiaru metodami klasycznymi lub GNSS", "Z przyblizonego pomiaru metodami klasycznymi lub GNSS")]
        zPrzyblizonegoPomiaru = 3,
        [EnumAttribute("zMapy", "", "Z graficznego pomiaru na ortofotomapie lub mapie topograficznej", "Z graficznego pomiaru na ortofotomapie lub mapie topograficznej")]
        zMapy = 4 
    }
    /// <summary>
    /// Implicit numbering gives niwelacjaPrecyzyjna 0 through niwelacjaSatelitarna 3.
    /// </summary>
    public enum OS_TypWyznWys
    {
        [EnumAttribute("niwelacjaPrecyzyjna", "", "Pomiar metoda niwelacji przecyzyjnej", "Pomiar metoda niwelacji przecyzyjnej")]
        niwelacjaPrecyzyjna,
        [EnumAttribute("niwelacjaTechniczna", "", "Pomiar metoda niwelacji technicznej", "Pomiar metoda niwelacji technicznej")]
        niwelacjaTechniczna,
        [EnumAttribute("niwelacjaTrygonometryczna", "", "Pomiar metoda niwelacji trygonometrycznej", "Pomiar metoda niwelacji trygonometrycznej")]
        niwelacjaTrygonometryczna,
        [EnumAttribute("niwelacjaSatelitarna", "", "Pomiar metoda niwelacji satelitarnej GNSS", "Pomiar metoda niwelacji satelitarnej GNSS")]
        niwelacjaSatelitarna
    }
    /// <summary>
    /// brak is 0 and is therefore the default, so an unset field reads as the member whose label
    /// says there is no protective equipment.
    /// </summary>
    public enum OS_TypZabudowy
    {
        [EnumAttribute("brak", "", "Brak urzadzen zabezpieczajacych", "Brak urzadzen zabezpieczajacych")]
        brak,
        [EnumAttribute("wiezaTriang", "", "Wieza triangulacyjna", "Wieza triangulacyjna")]
        wiezaTriang,
        [EnumAttribute("slupRozp", "", "Slup rozpoznawczy", "Slup rozpoznawczy")]
        slupRozp,
        [EnumAttribute("sygnalRozp", "", "Sygnal rozpoznawczy", "Sygnal rozpoznawczy")]
        sygnalRozp,
        [EnumAttribute("studniaBet", "", "Studnia betonowa", "Studnia betonowa")]
        studniaBet
    }
    
}

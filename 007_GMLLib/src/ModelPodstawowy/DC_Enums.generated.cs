namespace GMLLib.ModelPodstawowy
{
    /// <summary>
    /// DC_RodzajDokumentu - Rodzaj dokumentu w rozumieniu załącznika nr 1 oraz załącznika nr 2 do rozporządzenia.
    /// </summary>
    public enum DC_RodzajDokumentu
    {
        /// <summary>
        /// Umowa, akt notarialny.
        /// </summary>
        [EnumAttribute("umowaAktNotarialny", "1", "umowa, akt notarialny", "Umowa, akt notarialny.")]
        umowaAktNotarialny = 1,

        /// <summary>
        /// Akt własności ziemi.
        /// </summary>
        [EnumAttribute("aktWlasnosciZiemi", "2", "akt własności ziemi", "Akt własności ziemi.")]
        aktWlasnosciZiemi = 2,

        /// <summary>
        /// Decyzja administracyjna inna niż akt własności ziemi.
        /// </summary>
        [EnumAttribute("decyzjaAdminInnaNizAWZ", "3", "decyzja adminictracyjna inna niż akt własności ziemi", "Decyzja administracyjna inna niż akt własności ziemi.")]
        decyzjaAdminInnaNizAWZ = 3,

        /// <summary>
        /// Orzeczenie sądu, postanowienie, wyrok.
        /// </summary>
        [EnumAttribute("orzeczenieSaduPostanowienieWyrok", "4", "orzeczenie sądu, postanowienie, wyrok", "Orzeczenie sądu, postanowienie, wyrok.")]
        orzeczenieSaduPostanowienieWyrok = 4,

        /// <summary>
        /// Wyciąg lub odpis z księgi wieczystej.
        /// </summary>
        [EnumAttribute("wyciagOdpisZKsiegiWieczystej", "5", "wyciąg lub odpis z księgi wieczystej", "Wyciąg lub odpis z księgi wieczystej.")]
        wyciagOdpisZKsiegiWieczystej = 5,

        /// <summary>
        /// Wyciąg lub odpis z księgi hipotecznej.
        /// </summary>
        [EnumAttribute("wyciagOdpisZKsiegiHipotecznej", "6", "wyciąg lub odpis z księgi hipotecznej", "Wyciąg lub odpis z księgi hipotecznej.")]
        wyciagOdpisZKsiegiHipotecznej = 6,

        /// <summary>
        /// Odpis z akt KW lub zbioru dokumentów.
        /// </summary>
        [EnumAttribute("odpisAktKWLubZbioruDokumentu", "7", "odpis z akt KW lub zbioru dokumentów", "Odpis z akt KW lub zbioru dokumentów.")]
        odpisAktKWLubZbioruDokumentu = 7,

        /// <summary>
        /// Zawiadomienie z wydziału KW sądu rejonowego.
        /// </summary>
        [EnumAttribute("zawiadomienieZWydzialuKW", "8", "zawiadomienie z wydziału KW sądu rejonowego", "Zawiadomienie z wydziału KW sądu rejonowego.")]
        zawiadomienieZWydzialuKW = 8,

        /// <summary>
        /// Wniosek (zawiadomienie) w sprawie zmiany.
        /// </summary>
        [EnumAttribute("wniosekWSprawieZmiany", "9", "wniosek (zawiadomienie) w sprawie zmiany", "Wniosek (zawiadomienie) w sprawie zmiany.")]
        wniosekWSprawieZmiany = 9,

        /// <summary>
        /// Wyciąg (wypis) z dokumentacji budowy budynku.
        /// </summary>
        [EnumAttribute("wyciagZDokumentacjiBudowyBudynku", "10", "wyciąg (wypis) z dokumentacji budowy budynku", "Wyciąg (wypis) z dokumentacji budowy budynku.")]
        wyciagZDokumentacjiBudowyBudynku = 10,

        /// <summary>
        /// Protokoł wstępnego przyjęcia granic lub protokół ustalenia granic.
        /// </summary>
        [EnumAttribute("protokol", "11", "protokół", "Protokół.")]
        protokol = 11,

        /// <summary>
        /// Ustawa.
        /// </summary>
        [EnumAttribute("ustawa", "12", "ustawa", "Ustawa.")]
        ustawa = 12,

        /// <summary>
        /// Rozporządzenie.
        /// </summary>
        [EnumAttribute("rozporzadzenie", "13", "rozporządzenie", "Rozporządzenie.")]
        rozporzadzenie = 13,

        /// <summary>
        /// Uchwała.
        /// </summary>
        [EnumAttribute("uchwala", "14", "uchwała", "Uchwała.")]
        uchwala = 14,

        /// <summary>
        /// Zarządzenie.
        /// </summary>
        [EnumAttribute("zarzadzenie", "15", "zarządzenie", "Zarządzenie.")]
        zarzadzenie = 15,

        /// <summary>
        /// Odpis lub wyciąg z innego rejestru publicznego.
        /// </summary>
        [EnumAttribute("odpisWyciagZInnegoRejestruPublicznego", "16", "odpis lub wyciąg z innego rejestru publicznego", "Odpis lub wyciąg z innego rejestru publicznego.")]
        odpisWyciagZInnegoRejestruPublicznego = 16,

        /// <summary>
        /// Pełnomocnictwo (upoważnienie).
        /// </summary>
        [EnumAttribute("pelnomocnictwo", "17", "pełnomocnictwo (upoważnienie)", "Pełnomocnictwo (upoważnienie).")]
        pelnomocnictwo = 17,

        /// <summary>
        /// Wyciąg z operatu szacunkowego.
        /// </summary>
        [EnumAttribute("wyciagZOperatuSzacunkowego", "18", "wyciąg z operatu szacunkowego", "Wyciąg z operatu szacunkowego.")]
        wyciagZOperatuSzacunkowego = 18,

        /// <summary>
        /// Inny dokument.
        /// </summary>
        [EnumAttribute("innyDokument", "19", "inny dokument", "Inny dokument.")]
        innyDokument = 19,

        /// <summary>
        /// Codes 20 to 23 continue the numbering after innyDokument. Their shortName strings match
        /// the enum number, which reading and writing may rely on.
        /// </summary>
        [EnumAttribute("dokArchitektoniczoBud", "20", "dokumentacja architektoniczno-budowlana", "Dokumentacja architektoniczno-budowlana.")]
        dokArchitektoniczoBud = 20,

        [EnumAttribute("dokPlanistyczny", "21", "dokumentacja planistyczna", "Dokumentacja planistyczna.")]
        dokPlanistyczny = 21,

        /// <summary>
        /// Matches GES_Zrodlo.dokumentacjaZNarady as the document type behind that geometry source.
        /// </summary>
        [EnumAttribute("protokolNaradyKoordynacyjnej", "22", "protokół z narady koordynacyjnej", "Protokół z narady koordynacyjnej.")]
        protokolNaradyKoordynacyjnej = 22,

        [EnumAttribute("umowaDzierzawy", "23", "umowa dzierżawy", "Umowa dzierżawy.")]
        umowaDzierzawy = 23,
    }

    /// <summary>
    /// DC_RodzajDokumentuKod - Rodzaj wersji zaakceptowanej w formie kodu.
    /// </summary>
    public enum DC_RodzajDokumentuKod
    {
        /// <summary>
        /// Decyzja - Rozstrzygająca sprawę decyzja wydana w trybie określonym w przepisach, w szczególności Kodeksu postępowania administracyjnego.
        /// </summary>
        [EnumAttribute("decyzja", "decyzja", "Decyzja", "Rozstrzygająca sprawę decyzja wydana w trybie określonym w przepisach, w szczególności Kodeksu postępowania administracyjnego.")]
        decyzja = 1,

        /// <summary>
        /// Inny dokument.
        /// </summary>
        [EnumAttribute("inny", "inny", "Inny dokument", "Inny dokument, z wyłączeniem operatu technicznego.")]
        inny = 2,

        /// <summary>
        /// Orzeczenie - Rozstrzygająca sprawę decyzja wydana w trybie określonym w przepisach, w szczególności Kodeksu postępowania administracyjnego.
        /// </summary>
        [EnumAttribute("orzeczenie", "orzeczenie", "Orzeczenie", "Rozstrzygająca sprawę decyzja wydana w trybie określonym w przepisach, w szczególności Kodeksu postępowania administracyjnego.")]
        orzeczenie = 3,

        /// <summary>
        /// Rozporządzenie - Akt normatywny wydany na podstawie ustawy przez upoważniony tą ustawą organ w celu wykonania tej ustawy.
        /// </summary>
        [EnumAttribute("rozporzadzenie", "rozporzadzenie", "Rozporządzenie", "Akt normatywny wydany na podstawie ustawy przez upoważniony tą ustawą organ w celu wykonania tej ustawy.")]
        rozporzadzenie = 4,

        /// <summary>
        /// Protokół - Sprawozdanie z przebiegu oględzin.
        /// </summary>
        [EnumAttribute("protokol", "protokol", "Protokół", "Sprawozdanie z przebiegu oględzin.")]
        protokol = 5,

        /// <summary>
        /// Uchwała - Akt normatywny (akt prawa miejscowego) wydany przez ciało kolegialne.
        /// </summary>
        [EnumAttribute("uchwala", "uchwala", "Uchwała", "Akt normatywny (akt prawa miejscowego) wydany przez ciało kolegialne.")]
        uchwala = 6,

        /// <summary>
        /// Umowa - Zgodne porozumienie dwóch lub więcej stron, ustalające ich wzajemne prawa lub obowiązki, rodzące skutki dla informacji zawartych w bazach danych, w szczególności: akt notarialny, umowa administracyjna (porozumienie).
        /// </summary>
        [EnumAttribute("umowa", "umowa", "Umowa", "Zgodne porozumienie dwóch lub więcej stron, ustalające ich wzajemne prawa lub obowiązki, rodzące skutki dla informacji zawartych w bazach danych, w szczególności: akt notarialny, umowa administracyjna (porozumienie).")]
        umowa = 7,

        /// <summary>
        /// Ustawa - Akt normatywny wydany przez Sejm RP, ale także ratyfikowana umowa międzynarodowa oraz rozporządzenie Komisji Europejskiej lub Rady Unii Europejskiej.
        /// </summary>
        [EnumAttribute("ustawa", "ustawa", "Ustawa", "Akt normatywny wydany przez Sejm RP, ale także ratyfikowana umowa międzynarodowa oraz rozporządzenie Komisji Europejskiej lub Rady Unii Europejskiej.")]
        ustawa = 8,

        /// <summary>
        /// Wyciąg z KW - Odpis zwykły lub odpis zupełny z księgi wieczystej urządzonej dla nieruchomości.
        /// </summary>
        [EnumAttribute("wyciągZKW", "wyciągZKW", "Wyciąg z KW", "Odpis zwykły lub odpis zupełny z księgi wieczystej urządzonej dla nieruchomości.")]
        wyciągZKW = 9,

        /// <summary>
        /// Zarządzenie - Akt normatywny wydany przez organ jednoosobowy na podstawie ustawy.
        /// </summary>
        [EnumAttribute("zarzadzenie", "zarzadzenie", "Zarządzenie", "Akt normatywny wydany przez organ jednoosobowy na podstawie ustawy.")]
        zarzadzenie = 10,

        /// <summary>
        /// Zawiadomienie - Różne dokumenty wydane ze zbiorów referencyjnych, wydane przez upoważnione organy prowadzące te zbiory, lub inny dokument informujący o istotnych faktach, rodzących skutki dla informacji zawartych w bazach danych.
        /// </summary>
        [EnumAttribute("zawiadomienie", "zawiadomienie", "Zawiadomienie", "Różne dokumenty wydane ze zbiorów referencyjnych, wydane przez upoważnione organy prowadzące te zbiory, lub inny dokument informujący o istotnych faktach, rodzących skutki dla informacji zawartych w bazach danych.")]
        zawiadomienie = 11,
    }

    /// <summary>
    /// DC_StatusDokumentuKod - Status dokumentu w formie kodu
    /// </summary>
    public enum DC_StatusDokumentuKod
    {
        /// <summary>
        /// Dokument nieobowiązujący
        /// </summary>
        [EnumAttribute("nieobowiazujacy", "nieobowiazujacy", "Nieobowiązujacy", "Dokument jest nieobowiązujący")]
        nieobowiazujacy = 1,

        /// <summary>
        /// Dokument obowiązujący
        /// </summary>
        [EnumAttribute("obowiazujacy", "obowiazujacy", "obowiązujący", "Dokument jest obowiązujący")]
        obowiazujacy = 2,
    }
}

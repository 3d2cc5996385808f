/*
 * Chains spatial-object contracts: the base gives a read-only Id, an Identifier and dataset lists,
 * the next adds IdIIP, and the versioned one adds start and end times, lifecycle info and a
 * read-only Archiwalny flag.
 */
using GMLLib.ModelPodstawowy;
using System.Collections.Generic;

namespace GMLLib.GML
{
    public interface IObiektPrzestrzenny
    {
        string Id { get; }
        Identifier Identifier { get; set; }
        List<BT_ZbiorDanychPrzestrzennych> Zbior { get; set; }
        List<Relation> Zbior_relation { get; set; }
    }

    public interface IReferencyjnyObiektPrzestrzenny : IObiektPrzestrzenny
    {
        BT_Identyfikator IdIIP { get; set; }
    }

    public interface IObiektWersjonowany : IReferencyjnyObiektPrzestrzenny
    {
        System.Nullable<System.DateTime> StartObiekt { get; set; }
        BT_CyklZyciaInfo CyklZycia { get; set; }
        System.Nullable<System.DateTime> KoniecObiekt { get; set; }
        bool Archiwalny { get; }
    }
}

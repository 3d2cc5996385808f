/*
 * Declares the attributes shared by utility-network objects, with no behaviour. Optional scalar
 * values pair a nullable property with a NilReason? of the same name plus _nilReason, so a missing
 * value can still state why it is missing. Single and list references pair the object with a
 * Relation in the same way.
 */
using GMLLib;
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;

namespace GMLLib.GESUT.Interface
{
    public interface IObiektGesut
    {
        GES_Zrodlo? Zrodlo { get; set; }
        GES_Istnienie? Istnienie { get; set; }
        GES_Eksploatacja? Eksploatacja { get; set; }
        /// <summary>
        /// Of the three code-list values above, only Eksploatacja has a nil-reason partner; Zrodlo
        /// and Istnienie do not.
        /// </summary>
        NilReason? Eksploatacja_nilReason { get; set; }

        List<BT_IdMaterialu> IdMaterialu { get; set; }

        DateTime? DataPomiaru { get; set; }
        NilReason? DataPomiaru_nilReason { get; set; }

        GES_DaneOsoby Przedstawiciel { get; set; }
        NilReason? Przedstawiciel_nilReason { get; set; }

        GES_DaneOsoby Wladajacy { get; set; }
        NilReason? Wladajacy_nilReason { get; set; }

        string IdBranzowy { get; set; }
        NilReason? IdBranzowy_nilReason { get; set; }

        string IdUzgodnienia { get; set; }
        NilReason? IdUzgodnienia_nilReason { get; set; }

        List<string> Dokument { get; set; }
        List<string> Informacja { get; set; }

        GES_KorytarzPrzesylowy KorytarzPrzesylowy { get; set; }
        Relation KorytarzPrzesylowy_relation { get; set; }

        List<GES_PunktOOkreslonejWysokosci> RodzajPunkt { get; set; }
        List<Relation> RodzajPunkt_relation { get; set; }
    }
}

/*
 * Wraps one registry subject, a natural person or an institution, together with the boundary
 * segments whose owner lists name it, and presents both as columns for a data browser or property
 * grid through attributes. The constructor filters the given segments once, by subject Id. Name
 * and address getters switch on the runtime subject type and return null for any other type.
 * Protocol numbers, sketch numbers and meetings are gathered from the filtered segments,
 * deduplicated and joined with a shared separator from StringTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using App.DataBrowser;
using App.Resources;
using Cadastre;
using ExControls;
using GMLLib2.EGiB;
using GMLLib2.GML;

namespace Ownership
{
    /// <summary>
    /// Ustalenie - właściciel. Podmiot wraz z ustaleniami, w których występuje jako właściciel działki.
    /// </summary>
    [DisplayName("Ustalenie - wlasciciel")]
    [Category("Ustalenia")]
    class OwnerDetermination : DeterminationBase
    {
        /// <summary>
        /// The subject this row describes, set once in the constructor and returned through both
        /// FeatureMember and EGB_Podmiot.
        /// </summary>
        private readonly EGB_Podmiot EGB_Podmiot_;

        /// <summary>
        /// Hidden from the grid because it is the same object as EGB_Podmiot and has no readable
        /// columns of its own.
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember => EGB_Podmiot_;

        [Browsable(false)]
        public EGB_Podmiot EGB_Podmiot => EGB_Podmiot_;

        /// <summary>
        /// Snapshot of matching segments taken at construction; later changes to a segment's owner
        /// lists do not add or remove it here.
        /// </summary>
        private readonly List<BoundarySegment> Ustalenia_;

        [Browsable(false)]
        public List<BoundarySegment> Ustalenia => Ustalenia_;

        /// <summary>
        /// Keeps a segment if the subject's Id appears in any of the four owner collections of
        /// parcel A or parcel B. Matching is by Id, not by reference. A segment that names the
        /// subject on both sides is kept once, but a segment repeated in the input list stays
        /// repeated. A null input list makes Where throw.
        /// </summary>
        internal OwnerDetermination(EGB_Podmiot EGB_Podmiot, List<BoundarySegment> Ustalenia)
        {
            this.EGB_Podmiot_ = EGB_Podmiot;
            this.Ustalenia_ = Ustalenia.Where(u => u.DzialkaAWlascicielePojedynczo.Any(uu => uu.Id == EGB_Podmiot.Id) ||
                                                   u.DzialkaBWlascicielePojedynczo.Any(uu => uu.Id == EGB_Podmiot.Id) ||
                                                   u.DzialkaAWlasciciele.Any(uu => uu.Id == EGB_Podmiot.Id) ||
                                                   u.DzialkaBWlasciciele.Any(uu => uu.Id == EGB_Podmiot.Id))
                                             .ToList();
        }

        /// <summary>
        /// Visible columns are ordered by DisplayIndex. The column widths are pixel hints for the
        /// grid.
        /// </summary>
        [Browsable(true)]
        [VisibleAttribute(true), DisplayIndexAttribute(10), Category("Atrybuty"), DisplayName("NAZWA")]
        [Description("Nazwa podmiotu")]
        [ColumnWidth(400)]
        public string Nazwa
        {
            get
            {
                // Type patterns never match null, so a null subject or any other subject type
                // falls to default and gives null.
                switch (EGB_Podmiot_)
                {
                    // The explicit PersonView conversion supplies the display name. Institutions
                    // use the full name from InstitutionView instead.
                    case EGB_OsobaFizyczna EGB_OsobaFizyczna_: return ((PersonView)EGB_OsobaFizyczna_).GetDisplayName();
                    case EGB_Instytucja EGB_Instytucja_: return ((InstitutionView)EGB_Instytucja_).NazwaPelna;
                    default: return null;
                }
            }

        }

        [Browsable(true)]
        [VisibleAttribute(true), DisplayIndexAttribute(11), Category("Atrybuty"), DisplayName("ADRES")]
        [Description("Adres podmiotu")]
        [ColumnWidth(400)]
        public string Adres
        {
            get
            {
                switch (EGB_Podmiot_)
                {
                    // A person is described by the registration address and an institution by its
                    // seat address, both formatted through the view conversions.
                    case EGB_OsobaFizyczna EGB_OsobaFizyczna_: return ((PersonView)EGB_OsobaFizyczna_).AdresZameldowania;
                    case EGB_Instytucja EGB_Instytucja_: return ((InstitutionView)EGB_Instytucja_).AdresSiedziby;
                    default: return null;
                }
            }
        }

        /// <summary>
        /// This and the next five properties split ADRES into parts. They are hidden by default
        /// (VisibleAttribute false) but stay browsable so they can be shown.
        /// </summary>
        [Browsable(true)]
        [VisibleAttribute(false), DisplayIndexAttribute(12), Category("Atrybuty"), DisplayName("ADRES (KRAJ)")]
        [Description("Adres podmiotu - kraj")]
        [ColumnWidth(120)]
        public string AdresKraj
        {
            get
            {
                switch (EGB_Podmiot_)
                {
                    // Null-conditional access yields null when the address reference or its
                    // TargetObject is missing, instead of throwing.
                    case EGB_OsobaFizyczna EGB_OsobaFizyczna_: return EGB_OsobaFizyczna_.AdresZameldowania?.TargetObject?.Kraj;
                    case EGB_Instytucja EGB_Instytucja_: return EGB_Instytucja_.AdresSiedziby?.TargetObject?.Kraj;
                }
                return null;
            }
        }

        [Browsable(true)]
        [VisibleAttribute(false), DisplayIndexAttribute(13), Category("Atrybuty"), DisplayName("ADRES (MIEJSCOWOŚĆ)")]
        [Description("Adres podmiotu - miejscowość")]
        [ColumnWidth(150)]
        public string AdresMiejscowosc
        {
            get
            {
                switch (EGB_Podmiot_)
                {
                    // Uses the same person and institution address sources as Adres, so the parts
                    // stay consistent with the combined column.
                    case EGB_OsobaFizyczna EGB_OsobaFizyczna_: return EGB_OsobaFizyczna_.AdresZameldowania?.TargetObject?.Miejscowosc;
                    case EGB_Instytucja EGB_Instytucja_: return EGB_Instytucja_.AdresSiedziby?.TargetObject?.Miejscowosc;
                }
                return null;
            }
        }

        [Browsable(true)]
        [VisibleAttribute(false), DisplayIndexAttribute(14), Category("Atrybuty"), DisplayName("ADRES (KOD POCZTOWY)")]
        [Description("Adres podmiotu - kod pocztowy")]
        [ColumnWidth(120)]
        public string AdresKodPocztowy
        {
            get
            {
                switch (EGB_Podmiot_)
                {
                    case EGB_OsobaFizyczna EGB_OsobaFizyczna_: return EGB_OsobaFizyczna_.AdresZameldowania?.TargetObject?.KodPocztowy;
                    case EGB_Instytucja EGB_Instytucja_: return EGB_Instytucja_.AdresSiedziby?.TargetObject?.KodPocztowy;
                }
                return null;
            }
        }

        [Browsable(true)]
        [VisibleAttribute(false), DisplayIndexAttribute(15), Category("Atrybuty"), DisplayName("ADRES (ULICA)")]
        [Description("Adres podmiotu - ulica")]
        [ColumnWidth(200)]
        public string AdresUlica
        {
            get
            {
                switch (EGB_Podmiot_)
                {
                    case EGB_OsobaFizyczna EGB_OsobaFizyczna_: return EGB_OsobaFizyczna_.AdresZameldowania?.TargetObject?.Ulica;
                    case EGB_Instytucja EGB_Instytucja_: return EGB_Instytucja_.AdresSiedziby?.TargetObject?.Ulica;
                }
                return null;
            }
        }

        [Browsable(true)]
        [VisibleAttribute(false), DisplayIndexAttribute(16), Category("Atrybuty"), DisplayName("ADRES (NR PORZĄDKOWY)")]
        [Description("Adres podmiotu - numer porządkowy")]
        [ColumnWidth(120)]
        public string AdresNumerPorzadkowy
        {
            get
            {
                switch (EGB_Podmiot_)
                {
                    case EGB_OsobaFizyczna EGB_OsobaFizyczna_: return EGB_OsobaFizyczna_.AdresZameldowania?.TargetObject?.NumerPorzadkowy;
                    case EGB_Instytucja EGB_Instytucja_: return EGB_Instytucja_.AdresSiedziby?.TargetObject?.NumerPorzadkowy;
                }
                return null;
            }
        }

        [Browsable(true)]
        [VisibleAttribute(false), DisplayIndexAttribute(17), Category("Atrybuty"), DisplayName("ADRES (NR LOKALU)")]
        [Description("Adres podmiotu - numer lokalu")]
        [ColumnWidth(120)]
        public string AdresNumerLokalu
        {
            get
            {
                switch (EGB_Podmiot_)
                {
                    case EGB_OsobaFizyczna EGB_OsobaFizyczna_: return EGB_OsobaFizyczna_.AdresZameldowania?.TargetObject?.NumerLokalu;
                    case EGB_Instytucja EGB_Instytucja_: return EGB_Instytucja_.AdresSiedziby?.TargetObject?.NumerLokalu;
                }
                return null;
            }
        }

        [Browsable(true)]
        [VisibleAttribute(true), DisplayIndexAttribute(18), Category("Atrybuty"), DisplayName("ADRES KORES")]
        [Description("Adres korespondencyjny podmiotu")]
        [ColumnWidth(400)]
        public string AdresKores
        {
            // Only natural persons have this address. It is read from AdresStalegoPobytu, so
            // institutions always get null.
            get
            {
                switch (EGB_Podmiot_)
                {
                    // Formatted through the PersonView conversion, as Adres is.
                    case EGB_OsobaFizyczna EGB_OsobaFizyczna_: return ((PersonView)EGB_OsobaFizyczna_).AdresStalegoPobytu;
                }
                return null;
            }
        }

        [Browsable(true)]
        [VisibleAttribute(false), DisplayIndexAttribute(19), Category("Atrybuty"), DisplayName("ADRES KORES (KRAJ)")]
        [Description("Adres korespondencyjny podmiotu - kraj")]
        [ColumnWidth(120)]
        public string AdresKoresKraj
        {
            get
            {
                // As with the other KORES parts, a switch with a single case: any non-person
                // subject, or a null subject, returns null.
                switch (EGB_Podmiot_)
                {
                    // Reads the same AdresStalegoPobytu reference as AdresKores, null-safe through
                    // TargetObject.
                    case EGB_OsobaFizyczna EGB_OsobaFizyczna_: return EGB_OsobaFizyczna_.AdresStalegoPobytu?.TargetObject?.Kraj;
                }
                return null;
            }
        }

        [Browsable(true)]
        [VisibleAttribute(false), DisplayIndexAttribute(20), Category("Atrybuty"), DisplayName("ADRES KORES (MIEJSCOWOŚĆ)")]
        [Description("Adres korespondencyjny podmiotu - miejscowość")]
        [ColumnWidth(150)]
        public string AdresKoresMiejscowosc
        {
            get
            {
                switch (EGB_Podmiot_)
                {
                    case EGB_OsobaFizyczna EGB_OsobaFizyczna_: return EGB_OsobaFizyczna_.AdresStalegoPobytu?.TargetObject?.Miejscowosc;
                }
                return null;
            }
        }

        [Browsable(true)]
        [VisibleAttribute(false), DisplayIndexAttribute(21), Category("Atrybuty"), DisplayName("ADRES KORES (KOD POCZTOWY)")]
        [Description("Adres korespondencyjny podmiotu - kod pocztowy")]
        [ColumnWidth(120)]
        public string AdresKoresKodPocztowy
        {
            get
            {
                switch (EGB_Podmiot_)
                {
                    case EGB_OsobaFizyczna EGB_OsobaFizyczna_: return EGB_OsobaFizyczna_.AdresStalegoPobytu?.TargetObject?.KodPocztowy;
                }
                return null;
            }
        }

        [Browsable(true)]
        [VisibleAttribute(false), DisplayIndexAttribute(22), Category("Atrybuty"), DisplayName("ADRES KORES (ULICA)")]
        [Description("Adres korespondencyjny podmiotu - ulica")]
        [ColumnWidth(200)]
        public string AdresKoresUlica
        {
            get
            {
                switch (EGB_Podmiot_)
                {
                    // Same pattern as the other KORES parts: a null reference or target gives
                    // null.
                    case EGB_OsobaFizyczna EGB_OsobaFizyczna_: return EGB_OsobaFizyczna_.AdresStalegoPobytu?.TargetObject?.Ulica;
                }
                return null;
            }
        }

        [Browsable(true)]
        [VisibleAttribute(false), DisplayIndexAttribute(23), Category("Atrybuty"), DisplayName("ADRES KORES (NR PORZĄDKOWY)")]
        [Description("Adres korespondencyjny podmiotu - numer porządkowy")]
        [ColumnWidth(120)]
        public string AdresKoresNumerPorzadkowy
        {
            get
            {
                switch (EGB_Podmiot_)
                {
                    case EGB_OsobaFizyczna EGB_OsobaFizyczna_: return EGB_OsobaFizyczna_.AdresStalegoPobytu?.TargetObject?.NumerPorzadkowy;
                }
                return null;
            }
        }

        [Browsable(true)]
        [VisibleAttribute(false), DisplayIndexAttribute(24), Category("Atrybuty"), DisplayName("ADRES KORES (NR LOKALU)")]
        [Description("Adres korespondencyjny podmiotu - numer lokalu")]
        [ColumnWidth(120)]
        public string AdresKoresNumerLokalu
        {
            get
            {
                switch (EGB_Podmiot_)
                {
                    case EGB_OsobaFizyczna EGB_OsobaFizyczna_: return EGB_OsobaFizyczna_.AdresStalegoPobytu?.TargetObject?.NumerLokalu;
                }
                return null;
            }
        }

        /// <summary>
        /// Multiline marks the column as possibly holding several joined values.
        /// </summary>
        [Browsable(true)]
        [VisibleAttribute(true), DisplayIndexAttribute(25), Category("Atrybuty"), DisplayName("LP PROTOKOŁU")]
        [Description("Pozycja w protokole ustalenia")]
        [MultilineAttribute(true)]
        [ColumnWidth(80)]
        public string Lp
        {
            get
            {
                // Duplicates are removed and the numbers sorted ascending. For example, segments
                // with Lp 5, 2, 5 give 2 then 5, joined by the separator. No matching segments
                // give an empty string.
                List<int> lp = Ustalenia_.Select(dzialki => dzialki.Lp).Distinct().ToList();
                lp.Sort();
                // The same separator is used for Lp, NrSzkicu and Spotkanie, so all three columns
                // are formatted alike.
                return string.Join(StringTable.CachedString18(), lp);
            }
        }

        [Browsable(true)]
        [VisibleAttribute(true), DisplayIndexAttribute(26), Category("Atrybuty"), DisplayName("NR SZKICU")]
        [Description("Numery szkiców")]
        [MultilineAttribute(true)]
        [ColumnWidth(60)]
        public string NrSzkicu
        {
            get
            {
                // SelectMany flattens each segment's sketch numbers before deduplicating. For
                // example, {3, 1} and {1} become 1, 3 after Sort.
                List<int> nrSzkicow = Ustalenia_.SelectMany(dzialki => dzialki.NrSzkicow).Distinct().ToList();
                nrSzkicow.Sort();
                return string.Join(StringTable.CachedString18(), nrSzkicow);
            }
        }

        /// <summary>
        /// Shares DisplayIndex 26 with NrSzkicu. Segments without a meeting are skipped, and
        /// deduplication compares the ToString text. The values are not sorted, so they keep the
        /// order in which each first appears in Ustalenia_.
        /// </summary>
        [Browsable(true)]
        [VisibleAttribute(true), DisplayIndexAttribute(26), Category("Atrybuty"), DisplayName("SPOTKANIA")]
        [Description("Spotkania")]
        [MultilineAttribute(true)]
        [ColumnWidth(200)]
        public string Spotkanie => string.Join(StringTable.CachedString18(), Ustalenia_.Where(dzialki => dzialki.Spotkanie != null).Select(dzialki => dzialki.Spotkanie.ToString()).Distinct());
    }
}

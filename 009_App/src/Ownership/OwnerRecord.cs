/*
 * Wraps one registry subject together with the boundary-point records on whose parcels it appears
 * as an owner, and exposes that subject as display-ready string properties. The constructor keeps
 * only the matching records, and every property is computed on each read from the two readonly
 * fields. The name and address getters check the subject's runtime type: a natural person is
 * tested first, then an institution, and any other subject type yields null. Address parts are
 * read through the referenced address's TargetObject with null propagation, so a missing reference
 * gives null instead of an exception.
 */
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
    /// Overrides FeatureMember from DeterminationBase so that base-class code works with the
    /// wrapped subject itself.
    /// </summary>
    [DisplayName("Wznowienie - wlasciciel")]
    [Category("Wznowienia")]
    internal class OwnerRecord : DeterminationBase
    {
        /// <summary>
        /// Assigned once in the constructor and read by every property. It may be any EGB_Podmiot
        /// subtype, but only EGB_OsobaFizyczna and EGB_Instytucja produce non-null names and
        /// addresses.
        /// </summary>
        private readonly EGB_Podmiot podmiot;

        /// <summary>
        /// Holds a new list built by the constructor's filter, not the list the caller passed in,
        /// so it contains only records naming this subject as an owner.
        /// </summary>
        private readonly List<BoundaryPointParcels> wznowienia;

        /// <summary>
        /// Returns the wrapped subject rather than a copy; Browsable(false) keeps it out of the
        /// attribute columns.
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember
        {
            get
            {
                return this.podmiot;
            }
        }

        [Browsable(false)]
        public EGB_Podmiot EGB_Podmiot
        {
            get
            {
                return this.podmiot;
            }
        }

        /// <summary>
        /// Exposes the internal list itself, so a caller that adds or removes records changes what
        /// PunktyGraniczne reports afterwards.
        /// </summary>
        [Browsable(false)]
        public List<BoundaryPointParcels> Wznowienia
        {
            get
            {
                return this.wznowienia;
            }
        }

        /// <summary>
        /// Uses the person's display name from PersonView, or the institution's full name from
        /// InstitutionView. Any other subject type gives null.
        /// </summary>
        [VisibleAttribute(true)]
        [DisplayIndex(10)]
        [Category("Atrybuty")]
        [DisplayName("NAZWA")]
        [Description("Nazwa podmiotu")]
        [ColumnWidth(400)]
        [Browsable(true)]
        public string Nazwa
        {
            get
            {
                // The same as-cast chain is repeated in each address getter below. The person
                // branch wins, so a subject that is a person never reaches the institution lookup.
                EGB_OsobaFizyczna egb_OsobaFizyczna = this.podmiot as EGB_OsobaFizyczna;
                EGB_Instytucja egb_Instytucja;
                if (egb_OsobaFizyczna == null)
                {
                    egb_Instytucja = (this.podmiot as EGB_Instytucja);
                    return (egb_Instytucja != null) ? ((InstitutionView)egb_Instytucja).NazwaPelna : null;
                }
                return ((PersonView)egb_OsobaFizyczna).GetDisplayName();
            }
        }

        /// <summary>
        /// For a person this is the registered-residence address (AdresZameldowania); for an
        /// institution it is the seat address (AdresSiedziby). Both are formatted through the view
        /// types.
        /// </summary>
        [VisibleAttribute(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("ADRES")]
        [Description("Adres podmiotu")]
        [ColumnWidth(400)]
        [Browsable(true)]
        public string Adres
        {
            get
            {
                EGB_OsobaFizyczna egb_OsobaFizyczna = this.podmiot as EGB_OsobaFizyczna;
                EGB_Instytucja egb_Instytucja;
                if (egb_OsobaFizyczna == null)
                {
                    egb_Instytucja = (this.podmiot as EGB_Instytucja);
                    return (egb_Instytucja != null) ? ((InstitutionView)egb_Instytucja).AdresSiedziby : null;
                }
                return ((PersonView)egb_OsobaFizyczna).AdresZameldowania;
            }
        }

        /// <summary>
        /// Each part getter follows the address reference to its TargetObject and reads one field.
        /// For example, a person whose AdresZameldowania is null gets null here, and so does one
        /// whose reference exists but whose TargetObject is null.
        /// </summary>
        [VisibleAttribute(false)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("ADRES (KRAJ)")]
        [Description("Adres podmiotu - kraj")]
        [ColumnWidth(120)]
        [Browsable(true)]
        public string AdresKraj
        {
            get
            {
                EGB_OsobaFizyczna egb_OsobaFizyczna = this.podmiot as EGB_OsobaFizyczna;
                EGB_Instytucja egb_Instytucja;
                if (egb_OsobaFizyczna == null)
                {
                    egb_Instytucja = (this.podmiot as EGB_Instytucja);
                    return (egb_Instytucja != null) ? egb_Instytucja.AdresSiedziby?.TargetObject?.Kraj : null;
                }
                return egb_OsobaFizyczna.AdresZameldowania?.TargetObject?.Kraj;
            }
        }

        /// <summary>
        /// Same lookup as AdresKraj, reading Miejscowosc from the person's registered address or
        /// the institution's seat.
        /// </summary>
        [VisibleAttribute(false)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("ADRES (MIEJSCOWOŚĆ)")]
        [Description("Adres podmiotu - miejscowość")]
        [ColumnWidth(150)]
        [Browsable(true)]
        public string AdresMiejscowosc
        {
            get
            {
                EGB_OsobaFizyczna egb_OsobaFizyczna = this.podmiot as EGB_OsobaFizyczna;
                EGB_Instytucja egb_Instytucja;
                if (egb_OsobaFizyczna == null)
                {
                    egb_Instytucja = (this.podmiot as EGB_Instytucja);
                    return (egb_Instytucja != null) ? egb_Instytucja.AdresSiedziby?.TargetObject?.Miejscowosc : null;
                }
                return egb_OsobaFizyczna.AdresZameldowania?.TargetObject?.Miejscowosc;
            }
        }

        /// <summary>
        /// Same lookup as AdresKraj, reading KodPocztowy.
        /// </summary>
        [VisibleAttribute(false)]
        [DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("ADRES (KOD POCZTOWY)")]
        [Description("Adres podmiotu - kod pocztowy")]
        [ColumnWidth(120)]
        [Browsable(true)]
        public string AdresKodPocztowy
        {
            get
            {
                EGB_OsobaFizyczna egb_OsobaFizyczna = this.podmiot as EGB_OsobaFizyczna;
                EGB_Instytucja egb_Instytucja;
                if (egb_OsobaFizyczna == null)
                {
                    egb_Instytucja = (this.podmiot as EGB_Instytucja);
                    return (egb_Instytucja != null) ? egb_Instytucja.AdresSiedziby?.TargetObject?.KodPocztowy : null;
                }
                return egb_OsobaFizyczna.AdresZameldowania?.TargetObject?.KodPocztowy;
            }
        }

        /// <summary>
        /// Same lookup as AdresKraj, reading Ulica.
        /// </summary>
        [VisibleAttribute(false)]
        [DisplayIndex(15)]
        [Category("Atrybuty")]
        [DisplayName("ADRES (ULICA)")]
        [Description("Adres podmiotu - ulica")]
        [ColumnWidth(200)]
        [Browsable(true)]
        public string AdresUlica
        {
            get
            {
                EGB_OsobaFizyczna egb_OsobaFizyczna = this.podmiot as EGB_OsobaFizyczna;
                EGB_Instytucja egb_Instytucja;
                if (egb_OsobaFizyczna == null)
                {
                    egb_Instytucja = (this.podmiot as EGB_Instytucja);
                    return (egb_Instytucja != null) ? egb_Instytucja.AdresSiedziby?.TargetObject?.Ulica : null;
                }
                return egb_OsobaFizyczna.AdresZameldowania?.TargetObject?.Ulica;
            }
        }

        /// <summary>
        /// Same lookup as AdresKraj, reading NumerPorzadkowy.
        /// </summary>
        [VisibleAttribute(false)]
        [DisplayIndex(16)]
        [Category("Atrybuty")]
        [DisplayName("ADRES (NR PORZĄDKOWY)")]
        [Description("Adres podmiotu - numer porządkowy")]
        [ColumnWidth(120)]
        [Browsable(true)]
        public string AdresNumerPorzadkowy
        {
            get
            {
                EGB_OsobaFizyczna egb_OsobaFizyczna = this.podmiot as EGB_OsobaFizyczna;
                EGB_Instytucja egb_Instytucja;
                if (egb_OsobaFizyczna == null)
                {
                    egb_Instytucja = (this.podmiot as EGB_Instytucja);
                    return (egb_Instytucja != null) ? egb_Instytucja.AdresSiedziby?.TargetObject?.NumerPorzadkowy : null;
                }
                return egb_OsobaFizyczna.AdresZameldowania?.TargetObject?.NumerPorzadkowy;
            }
        }

        /// <summary>
        /// Same lookup as AdresKraj, reading NumerLokalu.
        /// </summary>
        [VisibleAttribute(false)]
        [DisplayIndex(17)]
        [Category("Atrybuty")]
        [DisplayName("ADRES (NR LOKALU)")]
        [Description("Adres podmiotu - numer lokalu")]
        [ColumnWidth(120)]
        [Browsable(true)]
        public string AdresNumerLokalu
        {
            get
            {
                EGB_OsobaFizyczna egb_OsobaFizyczna = this.podmiot as EGB_OsobaFizyczna;
                EGB_Instytucja egb_Instytucja;
                if (egb_OsobaFizyczna == null)
                {
                    egb_Instytucja = (this.podmiot as EGB_Instytucja);
                    return (egb_Instytucja != null) ? egb_Instytucja.AdresSiedziby?.TargetObject?.NumerLokalu : null;
                }
                return egb_OsobaFizyczna.AdresZameldowania?.TargetObject?.NumerLokalu;
            }
        }

        /// <summary>
        /// Only a natural person has a value here, taken from AdresStalegoPobytu through
        /// PersonView. An institution or any other subject type always gets null, even though
        /// institutions do have a seat address.
        /// </summary>
        [VisibleAttribute(true)]
        [DisplayIndex(18)]
        [Category("Atrybuty")]
        [DisplayName("ADRES KORES")]
        [Description("Adres korespondencyjny podmiotu")]
        [ColumnWidth(400)]
        [Browsable(true)]
        public string AdresKores
        {
            get
            {
                EGB_OsobaFizyczna egb_OsobaFizyczna = this.podmiot as EGB_OsobaFizyczna;
                return egb_OsobaFizyczna != null ? ((PersonView)egb_OsobaFizyczna).AdresStalegoPobytu : null;
            }
        }

        /// <summary>
        /// Follows the person's AdresStalegoPobytu to its TargetObject; institutions and other
        /// types get null, as do persons without that reference.
        /// </summary>
        [VisibleAttribute(false)]
        [DisplayIndex(19)]
        [Category("Atrybuty")]
        [DisplayName("ADRES KORES (KRAJ)")]
        [Description("Adres korespondencyjny podmiotu - kraj")]
        [ColumnWidth(120)]
        [Browsable(true)]
        public string AdresKoresKraj
        {
            get
            {
                EGB_OsobaFizyczna egb_OsobaFizyczna = this.podmiot as EGB_OsobaFizyczna;
                return egb_OsobaFizyczna != null ? egb_OsobaFizyczna.AdresStalegoPobytu?.TargetObject?.Kraj : null;
            }
        }

        /// <summary>
        /// Same as AdresKoresKraj, reading Miejscowosc.
        /// </summary>
        [VisibleAttribute(false)]
        [DisplayIndex(20)]
        [Category("Atrybuty")]
        [DisplayName("ADRES KORES (MIEJSCOWOŚĆ)")]
        [Description("Adres korespondencyjny podmiotu - miejscowość")]
        [ColumnWidth(150)]
        [Browsable(true)]
        public string AdresKoresMiejscowosc
        {
            get
            {
                EGB_OsobaFizyczna egb_OsobaFizyczna = this.podmiot as EGB_OsobaFizyczna;
                return egb_OsobaFizyczna != null ? egb_OsobaFizyczna.AdresStalegoPobytu?.TargetObject?.Miejscowosc : null;
            }
        }

        /// <summary>
        /// Same as AdresKoresKraj, reading KodPocztowy.
        /// </summary>
        [VisibleAttribute(false)]
        [DisplayIndex(21)]
        [Category("Atrybuty")]
        [DisplayName("ADRES KORES (KOD POCZTOWY)")]
        [Description("Adres korespondencyjny podmiotu - kod pocztowy")]
        [ColumnWidth(120)]
        [Browsable(true)]
        public string AdresKoresKodPocztowy
        {
            get
            {
                EGB_OsobaFizyczna egb_OsobaFizyczna = this.podmiot as EGB_OsobaFizyczna;
                return egb_OsobaFizyczna != null ? egb_OsobaFizyczna.AdresStalegoPobytu?.TargetObject?.KodPocztowy : null;
            }
        }

        /// <summary>
        /// Same as AdresKoresKraj, reading Ulica.
        /// </summary>
        [VisibleAttribute(false)]
        [DisplayIndex(22)]
        [Category("Atrybuty")]
        [DisplayName("ADRES KORES (ULICA)")]
        [Description("Adres korespondencyjny podmiotu - ulica")]
        [ColumnWidth(200)]
        [Browsable(true)]
        public string AdresKoresUlica
        {
            get
            {
                EGB_OsobaFizyczna egb_OsobaFizyczna = this.podmiot as EGB_OsobaFizyczna;
                return egb_OsobaFizyczna != null ? egb_OsobaFizyczna.AdresStalegoPobytu?.TargetObject?.Ulica : null;
            }
        }

        /// <summary>
        /// Same as AdresKoresKraj, reading NumerPorzadkowy.
        /// </summary>
        [VisibleAttribute(false)]
        [DisplayIndex(23)]
        [Category("Atrybuty")]
        [DisplayName("ADRES KORES (NR PORZĄDKOWY)")]
        [Description("Adres korespondencyjny podmiotu - numer porządkowy")]
        [ColumnWidth(120)]
        [Browsable(true)]
        public string AdresKoresNumerPorzadkowy
        {
            get
            {
                EGB_OsobaFizyczna egb_OsobaFizyczna = this.podmiot as EGB_OsobaFizyczna;
                return egb_OsobaFizyczna != null ? egb_OsobaFizyczna.AdresStalegoPobytu?.TargetObject?.NumerPorzadkowy : null;
            }
        }

        /// <summary>
        /// Same as AdresKoresKraj, reading NumerLokalu.
        /// </summary>
        [VisibleAttribute(false)]
        [DisplayIndex(24)]
        [Category("Atrybuty")]
        [DisplayName("ADRES KORES (NR LOKALU)")]
        [Description("Adres korespondencyjny podmiotu - numer lokalu")]
        [ColumnWidth(120)]
        [Browsable(true)]
        public string AdresKoresNumerLokalu
        {
            get
            {
                EGB_OsobaFizyczna egb_OsobaFizyczna = this.podmiot as EGB_OsobaFizyczna;
                return egb_OsobaFizyczna != null ? egb_OsobaFizyczna.AdresStalegoPobytu?.TargetObject?.NumerLokalu : null;
            }
        }

        /// <summary>
        /// Joins the point identifiers of the filtered records with the separator returned by
        /// StringTable.CachedString18. A point shared by several records is listed once, because
        /// Distinct removes repeated ids before joining.
        /// </summary>
        [VisibleAttribute(true)]
        [DisplayIndex(25)]
        [Category("Atrybuty")]
        [DisplayName("Punkty graniczne")]
        [Description("Punkty graniczne dla właściciela")]
        [Multiline(true)]
        [ColumnWidth(150)]
        [Browsable(true)]
        public string PunktyGraniczne
        {
            get
            {
                // A record whose EGB_PunktGraniczny is null contributes a null id. string.Join
                // writes a null element as an empty string, so such records leave an empty entry
                // between separators. For ids "P1", "P1", "P2", Distinct yields "P1" and "P2", and
                // the result is "P1", the separator, then "P2".
                return string.Join(StringTable.CachedString18(), wznowienia.Select<BoundaryPointParcels, string>((BoundaryPointParcels f) => f.EGB_PunktGraniczny?.IdPunktu).Distinct<string>());
            }
        }

        /// <summary>
        /// podmiot must be non-null whenever the incoming list has records, because its Id is read
        /// inside the filter. The list must be non-null, and each of the ten owner collections must
        /// be non-null on every record the filter reaches.
        /// </summary>
        internal OwnerRecord(EGB_Podmiot podmiot, List<BoundaryPointParcels> wznowienia)
        {
            this.podmiot = podmiot;
            // A record is kept if the subject's Id equals, by ==, the Id of any owner in the five
            // grouped lists for parcels A to E or in the five individual lists. The || chain stops
            // at the first match: a record where the subject appears only in
            // DzialkaCWlascicielePojedynczo is still kept after nine lists are checked, and a
            // record listing it nowhere is dropped. ToList runs the filter once here, so the
            // result is a fixed list and later changes to the caller's list are not seen.
            this.wznowienia = wznowienia.Where((BoundaryPointParcels f) => f.DzialkaAWlasciciele.Any((EGB_Podmiot p) => p.Id == podmiot.Id) || f.DzialkaBWlasciciele.Any((EGB_Podmiot p) => p.Id == podmiot.Id) || f.DzialkaCWlasciciele.Any((EGB_Podmiot p) => p.Id == podmiot.Id) || f.DzialkaDWlasciciele.Any((EGB_Podmiot p) => p.Id == podmiot.Id) || f.DzialkaEWlasciciele.Any((EGB_Podmiot p) => p.Id == podmiot.Id) || f.DzialkaAWlascicielePojedynczo.Any((FeatureMember p) => p.Id == podmiot.Id) || f.DzialkaBWlascicielePojedynczo.Any((FeatureMember p) => p.Id == podmiot.Id) || f.DzialkaCWlascicielePojedynczo.Any((FeatureMember p) => p.Id == podmiot.Id) || f.DzialkaDWlascicielePojedynczo.Any((FeatureMember p) => p.Id == podmiot.Id) || f.DzialkaEWlascicielePojedynczo.Any((FeatureMember p) => p.Id == podmiot.Id)).ToList<BoundaryPointParcels>();
        }
    }
}

/*
 * Holds, for a boundary point or a boundary segment, the parcels that meet there, together with
 * ownership text and lists worked out from those parcels for display. BoundaryPointParcels carries
 * one point and up to five parcel slots. BoundarySegment carries one or more line segments, their
 * ids and end-point pairs, two parcels, sketches and a meeting record. Each parcel setter calls
 * ParcelOwnership once and caches land-register numbers, owner strings, owner subjects and owner
 * features, so those getters only return stored values. Parcel numbers and the two administrative
 * names are instead evaluated again on every read.
 */
using App.Resources;
using Cadastre;
using GMLLib2;
using GMLLib2.EGiB;
using GMLLib2.GML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace App.DataBrowser
{
	/// <summary>
	/// Point record. The constructor sends every parcel through its property setter, so the
	/// ownership caches for all five slots are filled before the object is returned.
	/// </summary>
	internal class BoundaryPointParcels
	{
		/// <summary>
		/// Defaults to a fresh GUID string for each instance. The constructor replaces it only when
		/// a non-empty source id is passed.
		/// </summary>
		internal string Id => id;

		internal EGB_PunktGraniczny EGB_PunktGraniczny { get => boundaryPoint; set => boundaryPoint = value; }
		internal int IdPunktu { get => pointId; set => pointId = value; }

		/// <summary>
		/// Setting a parcel recomputes all five cached values for that slot in one go. The cached
		/// strings are fixed at assignment, so set the property again if the parcel's ownership
		/// data changes. ParcelB to ParcelE follow the same pattern.
		/// </summary>
		internal EGB_DzialkaEwidencyjna ParcelA
		{
			get => parcelA;
			set
			{
				parcelA = value;

				parcelALandRegister = ParcelOwnership.LandRegisterNumbers(value);
				parcelAOwners = ParcelOwnership.Owners(value);
				parcelAOwnersSeparately = ParcelOwnership.OwnersSeparately(value, true);

				parcelAOwnerList = ParcelOwnership.OwnerSubjects(value);
				parcelAOwnerFeatures = ParcelOwnership.OwnerFeatures(value);
			}
		}
		internal EGB_DzialkaEwidencyjna ParcelB
		{
			get => parcelB;
			set
			{
				parcelB = value;

				parcelBLandRegister = ParcelOwnership.LandRegisterNumbers(value);
				parcelBOwners = ParcelOwnership.Owners(value);
				parcelBOwnersSeparately = ParcelOwnership.OwnersSeparately(value, true);

				parcelBOwnerList = ParcelOwnership.OwnerSubjects(value);
				parcelBOwnerFeatures = ParcelOwnership.OwnerFeatures(value);
			}
		}
		internal EGB_DzialkaEwidencyjna ParcelC
		{
			get => parcelC;
			set
			{
				parcelC = value;

				parcelCLandRegister = ParcelOwnership.LandRegisterNumbers(value);
				parcelCOwners = ParcelOwnership.Owners(value);
				parcelCOwnersSeparately = ParcelOwnership.OwnersSeparately(value, true);

				parcelCOwnerList = ParcelOwnership.OwnerSubjects(value);
				parcelCOwnerFeatures = ParcelOwnership.OwnerFeatures(value);
			}
		}
		internal EGB_DzialkaEwidencyjna ParcelD
		{
			get => parcelD;
			set
			{
				parcelD = value;

				parcelDLandRegister = ParcelOwnership.LandRegisterNumbers(value);
				parcelDOwners = ParcelOwnership.Owners(value);
				parcelDOwnersSeparately = ParcelOwnership.OwnersSeparately(value, true);

				parcelDOwnerList = ParcelOwnership.OwnerSubjects(value);
				parcelDOwnerFeatures = ParcelOwnership.OwnerFeatures(value);
			}
		}
		internal EGB_DzialkaEwidencyjna ParcelE
		{
			get => parcelE;
			set
			{
				parcelE = value;

				parcelELandRegister = ParcelOwnership.LandRegisterNumbers(value);
				parcelEOwners = ParcelOwnership.Owners(value);
				parcelEOwnersSeparately = ParcelOwnership.OwnersSeparately(value, true);

				parcelEOwnerList = ParcelOwnership.OwnerSubjects(value);
				parcelEOwnerFeatures = ParcelOwnership.OwnerFeatures(value);
			}
		}

		/// <summary>
		/// These return the cached list instances themselves rather than copies, so a caller that
		/// edits a returned list changes this object's state.
		/// </summary>
		internal List<EGB_Podmiot> DzialkaAWlasciciele => parcelAOwnerList;
		internal List<EGB_Podmiot> DzialkaBWlasciciele => parcelBOwnerList;
		internal List<EGB_Podmiot> DzialkaCWlasciciele => parcelCOwnerList;
		internal List<EGB_Podmiot> DzialkaDWlasciciele => parcelDOwnerList;
		internal List<EGB_Podmiot> DzialkaEWlasciciele => parcelEOwnerList;

		internal List<FeatureMember> DzialkaAWlascicielePojedynczo => parcelAOwnerFeatures;
		internal List<FeatureMember> DzialkaBWlascicielePojedynczo => parcelBOwnerFeatures;
		internal List<FeatureMember> DzialkaCWlascicielePojedynczo => parcelCOwnerFeatures;
		internal List<FeatureMember> DzialkaDWlascicielePojedynczo => parcelDOwnerFeatures;
		internal List<FeatureMember> DzialkaEWlascicielePojedynczo => parcelEOwnerFeatures;

		/// <summary>
		/// Reads the setting on every access: when it is on, the full parcel id is returned,
		/// otherwise the parcel number. With no parcel in the slot the result is null.
		/// </summary>
		internal string DzialkaAnr => AppSettings.Default.UstaleniaIWznowienia_PelnyIdDzialki ? parcelA?.IdDzialki : parcelA?.NrDzialki;
		internal string DzialkaBnr => AppSettings.Default.UstaleniaIWznowienia_PelnyIdDzialki ? parcelB?.IdDzialki : parcelB?.NrDzialki;
		internal string DzialkaCnr => AppSettings.Default.UstaleniaIWznowienia_PelnyIdDzialki ? parcelC?.IdDzialki : parcelC?.NrDzialki;
		internal string DzialkaDnr => AppSettings.Default.UstaleniaIWznowienia_PelnyIdDzialki ? parcelD?.IdDzialki : parcelD?.NrDzialki;
		internal string DzialkaEnr => AppSettings.Default.UstaleniaIWznowienia_PelnyIdDzialki ? parcelE?.IdDzialki : parcelE?.NrDzialki;
		internal string DzialkaAkw => parcelALandRegister;
		internal string DzialkaBkw => parcelBLandRegister;
		internal string DzialkaCkw => parcelCLandRegister;
		internal string DzialkaDkw => parcelDLandRegister;
		internal string DzialkaEkw => parcelELandRegister;
		internal string DzialkaAwl => parcelAOwners;
		internal string DzialkaBwl => parcelBOwners;
		internal string DzialkaCwl => parcelCOwners;
		internal string DzialkaDwl => parcelDOwners;
		internal string DzialkaEwl => parcelEOwners;
		internal string DzialkaAwlPojedynczo => parcelAOwnersSeparately;
		internal string DzialkaBwlPojedynczo => parcelBOwnersSeparately;
		internal string DzialkaCwlPojedynczo => parcelCOwnersSeparately;
		internal string DzialkaDwlPojedynczo => parcelDOwnersSeparately;
		internal string DzialkaEwlPojedynczo => parcelEOwnersSeparately;

		/// <summary>
		/// Both values come from ParcelA only, and any null link in the chain yields null. JEW
		/// follows one reference further than Obreb, going from the object Obreb prints to that
		/// object's LokalizacjaObrebu target.
		/// </summary>
		internal string JEW => parcelA?.JRG2?.TargetObject?.LokalizacjaJRG?.TargetObject?.LokalizacjaObrebu?.TargetObject?.ToString();
		internal string Obreb => parcelA?.JRG2?.TargetObject?.LokalizacjaJRG?.TargetObject?.ToString();

		internal BoundaryPointParcels(EGB_PunktGraniczny pgr, int idPunktu, EGB_DzialkaEwidencyjna DzialkaA, EGB_DzialkaEwidencyjna DzialkaB, EGB_DzialkaEwidencyjna DzialkaC, EGB_DzialkaEwidencyjna DzialkaD, EGB_DzialkaEwidencyjna DzialkaE, string idZrod = null)
		{
			EGB_PunktGraniczny = pgr;

			IdPunktu = idPunktu;

			ParcelA = DzialkaA;
			ParcelB = DzialkaB;
			ParcelC = DzialkaC;
			ParcelD = DzialkaD;
			ParcelE = DzialkaE;

			// A null or empty idZrod keeps the GUID from the field initializer, because that
			// initializer runs before this body.
			if (!string.IsNullOrEmpty(idZrod))
			{
				id = idZrod;
			}
		}
		/// <summary>
		/// Although readonly, this field can still be assigned in the constructor, which is where a
		/// supplied source id overrides the GUID.
		/// </summary>
		private readonly string id = Guid.NewGuid().ToString();
		private EGB_PunktGraniczny boundaryPoint;
		private int pointId;
		private EGB_DzialkaEwidencyjna parcelA;
		private EGB_DzialkaEwidencyjna parcelB;
		private EGB_DzialkaEwidencyjna parcelC;
		private EGB_DzialkaEwidencyjna parcelD;
		private EGB_DzialkaEwidencyjna parcelE;
		private string parcelALandRegister;
		private string parcelBLandRegister;
		private string parcelCLandRegister;
		private string parcelDLandRegister;
		private string parcelELandRegister;
		private string parcelAOwners;
		private string parcelBOwners;
		private string parcelCOwners;
		private string parcelDOwners;
		private string parcelEOwners;
		private string parcelAOwnersSeparately;
		private string parcelBOwnersSeparately;
		private string parcelCOwnersSeparately;
		private string parcelDOwnersSeparately;
		private string parcelEOwnersSeparately;
		/// <summary>
		/// These initial empty lists are replaced as soon as the constructor's setter calls assign
		/// whatever ParcelOwnership returns.
		/// </summary>
		private List<EGB_Podmiot> parcelAOwnerList = new List<EGB_Podmiot>();
		private List<FeatureMember> parcelAOwnerFeatures = new List<FeatureMember>();
		private List<EGB_Podmiot> parcelBOwnerList = new List<EGB_Podmiot>();
		private List<FeatureMember> parcelBOwnerFeatures = new List<FeatureMember>();
		private List<EGB_Podmiot> parcelCOwnerList = new List<EGB_Podmiot>();
		private List<FeatureMember> parcelCOwnerFeatures = new List<FeatureMember>();
		private List<EGB_Podmiot> parcelDOwnerList = new List<EGB_Podmiot>();
		private List<FeatureMember> parcelDOwnerFeatures = new List<FeatureMember>();
		private List<EGB_Podmiot> parcelEOwnerList = new List<EGB_Podmiot>();
		private List<FeatureMember> parcelEOwnerFeatures = new List<FeatureMember>();
	}
	/// <summary>
	/// Boundary between two parcels, made of one or more line segments. The segment ids in
	/// IdOdcinkow key the end-point pairs in OdcinkiPgr. The single-segment constructor fills
	/// Geometry, IdOdcinkow and Odcinki as parallel one-element lists.
	/// </summary>
	internal class BoundarySegment
	{
		internal List<NetTopologySuite.Geometries.Geometry> Geometry { get => geometry; set => geometry = value; }
		internal List<int> IdOdcinkow { get => segmentIds; set => segmentIds = value; }
		internal Dictionary<int, (EGB_PunktGraniczny, EGB_PunktGraniczny)> OdcinkiPgr => segmentPoints;
		/// <summary>
		/// Id sorts IdOdcinkow in place before joining the ids with the separator, so reading Id
		/// reorders the list that IdOdcinkow exposes. For example, ids 7, 3, 5 give 3, 5 and 7
		/// joined by the separator, and the list stays in that order afterwards.
		/// </summary>
		internal string Id
		{
			get
			{
				IdOdcinkow.Sort();
				return string.Join(separator, IdOdcinkow);
			}
		}
		/// <summary>
		/// Ordinal supplied by the caller; nothing in this class changes it.
		/// </summary>
		internal int Lp { get => ordinal; set => ordinal = value; }
		internal List<LineSegment> Odcinki { get => segments; set => segments = value; }

		internal EGB_DzialkaEwidencyjna ParcelA
		{
			get => parcelA;
			set
			{
				parcelA = value;

				parcelALandRegister = ParcelOwnership.LandRegisterNumbers(value);
				parcelAOwners = ParcelOwnership.Owners(value);
				parcelAOwnersSeparately = ParcelOwnership.OwnersSeparately(value, true);

				parcelAOwnerList = ParcelOwnership.OwnerSubjects(value);
				parcelAOwnerFeatures = ParcelOwnership.OwnerFeatures(value);
			}
		}
		internal EGB_DzialkaEwidencyjna ParcelB
		{
			get => parcelB;
			set
			{
				parcelB = value;

				parcelBLandRegister = ParcelOwnership.LandRegisterNumbers(value);
				parcelBOwners = ParcelOwnership.Owners(value);
				parcelBOwnersSeparately = ParcelOwnership.OwnersSeparately(value, true);

				parcelBOwnerList = ParcelOwnership.OwnerSubjects(value);
				parcelBOwnerFeatures = ParcelOwnership.OwnerFeatures(value);
			}
		}
		internal List<SketchRecord> Szkice { get => sketches; set => sketches = value; }
		/// <summary>
		/// Joins a sorted copy of the sketch numbers with the same separator, leaving Szkice itself
		/// unsorted. With no sketches the result is an empty string.
		/// </summary>
		internal string NrSzkicu
		{
			get
			{
				List<int> list = Szkice.Select(p => p.Nr).ToList();
				list.Sort();

				return string.Join(separator, list);
			}
		}
		/// <summary>
		/// Unsorted and lazy: Szkice is enumerated each time the sequence is iterated.
		/// </summary>
		internal IEnumerable<int> NrSzkicow => Szkice.Select(p=>p.Nr);

		internal MeetingRecord Spotkanie { get => meeting; set => meeting = value; }

		/// <summary>
		/// Only two parcel slots exist here, against five in BoundaryPointParcels.
		/// </summary>
		internal List<EGB_Podmiot> DzialkaAWlasciciele => parcelAOwnerList;
		internal List<EGB_Podmiot> DzialkaBWlasciciele => parcelBOwnerList;
		internal List<FeatureMember> DzialkaAWlascicielePojedynczo => parcelAOwnerFeatures;
		internal List<FeatureMember> DzialkaBWlascicielePojedynczo => parcelBOwnerFeatures;

		internal string DzialkaAnr => AppSettings.Default.UstaleniaIWznowienia_PelnyIdDzialki ? parcelA?.IdDzialki : parcelA?.NrDzialki;
		internal string DzialkaBnr => AppSettings.Default.UstaleniaIWznowienia_PelnyIdDzialki ? parcelB?.IdDzialki : parcelB?.NrDzialki;
		internal string DzialkaAkw => parcelALandRegister;
		internal string DzialkaBkw => parcelBLandRegister;
		internal string DzialkaAwl => parcelAOwners;
		internal string DzialkaBwl => parcelBOwners;
		internal string DzialkaAwlPojedynczo => parcelAOwnersSeparately;
		internal string DzialkaBwlPojedynczo => parcelBOwnersSeparately;

		internal string JEW => parcelA?.JRG2?.TargetObject?.LokalizacjaJRG?.TargetObject?.LokalizacjaObrebu?.TargetObject?.ToString();
		internal string Obreb => parcelA?.JRG2?.TargetObject?.LokalizacjaJRG?.TargetObject?.ToString();

		/// <summary>
		/// Multi-segment constructor. Null lists become empty ones, but any non-null lists and the
		/// dictionary are stored as given, not copied. Sketches keep the empty default list and the
		/// meeting stays null when those arguments are null.
		/// </summary>
		internal BoundarySegment(List<NetTopologySuite.Geometries.Geometry> geometry, List<int> IdOdcinkow, int Lp, List<LineSegment> odcinki, EGB_DzialkaEwidencyjna DzialkaA, EGB_DzialkaEwidencyjna DzialkaB, Dictionary<int, (EGB_PunktGraniczny, EGB_PunktGraniczny)> OdcinkiPgr, List<SketchRecord> szkice = null, MeetingRecord spotkanie = null)
		{
			if (geometry == null)
			{
				geometry = new List<NetTopologySuite.Geometries.Geometry>();
			}
			Geometry = geometry;

			if (IdOdcinkow == null)
			{
				IdOdcinkow = new List<int>();
			}
			this.IdOdcinkow = IdOdcinkow;

			this.Lp = Lp;

			if (odcinki == null)
			{
				odcinki = new List<LineSegment>();
			}
			Odcinki = odcinki;

			ParcelA = DzialkaA;
			ParcelB = DzialkaB;

			if (szkice != null)
			{
				sketches = szkice;
			}

			// Replaces the empty dictionary from the field initializer with the caller's instance.
			segmentPoints = OdcinkiPgr;

			if (spotkanie != null)
			{
				meeting = spotkanie;
			}
		}
		/// <summary>
		/// Single-segment constructor. Each value is wrapped in a new one-element list, and pgr_od
		/// and pgr_do are recorded as a pair under IdOdcinka.
		/// </summary>
		internal BoundarySegment(NetTopologySuite.Geometries.Geometry geometry, int IdOdcinka, int Lp, LineSegment odcinki, EGB_DzialkaEwidencyjna DzialkaA, EGB_DzialkaEwidencyjna DzialkaB, EGB_PunktGraniczny pgr_od, EGB_PunktGraniczny pgr_do, SketchRecord szkic = null, MeetingRecord spotkanie = null)
		{
			Geometry = new List<NetTopologySuite.Geometries.Geometry> { geometry };

			IdOdcinkow = new List<int> { IdOdcinka };

			this.Lp = Lp;
			segments = new List<LineSegment> { odcinki };

			ParcelA = DzialkaA;
			ParcelB = DzialkaB;

			if (szkic != null)
			{
				sketches = new List<SketchRecord> { szkic };
			}

			// Dictionary.Add throws on an existing key, but the dictionary was just created by the
			// field initializer, so this single insert cannot collide.
			segmentPoints.Add(IdOdcinka, (pgr_od, pgr_do));

			if (spotkanie != null)
			{
				meeting = spotkanie;
			}
		}
		/// <summary>
		/// The copy swaps the parcels, so its ParcelA is this instance's ParcelB and vice versa,
		/// and its setters recompute the ownership caches. All lists, the dictionary and the
		/// meeting are shared with this instance, so sorting ids by reading Id on either object
		/// affects both.
		/// </summary>
		internal BoundarySegment Clone()
		{
			return new BoundarySegment(Geometry, IdOdcinkow, Lp, Odcinki, ParcelB, ParcelA, OdcinkiPgr, Szkice, Spotkanie);
		}

		/// <summary>
		/// Separator used by both Id and NrSzkicu.
		/// </summary>
		private readonly string separator = StringTable.StringAt1123();
		private List<NetTopologySuite.Geometries.Geometry> geometry;
		private List<int> segmentIds;
		private Dictionary<int, (EGB_PunktGraniczny, EGB_PunktGraniczny)> segmentPoints = new Dictionary<int, (EGB_PunktGraniczny, EGB_PunktGraniczny)>();
		private int ordinal;
		private List<LineSegment> segments;
		/// <summary>
		/// Starts empty so NrSzkicu and NrSzkicow still work when no sketch was supplied.
		/// </summary>
		private List<SketchRecord> sketches = new List<SketchRecord>();
		private EGB_DzialkaEwidencyjna parcelA;
		private EGB_DzialkaEwidencyjna parcelB;
		private MeetingRecord meeting;
		private List<EGB_Podmiot> parcelAOwnerList = new List<EGB_Podmiot>();
		private List<FeatureMember> parcelAOwnerFeatures = new List<FeatureMember>();
		private List<EGB_Podmiot> parcelBOwnerList = new List<EGB_Podmiot>();
		private List<FeatureMember> parcelBOwnerFeatures = new List<FeatureMember>();
		private string parcelALandRegister;
		private string parcelBLandRegister;
		private string parcelAOwners;
		private string parcelBOwners;
		private string parcelAOwnersSeparately;
		private string parcelBOwnersSeparately;
	}
}

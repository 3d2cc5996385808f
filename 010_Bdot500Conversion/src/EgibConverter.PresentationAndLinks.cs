/*
 * Converts source cartographic objects and cross-object links into the target EGiB model.
 * BuildPresentation builds a graphic presentation from a cartographic object, using
 * ToModelGeometry for each geometry and ToLabel for each label. The Reference helpers each turn a
 * source object into a typed link that keeps only its Href, wrapped in an XLink, plus a
 * string-table value that differs per link kind. GeneralObjectState gives a constructible
 * EGB_OgolnyObiekt for building general-object states.
 */
using System;
using System.Linq;
using App.Resources;
using GMLLib;
using GMLLib2.EGiB;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;

namespace Bdot500Conversion
{
	public static partial class EgibConverter
	{
		/// <summary>
		/// Geometry and rotation use null-conditional access, so a missing Geom list gives a null
		/// geometry list and a missing KatObrotu gives a null angle. The rotation factor 1/360·2π
		/// turns degrees into radians, e.g. 90 becomes π/2 ≈ 1.5708. The sixth argument is always
		/// null. Labels go through List.ConvertAll, giving one converted label per source label, in
		/// the same order.
		/// </summary>
		public static GMLLib2.EGiB.PrezentacjaGraficzna BuildPresentation(GMLLib.ModelPodstawowy.KR_ObiektKarto cartoObject) =>
			new GMLLib2.EGiB.PrezentacjaGraficzna(
				cartoObject.GmlId,
				MapObjectReferences(cartoObject.ObiektPrzedstawiany),
				cartoObject.KodKarto,
				cartoObject?.Geom?.Select(ms => ToModelGeometry(ms)).ToList(),
				cartoObject?.KatObrotu * (1 / 360d * 2 * Math.PI),
				null,
				cartoObject.Etykieta.ConvertAll(ms => ToLabel(ms)));

		/// <summary>
		/// Private subclass of EGB_OgolnyObiekt, so this converter can create general-object
		/// instances directly through its constructor.
		/// </summary>
		private class GeneralObjectState : EGB_OgolnyObiekt
		{
			/// <summary>
			/// Every argument goes to the base constructor unchanged. Only the identifier and the
			/// two start dates must be given, and every end date and link defaults to null.
			/// </summary>
			public GeneralObjectState(
				EGB_IdentyfikatorIIP identifier,
				DateTime? versionStart,
				DateTime? objectStart,
				DateTime? versionEnd = null,
				DateTime? objectEnd = null,
				ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> documents = null,
				ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> technicalOperats = null,
				Reference<EGB_OgolnyObiekt, EGB_Zmiana> creatingChange = null,
				Reference<EGB_OgolnyObiekt, EGB_Zmiana> endingChange = null)
				: base(identifier, versionStart, objectStart, versionEnd, objectEnd, documents, technicalOperats, creatingChange, endingChange) { }
		}

		/// <summary>
		/// Link from a general object to a document. Only the source's Href is carried over, and a
		/// null source gives a null href instead of throwing here. The second argument is the
		/// string-table entry used for this link kind.
		/// </summary>
		private static Reference<EGB_OgolnyObiekt, EGB_Dokument> ToDocumentObjectRef(GMLLib.ModelPodstawowy.BT_Dokument source) => new Reference<EGB_OgolnyObiekt,EGB_Dokument>(new XLink(source?.Href), LazyStringTable.LazyString632());

		/// <summary>
		/// Same pattern as the link above, but the owner type is itself a document, with its own
		/// string-table entry.
		/// </summary>
		private static Reference<EGB_Dokument, EGB_Dokument> ToDocumentSelfRef(GMLLib.ModelPodstawowy.BT_Dokument source) => new Reference<EGB_Dokument,EGB_Dokument>(new XLink(source?.Href), LazyStringTable.LazyString633());

		/// <summary>
		/// Document link owned by a change, with its own string-table entry.
		/// </summary>
		private static Reference<EGB_Zmiana, EGB_Dokument> ToChangeDocumentRef(GMLLib.ModelPodstawowy.BT_Dokument source) => new Reference<EGB_Zmiana,EGB_Dokument>(new XLink(source?.Href), LazyStringTable.LazyString634());

		/// <summary>
		/// Technical-operat link owned by a change. Only Href is read from the source.
		/// </summary>
		private static Reference<EGB_Zmiana, EGB_OperatTechniczny> ToChangeTechnicalOperatRef(GMLLib.EGiB.PodstawaPrawna.EGB_OperatTechniczny source) => new Reference<EGB_Zmiana,EGB_OperatTechniczny>(new XLink(source?.Href), LazyStringTable.LazyString635());

		/// <summary>
		/// Boundary-point link for a registration unit. The district and plot variants below use
		/// the same target type but differ in owner type and string-table entry.
		/// </summary>
		private static Reference<EGB_JednostkaEwidencyjna, EGB_PunktGraniczny> ToRegistrationUnitPointRef(GMLLib.EGiB.PunktGraniczny.EGB_PunktGraniczny source) => new Reference<EGB_JednostkaEwidencyjna,EGB_PunktGraniczny>(new XLink(source?.Href), LazyStringTable.LazyString636());

		private static Reference<EGB_ObrebEwidencyjny, EGB_PunktGraniczny> ToDistrictPointRef(GMLLib.EGiB.PunktGraniczny.EGB_PunktGraniczny source) => new Reference<EGB_ObrebEwidencyjny,EGB_PunktGraniczny>(new XLink(source?.Href), LazyStringTable.LazyString637());

		/// <summary>
		/// Land-register unit link owned by a building register unit. The next helper takes the
		/// same source type but gives a premises-register owner.
		/// </summary>
		private static Reference<EGB_JednostkaRejestrowaBudynkow, EGB_JednostkaRejestrowaGruntow> ToRegisterLandBuildingsRef(GMLLib.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow source) => new Reference<EGB_JednostkaRejestrowaBudynkow,EGB_JednostkaRejestrowaGruntow>(new XLink(source?.Href), LazyStringTable.LazyString638());

		private static Reference<EGB_JednostkaRejestrowaLokali, EGB_JednostkaRejestrowaGruntow> ToRegisterLandPremisesRef(GMLLib.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow source) => new Reference<EGB_JednostkaRejestrowaLokali,EGB_JednostkaRejestrowaGruntow>(new XLink(source?.Href), LazyStringTable.LazyString639());

		private static Reference<EGB_JednostkaRejestrowaLokali, EGB_Budynek> ToPremisesRegisterBuildingRef(GMLLib.EGiB.DanePrzedmiotowe.EGB_Budynek source) => new Reference<EGB_JednostkaRejestrowaLokali,EGB_Budynek>(new XLink(source?.Href), LazyStringTable.LazyString640());

		/// <summary>
		/// Unlike the neighbouring helpers, this makes a full converted object, not a link, by
		/// passing the source straight to ConvertLandUseClass.
		/// </summary>
		private static EGB_Klasouzytek ToLandUseClass(GMLLib.EGiB.DanePrzedmiotowe.EGB_Klasouzytek source) => ConvertLandUseClass(source);

		private static Reference<EGB_DzialkaEwidencyjna, EGB_PunktGraniczny> ToPlotPointRef(GMLLib.EGiB.PunktGraniczny.EGB_PunktGraniczny source) => new Reference<EGB_DzialkaEwidencyjna,EGB_PunktGraniczny>(new XLink(source?.Href), LazyStringTable.LazyString641());

		/// <summary>
		/// Address links keep only the Href of an EGB_Adres but are typed to target
		/// EGB_AdresNieruchomosci.
		/// </summary>
		private static Reference<EGB_DzialkaEwidencyjna, EGB_AdresNieruchomosci> ToPlotAddressRef(GMLLib.EGiB.Adres.EGB_Adres source) => new Reference<EGB_DzialkaEwidencyjna,EGB_AdresNieruchomosci>(new XLink(source?.Href), LazyStringTable.LazyString642());

		private static Reference<EGB_Budynek, EGB_DzialkaEwidencyjna> ToBuildingPlotRef(GMLLib.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna source) => new Reference<EGB_Budynek,EGB_DzialkaEwidencyjna>(new XLink(source?.Href), LazyStringTable.LazyString643());

		private static Reference<EGB_Budynek, EGB_AdresNieruchomosci> ToBuildingAddressRef(GMLLib.EGiB.Adres.EGB_Adres source) => new Reference<EGB_Budynek,EGB_AdresNieruchomosci>(new XLink(source?.Href), LazyStringTable.LazyString644());

		/// <summary>
		/// Link from an independent premises to a room that belongs to it.
		/// </summary>
		private static Reference<EGB_LokalSamodzielny, EGB_PomieszczeniePrzynalezneDoLokalu> ToOwnedRoomRef(GMLLib.EGiB.DanePrzedmiotowe.EGB_PomieszczeniePrzynalezneDoLokalu source) => new Reference<EGB_LokalSamodzielny,EGB_PomieszczeniePrzynalezneDoLokalu>(new XLink(source?.Href), LazyStringTable.LazyString645());

		/// <summary>
		/// This and the next two helpers link a group subject to its members: an institution, a
		/// person or a marriage. Each has its own string-table entry.
		/// </summary>
		private static Reference<EGB_PodmiotGrupowy, EGB_Instytucja> ToGroupInstitutionRef(GMLLib.EGiB.DanePodmiotowe.EGB_Instytucja source) => new Reference<EGB_PodmiotGrupowy,EGB_Instytucja>(new XLink(source?.Href), LazyStringTable.LazyString646());

		private static Reference<EGB_PodmiotGrupowy, EGB_OsobaFizyczna> ToGroupPersonRef(GMLLib.EGiB.DanePodmiotowe.EGB_OsobaFizyczna source) => new Reference<EGB_PodmiotGrupowy,EGB_OsobaFizyczna>(new XLink(source?.Href), LazyStringTable.LazyString647());

		private static Reference<EGB_PodmiotGrupowy, EGB_Malzenstwo> ToGroupMarriageRef(GMLLib.EGiB.DanePodmiotowe.EGB_Malzenstwo source) => new Reference<EGB_PodmiotGrupowy,EGB_Malzenstwo>(new XLink(source?.Href), LazyStringTable.LazyString648());

		/// <summary>
		/// Person link owned by a common land community.
		/// </summary>
		private static Reference<EGB_WspolnotaGruntowa, EGB_OsobaFizyczna> ToCommonOwnerPersonRef(GMLLib.EGiB.DanePodmiotowe.EGB_OsobaFizyczna source) => new Reference<EGB_WspolnotaGruntowa,EGB_OsobaFizyczna>(new XLink(source?.Href), LazyStringTable.LazyString649());

		/// <summary>
		/// BuildPresentation calls this once per source geometry. The work is done by
		/// GeometryConverter.ToGeometry.
		/// </summary>
		private static App.Geometry.Geometry2 ToModelGeometry(GMLLib.GML.Geometry.GM_Object source) => GeometryConverter.ToGeometry(source);
		/// <summary>
		/// BuildPresentation passes this to ConvertAll. It hands each source label to MapLabel.
		/// </summary>
		private static GMLLib2.EGiB.Etykieta ToLabel(GMLLib.ModelPodstawowy.KR_Etykieta source) => MapLabel(source);
	}
}

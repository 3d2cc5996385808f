/*
 * Writes the utility-network content of a GML feature collection as a set of output tables in one
 * directory, one WriteLayer call per table. The record sequence from the collection goes to
 * generic readers: ReadFeatures for geometry layers, ReadRelationFeatures and ReadValueFeatures
 * for two relation tables, and ReadTypeFeatures for dictionary tables keyed by a type. Geometry
 * layers come first and are written unconditionally. The relation and dictionary tables follow
 * only when includeDictionaries is true, and each ReadTypeFeatures table only when the collection
 * holds at least one record of a related type. Every call gets the same encoding.
 */
using App.Text;
using GMLLib2.GESUT;
using NetTopologySuite.Geometries;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Bdot.Shapefile
{
	public static partial class BdotShapefileExporter
	{
		/// <summary>
		/// Only cadastreObject.Values is read from the collection. Each output path is
		/// outDirectoryPath joined by Path.Combine to the result of a LookupTable call. With
		/// includeDictionaries left at its default of true the method runs to the end; with false
		/// it stops after the 39 geometry layer writes.
		/// </summary>
		public static void ExportLayers(GMLLib2.GML.FeatureCollection cadastreObject, string outDirectoryPath, Encoding encoding = null, bool includeDictionaries = true)
		{
			// A null encoding, which is the default, falls back to Encoding.Default, whose code
			// page depends on the platform and runtime. Pass an encoding explicitly to get the
			// same text encoding in the written tables everywhere.
			if (encoding == null)
				encoding = Encoding.Default;

			// This sequence is enumerated again by every ReadFeatures call and every OfType check below.
			// Nothing here materialises it, so each pass walks cadastreObject.Values afresh.
			IEnumerable<GMLLib2.GML.FeatureMember> records = cadastreObject.Values;

			// The nine cable layers take the whole record sequence with no predicate and null as
			// the second argument, where the device layers below pass an empty geometry; the only
			// selection made here is the type argument given to ReadFeatures.
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dK()), ReadFeatures<GES_Rzedna>(records, null), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dk()), ReadFeatures<GES_PrzewodCieplowniczy>(records, null), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dL()), ReadFeatures<GES_PrzewodElektroenergetyczny>(records, null), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dl()), ReadFeatures<GES_PrzewodGazowy>(records, null), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dM()), ReadFeatures<GES_PrzewodKanalizacyjny>(records, null), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dm()), ReadFeatures<GES_PrzewodNiezidentyfikowany>(records, null), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dN()), ReadFeatures<GES_PrzewodSpecjalny>(records, null), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dn()), ReadFeatures<GES_PrzewodTelekomunikacyjny>(records, null), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dO()), ReadFeatures<GES_PrzewodWodociagowy>(records, null), true, encoding);

			// From here each device type is split into three layers by a
			// FeaturePredicates.FilterMethods predicate named Points, Lines or Polygons, and the
			// empty MultiPoint, MultiLineString or MultiPolygon passed alongside matches that
			// predicate's kind. For example, the gas devices filter the whole sequence three
			// times, by GasDevicePoints, GasDeviceLines and GasDevicePolygons, and each result
			// goes to its own output with ReadFeatures<GES_UrzadzeniaSiecGazowa>.
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.@do()), ReadFeatures<GES_InneUrzadzeniaTowarzyszace>(records.Where(FeaturePredicates.FilterMethods.OtherDevicePoints), MultiPoint.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dP()), ReadFeatures<GES_InneUrzadzeniaTowarzyszace>(records.Where(FeaturePredicates.FilterMethods.OtherDeviceLines), MultiLineString.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dp()), ReadFeatures<GES_InneUrzadzeniaTowarzyszace>(records.Where(FeaturePredicates.FilterMethods.OtherDevicePolygons), MultiPolygon.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dQ()), ReadFeatures<GES_UrzadzeniaTowarzyszczaceLiniowe>(records.Where(FeaturePredicates.FilterMethods.LinearDevicePoints), MultiPoint.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dq()), ReadFeatures<GES_UrzadzeniaTowarzyszczaceLiniowe>(records.Where(FeaturePredicates.FilterMethods.LinearDeviceLines), MultiLineString.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dR()), ReadFeatures<GES_UrzadzeniaTowarzyszczaceLiniowe>(records.Where(FeaturePredicates.FilterMethods.LinearDevicePolygons), MultiPolygon.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dr()), ReadFeatures<GES_UrzadzeniaSiecCieplownicza>(records.Where(FeaturePredicates.FilterMethods.HeatDevicePoints), MultiPoint.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dS()), ReadFeatures<GES_UrzadzeniaSiecCieplownicza>(records.Where(FeaturePredicates.FilterMethods.HeatDeviceLines), MultiLineString.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.ds()), ReadFeatures<GES_UrzadzeniaSiecCieplownicza>(records.Where(FeaturePredicates.FilterMethods.HeatDevicePolygons), MultiPolygon.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dT()), ReadFeatures<GES_UrzadzeniaSiecElektroenergetyczna>(records.Where(FeaturePredicates.FilterMethods.ElectricDevicePoints), MultiPoint.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dt()), ReadFeatures<GES_UrzadzeniaSiecElektroenergetyczna>(records.Where(FeaturePredicates.FilterMethods.ElectricDeviceLines), MultiLineString.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dU()), ReadFeatures<GES_UrzadzeniaSiecElektroenergetyczna>(records.Where(FeaturePredicates.FilterMethods.ElectricDevicePolygons), MultiPolygon.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.du()), ReadFeatures<GES_UrzadzeniaSiecGazowa>(records.Where(FeaturePredicates.FilterMethods.GasDevicePoints), MultiPoint.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dV()), ReadFeatures<GES_UrzadzeniaSiecGazowa>(records.Where(FeaturePredicates.FilterMethods.GasDeviceLines), MultiLineString.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dv()), ReadFeatures<GES_UrzadzeniaSiecGazowa>(records.Where(FeaturePredicates.FilterMethods.GasDevicePolygons), MultiPolygon.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dW()), ReadFeatures<GES_UrzadzeniaSiecKanalizacyjna>(records.Where(FeaturePredicates.FilterMethods.SewerDevicePoints), MultiPoint.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dw()), ReadFeatures<GES_UrzadzeniaSiecKanalizacyjna>(records.Where(FeaturePredicates.FilterMethods.SewerDeviceLines), MultiLineString.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dX()), ReadFeatures<GES_UrzadzeniaSiecKanalizacyjna>(records.Where(FeaturePredicates.FilterMethods.SewerDevicePolygons), MultiPolygon.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dx()), ReadFeatures<GES_UrzadzeniaSiecTelekomunikacyjna>(records.Where(FeaturePredicates.FilterMethods.TelecomDevicePoints), MultiPoint.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dY()), ReadFeatures<GES_UrzadzeniaSiecTelekomunikacyjna>(records.Where(FeaturePredicates.FilterMethods.TelecomDeviceLines), MultiLineString.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dy()), ReadFeatures<GES_UrzadzeniaSiecTelekomunikacyjna>(records.Where(FeaturePredicates.FilterMethods.TelecomDevicePolygons), MultiPolygon.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dZ()), ReadFeatures<GES_UrzadzeniaSiecWodociagowa>(records.Where(FeaturePredicates.FilterMethods.WaterDevicePoints), MultiPoint.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.dz()), ReadFeatures<GES_UrzadzeniaSiecWodociagowa>(records.Where(FeaturePredicates.FilterMethods.WaterDeviceLines), MultiLineString.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.EA()), ReadFeatures<GES_UrzadzeniaSiecWodociagowa>(records.Where(FeaturePredicates.FilterMethods.WaterDevicePolygons), MultiPolygon.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.Ea()), ReadFeatures<GES_UrzadzeniaTechniczneSieciSpecjalnej>(records.Where(FeaturePredicates.FilterMethods.SpecialDevicePoints), MultiPoint.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.EB()), ReadFeatures<GES_UrzadzeniaTechniczneSieciSpecjalnej>(records.Where(FeaturePredicates.FilterMethods.SpecialDeviceLines), MultiLineString.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.Eb()), ReadFeatures<GES_UrzadzeniaTechniczneSieciSpecjalnej>(records.Where(FeaturePredicates.FilterMethods.SpecialDevicePolygons), MultiPolygon.Empty), true, encoding);
			// The last three geometry layers use the same split for PrezentacjaGraficzna through
			// the Presentation predicates.
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.EC()), ReadFeatures<PrezentacjaGraficzna>(records.Where(FeaturePredicates.FilterMethods.PresentationPoints), MultiPoint.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.Ec()), ReadFeatures<PrezentacjaGraficzna>(records.Where(FeaturePredicates.FilterMethods.PresentationLines), MultiLineString.Empty), true, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.ED()), ReadFeatures<PrezentacjaGraficzna>(records.Where(FeaturePredicates.FilterMethods.PresentationPolygons), MultiPolygon.Empty), true, encoding);

			// Returning here skips every table below, so a caller passing false gets only the
			// geometry layers written above.
			if (!includeDictionaries)
				return;

			// Uses the three-type-argument reader, ReadRelationFeatures, with FilterMethods.Elevations over all records,
			// and false in place of the true used by the geometry layers, the same as every table
			// from here on.
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.Ed()), ReadRelationFeatures<GES_ObiektGESUT, GES_ObiektGESUT, GES_Rzedna>(records, FeaturePredicates.FilterMethods.Elevations), false, encoding);

			// Both calls resolve the output path through LookupTable.EE(), so the second write
			// (the network kinds of the other accompanying devices, FilterMethods.OtherDeviceNetworkKinds) goes to the
			// same path as the first and replaces it whenever it has rows.
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.EE()), ReadValueFeatures<GES_UrzadzeniaTowarzyszczaceLiniowe, string>(records, FeaturePredicates.FilterMethods.LinearDeviceNetworkKinds), false, encoding);
			WriteLayer(Path.Combine(outDirectoryPath, LookupTable.EE()), ReadValueFeatures<GES_InneUrzadzeniaTowarzyszace, string>(records, FeaturePredicates.FilterMethods.OtherDeviceNetworkKinds), false, encoding);

			// Each ReadTypeFeatures table from here is gated on an OfType test over records.
			// OfType matches a record whose runtime type is the given type or derives from it, and
			// Count() > 0 means at least one match. The type tested is not the type written, so
			// here a GES_OgolnyObiekt record brings the GES_Zrodlo table. For example, a
			// collection holding only GES_PrzewodWodociagowy records passes that type's test and
			// gets the GES_TypSUWP table, but fails the GES_PrzewodGazowy test and gets no
			// GES_TypSUGP table; it passes the GES_Przewod and GES_ObiektGESUT tests only if its
			// type derives from them.
			if (records.OfType<GES_OgolnyObiekt>().Count() > 0)
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.Ee()), ReadTypeFeatures(typeof(GES_Zrodlo), true), false, encoding);

			// The GES_Eksploatacja and GES_Status tables share this one GES_ObiektGESUT test.
			if (records.OfType<GES_ObiektGESUT>().Count() > 0)
			{
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.EF()), ReadTypeFeatures(typeof(GES_Eksploatacja), true), false, encoding);
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.Ef()), ReadTypeFeatures(typeof(GES_Status), true), false, encoding);
			}

			// The GES_Funkcja and GES_Przebieg tables share this one GES_Przewod test.
			if (records.OfType<GES_Przewod>().Count() > 0)
			{
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.EG()), ReadTypeFeatures(typeof(GES_Funkcja), true), false, encoding);
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.Eg()), ReadTypeFeatures(typeof(GES_Przebieg), true), false, encoding);
			}
			// The GES_KsztaltUrzadz table needs a record of either
			// GES_UrzadzenieZwiazaneZPrzewodami or GES_InneUrzadzeniaTowarzyszace. The second type
			// is tested again further down for its own GES_RodzajInneUrzadzTow table, so a
			// collection holding only that type gets both tables.
			if (records.OfType<GES_UrzadzenieZwiazaneZPrzewodami>().Count() > 0 || records.OfType<GES_InneUrzadzeniaTowarzyszace>().Count() > 0)
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.EH()), ReadTypeFeatures(typeof(GES_KsztaltUrzadz), true), false, encoding);

			// From here each cable type gates its own GES_TypSU table one to one. The sewer type
			// also adds GES_RodzajKanalizacji. GES_PrzewodNiezidentyfikowany, written as a
			// geometry layer above, gates none.
			if (records.OfType<GES_PrzewodCieplowniczy>().Count() > 0)
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.Eh()), ReadTypeFeatures(typeof(GES_TypSUCP), true), false, encoding);
			if (records.OfType<GES_PrzewodElektroenergetyczny>().Count() > 0)
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.EI()), ReadTypeFeatures(typeof(GES_TypSUEP), true), false, encoding);

			if (records.OfType<GES_PrzewodGazowy>().Count() > 0)
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.Ei()), ReadTypeFeatures(typeof(GES_TypSUGP), true), false, encoding);

			if (records.OfType<GES_PrzewodKanalizacyjny>().Count() > 0)
			{
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.EJ()), ReadTypeFeatures(typeof(GES_TypSUKP), true), false, encoding);
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.Ej()), ReadTypeFeatures(typeof(GES_RodzajKanalizacji), true), false, encoding);
			}

			if (records.OfType<GES_PrzewodSpecjalny>().Count() > 0)
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.EK()), ReadTypeFeatures(typeof(GES_TypSUSP), true), false, encoding);

			if (records.OfType<GES_PrzewodTelekomunikacyjny>().Count() > 0)
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.Ek()), ReadTypeFeatures(typeof(GES_TypSUTP), true), false, encoding);

			if (records.OfType<GES_PrzewodWodociagowy>().Count() > 0)
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.EL()), ReadTypeFeatures(typeof(GES_TypSUWP), true), false, encoding);

			// From here each device type gates one kind table.
			// GES_UrzadzeniaSiecElektroenergetyczna, written as three geometry layers above, gates
			// none.
			if (records.OfType<GES_InneUrzadzeniaTowarzyszace>().Count() > 0)
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.El()), ReadTypeFeatures(typeof(GES_RodzajInneUrzadzTow), true), false, encoding);

			if (records.OfType<GES_UrzadzeniaTowarzyszczaceLiniowe>().Count() > 0)
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.EM()), ReadTypeFeatures(typeof(GES_RodzUrzadzTowLiniowe), true), false, encoding);

			if (records.OfType<GES_UrzadzeniaSiecCieplownicza>().Count() > 0)
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.Em()), ReadTypeFeatures(typeof(GES_RodzajUrzadzCiepl), true), false, encoding);

			if (records.OfType<GES_UrzadzeniaSiecGazowa>().Count() > 0)
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.EN()), ReadTypeFeatures(typeof(GES_RodzajUrzadzGaz), true), false, encoding);

			if (records.OfType<GES_UrzadzeniaSiecKanalizacyjna>().Count() > 0)
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.En()), ReadTypeFeatures(typeof(GES_RodzajUrzadzKanal), true), false, encoding);

			if (records.OfType<GES_UrzadzeniaTechniczneSieciSpecjalnej>().Count() > 0)
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.EO()), ReadTypeFeatures(typeof(GES_RodzajUrzadzSpecj), true), false, encoding);

			if (records.OfType<GES_UrzadzeniaSiecTelekomunikacyjna>().Count() > 0)
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.Eo()), ReadTypeFeatures(typeof(GES_RodzajUrzadzTelekom), true), false, encoding);

			// Nothing is returned and no call is wrapped in a handler. An exception from any
			// reader or WriteLayer call propagates out, leaving the calls before it completed and
			// the ones after it not run.
			if (records.OfType<GES_UrzadzeniaSiecWodociagowa>().Count() > 0)
				WriteLayer(Path.Combine(outDirectoryPath, LookupTable.EP()), ReadTypeFeatures(typeof(GES_RodzajUrzadzWod), true), false, encoding);
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using App.Resources;
using Cadastre;
using GMLLib2.EGiB;
using GMLLib2.GML;

namespace App.DataBrowser
{
	/// <summary>
	/// Land-register and owner data of a parcel for the boundary points and segments: the owners
	/// are the subjects of the ownership shares in the parcel's land register unit (JRG).
	/// </summary>
	internal static class ParcelOwnership
	{
		/// <summary>
		/// The land register (KW) numbers of the parcel, one per line.
		/// </summary>
		internal static string LandRegisterNumbers(EGB_DzialkaEwidencyjna parcel) => Helpers.JoinNonEmpty(StringTable.CachedString18(), parcel?.NumerKW);

		/// <summary>
		/// The owners with their shares, one per line, as the ownership share rows show them.
		/// </summary>
		internal static string Owners(EGB_DzialkaEwidencyjna parcel) => Helpers.JoinNonEmpty(StringTable.CachedString18(), Shares(parcel).Select(s => ((OwnershipRight)s).Udzial + " " + ((OwnershipRight)s).PodmiotUdzialuWlasnosci).ToList());

		/// <summary>
		/// The owners one by one (a marriage gives both spouses), each as its row shows it; one
		/// per line when lines is set, else separated by the list separator.
		/// </summary>
		internal static string OwnersSeparately(EGB_DzialkaEwidencyjna parcel, bool lines) => Helpers.JoinNonEmpty(lines ? StringTable.CachedString18() : StringTable.ListSeparator(), OwnerFeatures(parcel).Select(DeterminationBase.Describe).ToList());

		/// <summary>
		/// The subjects owning the parcel, each once.
		/// </summary>
		internal static List<EGB_Podmiot> OwnerSubjects(EGB_DzialkaEwidencyjna parcel) => Shares(parcel).Select(s => s.PodmiotUdzialuWlasnosci?.TargetObject).Where(p => p != null).Distinct().ToList();

		/// <summary>
		/// The owners one by one: the two spouses of a marriage, every other subject itself.
		/// </summary>
		internal static List<FeatureMember> OwnerFeatures(EGB_DzialkaEwidencyjna parcel) => OwnerSubjects(parcel)
			.SelectMany(p => p is EGB_Malzenstwo marriage ? new FeatureMember[] { marriage.OsobaFizyczna2?.TargetObject, marriage.OsobaFizyczna3?.TargetObject } : new FeatureMember[] { p })
			.Where(f => f != null).Distinct().ToList();

		private static IEnumerable<EGB_UdzialWeWlasnosci> Shares(EGB_DzialkaEwidencyjna parcel) => parcel?.JRG2?.TargetObject?.IncomingReferences.OfType<EGB_UdzialWeWlasnosci>() ?? Enumerable.Empty<EGB_UdzialWeWlasnosci>();
	}
}

/*
 * Wraps a land registry unit feature so it can be shown as one row of browsable, attributed
 * properties. It exposes the unit identifier and its three dot-separated parts. It also builds
 * text from the objects that reference the unit (plots, ownership shares, possession shares) and
 * from the chain it references (precinct, then cadastral unit). The attributes on each property
 * set its caption, category, order and column width. CompareTo orders units numerically by the
 * three identifier parts, in turn.
 */
using GMLLib2.EGiB;
using System.Linq;
using GMLLib2.GML;
using System.ComponentModel;
using System;
using ExControls;
using App.DataBrowser;

namespace Cadastre
{
	/// <summary>
	/// Jednostka rejestrowa gruntów
	/// </summary>
	[DisplayName("Jednostka rejestrowa gruntów")]
	[Category("Ewidencja gruntów i budynków")]
	public class LandRegistryUnit : EgibObject
	{
		/// <summary>
		/// The wrapped feature; every property reads from it, and FeatureMember returns it as the
		/// base feature.
		/// </summary>
		public EGB_JednostkaRejestrowaGruntow Unit;
		[Browsable(false)]
		public override FeatureMember FeatureMember => Unit;

		#region Atrybuty
		[Browsable(true), DisplayIndex(10), Category("Atrybuty")]
		[DisplayName("IDENTYFIKATOR"), Description("Identyfikator jednostki rejestrowej gruntów"), ColumnWidth(120)]
		public string IdJednostkiRejestrowej => Unit?.IdJednostkiRejestrowej;

		/// <summary>
		/// First part of the identifier as split by SplitIntoParts on '.'; for an identifier shaped
		/// like 1.2.3 this is "1".
		/// </summary>
		[Browsable(true), DisplayIndex(11), Category("Atrybuty")]
		[DisplayName("NR JEDN EWID"), Description("Numer jednostki ewidencyjnej, w której zlokalizowana jest jednostka rejestrowa gruntów"), ColumnWidth(90)]
		public string NrJednEwid => Unit?.IdJednostkiRejestrowej?.SplitIntoParts('.')[0];

		/// <summary>
		/// Second dot-separated part; for 1.2.3 this is "2".
		/// </summary>
		[Browsable(true), DisplayIndex(12), Category("Atrybuty")]
		[DisplayName("NR OBRĘBU"), Description("Numer obrębu w którym zlokalizowana jest jednostka rejestrowa gruntów"), ColumnWidth(90)]
		public string NrObrebu => Unit?.IdJednostkiRejestrowej?.SplitIntoParts('.')[1];

		/// <summary>
		/// Third dot-separated part; for 1.2.3 this is "3". CompareTo parses this and the two parts
		/// above.
		/// </summary>
		[Browsable(true), DisplayIndex(13), Category("Atrybuty")]
		[DisplayName("NR JEDN REJ GRUNTÓW"), Description("Numer jednostki rejestrowej gruntów"), ColumnWidth(110)]
		public string NrJedRejGruntow => Unit?.IdJednostkiRejestrowej?.SplitIntoParts('.')[2];
		#endregion

		#region Referencje
		/// <summary>
		/// Takes every EGB_DzialkaEwidencyjna among the objects whose references point at this unit
		/// and passes their IdDzialki values to JoinNonEmpty called on an empty string.
		/// </summary>
		[Browsable(true), DisplayIndex(15), Category("Referencje")]
		[DisplayName("DZIAŁKI"), Description("Działki ewidencyjne w jednostce rejestrowej gruntowej"), ColumnWidth(140), Multiline(true)]
		public string Plots => "".JoinNonEmpty(((EGB_ObiektReferencyjny)Unit)?.IncomingReferences.OfType<EGB_DzialkaEwidencyjna>()?.Select(p => p.IdDzialki));

		/// <summary>
		/// Same plots as above, but gives the local part of each plot's IIP identifier as returned
		/// by ResolveLocalId(true).
		/// </summary>
		[Browsable(true), DisplayIndex(16), Category("Referencje"), Visible(false)]
		[DisplayName("DZIAŁKI (IIP)"), Description("Identyfikatory IIP działek ewidencyjnych w jednostce rejestrowej gruntowej"), ColumnWidth(450), Multiline(true)]
		public string PlotsIip => "".JoinNonEmpty(((EGB_ObiektReferencyjny)Unit).IncomingReferences.OfType<EGB_DzialkaEwidencyjna>()?.Select(m => m?.IdIIP?.ResolveLocalId(true)));

		/// <summary>
		/// Each ownership share becomes '►', its share value, a space and its subject. Because the
		/// join string is empty, the leading ► is what marks where each entry starts.
		/// </summary>
		[Browsable(true), DisplayIndex(17), Category("Referencje")]
		[DisplayName("UDZIAŁY WŁASNOŚCI"), Description("Udziały we własności jednostki rejestrowej gruntowej"), ColumnWidth(400), Multiline(true)]
		public string UdzialyWlasnosci => "".JoinNonEmpty(((EGB_ObiektReferencyjny)Unit)?.IncomingReferences.OfType<EGB_UdzialWeWlasnosci>()?.Select(m => '►' + ((OwnershipRight)m)?.Udzial + ' ' + ((OwnershipRight)m)?.PodmiotUdzialuWlasnosci));

		[Browsable(true), DisplayIndex(18), Category("Referencje"), Visible(false)]
		[DisplayName("UDZIAŁY WŁASNOŚCI (IIP)"), Description("Identyfikatory IIP udziałów we własności jednostki rejestrowej gruntowej"), ColumnWidth(450), Multiline(true)]
		public string UdzialyWlasnosciIIP => "".JoinNonEmpty(((EGB_ObiektReferencyjny)Unit).IncomingReferences.OfType<EGB_UdzialWeWlasnosci>()?.Select(m => m?.IdIIP?.ResolveLocalId(true)));

		/// <summary>
		/// One line per share, with share, subject, address and correspondence addresses each
		/// preceded by ►. Any ► inside the addresses is swapped for ▼ or ▲, so ► only ever
		/// separates fields. Trailing spaces and '|' are trimmed off each line.
		/// </summary>
		[Browsable(true), DisplayIndex(19), Category("Referencje"), Visible(false)]
		[DisplayName("UDZIAŁY WŁASNOŚCI (SKŁADOWE)"), Description("Udziały we własności jednostki rejestrowej gruntowej (składowe)"), ColumnWidth(2000), Multiline(true)]
		public string UdzialyWlasnosciSkladowe => Environment.NewLine.JoinNonEmpty(((EGB_ObiektReferencyjny)Unit)?.IncomingReferences.OfType<EGB_UdzialWeWlasnosci>()?.Select(m => ("►" + ((OwnershipRight)m)?.Udzial + "►" + ((OwnershipRight)m)?.PodmiotUdzialuWlasnosciSkladowe + "►" + ((OwnershipRight)m)?.AdresPodmiotuSkladowe?.Replace('►', '▼') + "►" + ((OwnershipRight)m)?.AdresyKorespondencyjnePodmiotowSkladowe?.Replace('►', '▲'))?.TrimEnd(' ', '|')));

		/// <summary>
		/// Same layout as the ownership shares, but built from possession shares seen through
		/// OwnershipShareView.
		/// </summary>
		[Browsable(true), DisplayIndex(20), Category("Referencje")]
		[DisplayName("UDZIAŁY WŁADANIA"), Description("Udziały we władaniu jednostki rejestrowej gruntowej"), ColumnWidth(400), Multiline(true)]
		public string UdzialyWladania => "".JoinNonEmpty(((EGB_ObiektReferencyjny)Unit)?.IncomingReferences.OfType<EGB_UdzialWeWladaniu>()?.Select(m => '►' + ((OwnershipShareView)m)?.Udzial + ' ' + ((OwnershipShareView)m)?.PodmiotUdzialuWeWladaniu));

		[Browsable(true), DisplayIndex(21), Category("Referencje"), Visible(false)]
		[DisplayName("UDZIAŁY WŁADANIA (IIP)"), Description("Identyfikatory IIP udziałów we władaniu jednostki rejestrowej gruntowej"), ColumnWidth(450), Multiline(true)]
		public string UdzialyWladaniaIIP => "".JoinNonEmpty(((EGB_ObiektReferencyjny)Unit).IncomingReferences.OfType<EGB_UdzialWeWladaniu>()?.Select(m => m?.IdIIP?.ResolveLocalId(true)));

		/// <summary>
		/// Same line layout as the ownership components, taken from the possession shares.
		/// </summary>
		[Browsable(true), DisplayIndex(22), Category("Referencje"), Visible(false)]
		[DisplayName("UDZIAŁY WŁADANIA (SKŁADOWE)"), Description("Udziały we władaniu jednostki rejestrowej gruntowej (składowe)"), ColumnWidth(2000), Multiline(true)]
		public string UdzialyWladaniaSkladowe => Environment.NewLine.JoinNonEmpty(((EGB_ObiektReferencyjny)Unit)?.IncomingReferences.OfType<EGB_UdzialWeWladaniu>()?.Select(m => ("►" + ((OwnershipShareView)m)?.Udzial + "►" + ((OwnershipShareView)m)?.PodmiotUdzialuWeWladaniuSkladowe + "►" + ((OwnershipShareView)m)?.AdresPodmiotuSkladowe?.Replace('►', '▼') + "►" + ((OwnershipShareView)m)?.AdresyKorespondencyjnePodmiotowSkladowe?.Replace('►', '▲'))?.TrimEnd(' ', '|')));

		[Browsable(true), DisplayIndex(23), Category("Referencje")]
		[DisplayName("OBRĘB"), Description("Obręb ewidencyjny związany z jednostką rejestrową gruntów"), ColumnWidth(180)]
		public string LokalizacjaObrebu => DescribeReference<EGB_JednostkaRejestrowaGruntow, EGB_ObrebEwidencyjny>(Unit?.LokalizacjaJRG);

		/// <summary>
		/// Local IIP identifier of the precinct that LokalizacjaJRG points to.
		/// </summary>
		[Browsable(true), DisplayIndex(24), Category("Referencje"), Visible(false)]
		[DisplayName("OBRĘB (IIP)"), Description("Identyfikator IIP obrębu ewidencyjnego związanego z jednostką rejestrową gruntów"), ColumnWidth(450)]
		public string LokalizacjaJRGIIP => "".JoinNonEmpty(Unit?.LokalizacjaJRG?.TargetObject?.IdIIP?.ResolveLocalId(true));

		/// <summary>
		/// Follows two links, from the unit to its precinct and then from the precinct to its
		/// cadastral unit, and uses that unit's text via CadastralUnit. A missing link anywhere
		/// gives null.
		/// </summary>
		[Browsable(true), DisplayIndex(25), Category("Referencje")]
		[DisplayName("JEDNOSTKA EWIDENCYJNA"), Description("Jednostka ewidencyjna, w której zlokalizowana jest jednostka rejestrowa gruntów"), ColumnWidth(200)]
		public string CadastralUnitName => ((CadastralUnit)(FeatureMember as EGB_JednostkaRejestrowaGruntow)?.LokalizacjaJRG?.TargetObject?.LokalizacjaObrebu?.TargetObject)?.ToString();
		#endregion

		/// <summary>
		/// A null feature maps to null rather than to a wrapper around nothing.
		/// </summary>
		public static explicit operator LandRegistryUnit(EGB_JednostkaRejestrowaGruntow JRG) => JRG == null ? null : new LandRegistryUnit(JRG);

		public LandRegistryUnit(EGB_JednostkaRejestrowaGruntow JRG) => this.Unit = JRG;

		public override int CompareTo(object obj)
		{
			LandRegistryUnit A = this;
			LandRegistryUnit B = (LandRegistryUnit)obj;
			if (A == null) return -1;
			if (B == null) return 1;

			// A part that is null or not numeric fails to parse and leaves 0, so it sorts as zero.
			// Parsing makes "5" come before "12", whereas string order would put "12" first.
			int.TryParse(A.NrJednEwid, out var NrJednEwidA);
			int.TryParse(B.NrJednEwid, out var NrJednEwidB);

			int.TryParse(A.NrObrebu, out var NrObrebuA);
			int.TryParse(B.NrObrebu, out var NrObrebuB);

			// After the replacement, a value such as "12/3" becomes "12-3", which does not parse
			// and therefore compares as 0.
			int.TryParse(A.NrJedRejGruntow?.Replace("/", "-"), out var Nr1A);       // UWAGA na różne '/'!
			int.TryParse(B.NrJedRejGruntow?.Replace("/", "-"), out var Nr1B);

			// The precinct only decides when the unit numbers are equal, and the registry number
			// only decides when the precincts are equal as well.
			var R = NrJednEwidA.CompareTo(NrJednEwidB);
			if (R == 0) R = NrObrebuA.CompareTo(NrObrebuB);
			if (R == 0) R = Nr1A.CompareTo(Nr1B);
			return R;
		}

		/// <summary>
		/// The full identifier serves as the display text.
		/// </summary>
		public override string ToString() => IdJednostkiRejestrowej;

	}
}

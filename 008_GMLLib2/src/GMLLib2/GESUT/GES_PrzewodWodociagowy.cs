/*
 * Water-supply pipe feature that extends the pipe base with an optional pipe type and diameter, a
 * fixed cartographic code and a display label. Parsing follows the base class: the base
 * constructor reads geometry, function and route before this class scans the children for type and
 * diameter. ToXmlElement takes the base output, finds the body under the pipe tag, renames it to
 * the water-pipe tag and appends its own values after the inherited ones. Validation adds no
 * checks beyond re-tagging the inherited errors with this object.
 */
using App.Geometry;
using App.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using Temporal;
namespace GMLLib2.GESUT
{
	public class GES_PrzewodWodociagowy : GES_Przewod
	{
		private GES_TypSUWP? typPrzewodu;

		private int? srednica;

		public override string NazwaKlasy
		{
			get
			{
				return StringTable.GetCachedText437();
			}
		}

		public override KodKarto? KodKarto => GMLLib2.GML.Geometry.KodKarto.SUWP;

		/// <summary>
		/// The label is built in four parts. First the type is inserted through a format string,
		/// where a null type formats as empty. Next comes a suffix chosen by data source, where a
		/// null or unlisted source adds nothing. Then the diameter is added in the same way, and an
		/// inactive marker comes last.
		/// </summary>
		public override string Label
		{
			get
			{
				string text = string.Format(StringTable.GetWaterPipeLabelFormat(), typPrzewodu);
				switch (zrodlo)
				{
					case GES_Zrodlo.ApparatusMeasurement:
						text += StringTable.GetApparatusMeasurementLabel();
						break;
					case GES_Zrodlo.IndustryData:
						text += StringTable.GetIndustryDataLabel();
						break;
					case GES_Zrodlo.Vectorization:
						text += StringTable.GetVectorizationLabel();
						break;
					case GES_Zrodlo.Photogrammetry:
						text += StringTable.GetPhotogrammetryLabel();
						break;
					case GES_Zrodlo.NarrativeDocument:
						text += StringTable.GetNarrativeDocumentLabel();
						break;
					case GES_Zrodlo.DirectMeasurementToTerrainDetail:
						text += StringTable.GetDirectMeasurementLabel();
						break;
					case GES_Zrodlo.Other:
						text += StringTable.GetOtherSourceLabel();
						break;
					case GES_Zrodlo.Undetermined:
						text += StringTable.GetUndeterminedSourceLabel();
						break;
				}
				text += string.Format(StringTable.GetDiameterLabelFormat(), srednica);
				// Checking HasValue as well keeps a missing operating state from counting as
				// Inactive, even if Inactive were the enum's default value.
				GES_Eksploatacja? state = eksploatacja;
				GES_Eksploatacja inactive = GES_Eksploatacja.Inactive;
				if (state.GetValueOrDefault() == inactive && state.HasValue)
				{
					text += StringTable.GetInactiveLabel();
				}
				return text;
			}
		}

		public GES_TypSUWP? PipeType
		{
			get
			{
				return typPrzewodu;
			}
			set
			{
				typPrzewodu = value;
			}
		}

		public int? Srednica
		{
			get
			{
				return srednica;
			}
			set
			{
				srednica = value;
			}
		}

		public GES_PrzewodWodociagowy(GES_IdentyfikatorIIP identyfikatorIIP, DateTime? poczatekWersjiObiektu, DateTime? koniecWersjiObiektu, GES_Zrodlo? zrodlo, GES_Status? status, CurveGeometry geometria, DateTime? poczatekIstnienia = null, DateTime? poczatekEksploatacji = null, DateTime? koniecEksploatacji = null, string? podloga = null, GES_Eksploatacja? eksploatacja = null, string? lacznik = null, string? zrodloPozyskania = null, string? dokument = null, ReferenceList<GES_ObiektGESUT, GES_Rzedna>? powiazaniaRzedne = null, GES_Funkcja? funkcja = null, GES_Przebieg? przebieg = null, GES_TypSUWP? typPrzewodu = null, int? srednica = null)
			: base(identyfikatorIIP, poczatekWersjiObiektu, koniecWersjiObiektu, zrodlo, status, geometria, poczatekIstnienia, poczatekEksploatacji, koniecEksploatacji, podloga, eksploatacja, lacznik, zrodloPozyskania, dokument, powiazaniaRzedne, funkcja, przebieg)
		{
			this.typPrzewodu = typPrzewodu;
			this.srednica = srednica;
		}

		/// <summary>
		/// Runs after GES_Przewod's XML constructor has read its own fields from the same children.
		/// Other element names are ignored, a repeated element overwrites the earlier value, and a
		/// null source leaves type and diameter null.
		/// </summary>
		public GES_PrzewodWodociagowy(XmlElement? source)
			: base(source)
		{
			if (source == null)
			{
				return;
			}
			{
				foreach (XmlElement item in source.ChildNodes.OfType<XmlElement>())
				{
					string localName = item.LocalName;
					if (!(localName == StringTable.GetPipeTypeElementName()))
					{
						if (localName == StringTable.GetDiameterElementName())
						{
							srednica = item.InnerTextAsInt();
						}
					}
					else
					{
						typPrzewodu = item.ParseEnumValue<GES_TypSUWP>();
					}
				}
				return;
			}
		}

		public override IEnumerable<ValidationError> GetEntries()
		{
			foreach (ValidationError item in base.GetEntries())
			{
				yield return item.WithSource(this);
			}
		}

		public override XmlElement ToXmlElement(XmlDocument xdoc)
		{
			XmlElement element = base.ToXmlElement(xdoc);
			// Relies on the base having already renamed its body to the pipe tag, and takes the
			// first element with that tag as the body.
			XmlElement body = (XmlElement)element.GetElementsByTagName(StringTable.GetPipeTagName())[0];
			body = (XmlElement)body.RenameElement(StringTable.GetWaterPipeTagName(), StringTable.GetCachedText031());
			// Type and diameter are written only when set. Because they are appended last, they
			// follow the inherited geometry, function and route elements.
			if (typPrzewodu.HasValue)
			{
				body.AppendGmlElement(StringTable.GetPipeTypeTagName(), typPrzewodu.ToString(), (string?)null, (string?)null, (string?)null, (string?)null, (NilReason?)null);
			}
			if (srednica.HasValue)
			{
				body.AppendGmlElement(StringTable.GetDiameterTagName(), srednica, (string?)null, (string?)null, (string?)null, (string?)null, (NilReason?)null);
			}
			return element;
		}
	}
}

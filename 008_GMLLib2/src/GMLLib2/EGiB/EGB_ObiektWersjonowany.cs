using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using Temporal;
using GMLLib2.GML;

// ReSharper disable CheckNamespace, InconsistentNaming
namespace GMLLib2.EGiB
{
	/// <summary>
	/// Klasa bazowa dla EGiB wspólnych atrybutów wszystkich klas. Wszystkie klasy mają właściwość wersjonowania.
	/// </summary>
	public abstract class EGB_ObiektWersjonowany : EGB_ObiektArchiwizowany, ITemporalVersion, ITemporalObject, IGmlElement, IGmlReferenceable, IGmlClassInfo, IGmlObject, IEntrySource
	{
		/// <summary>
		/// Nazwa klasy.
		/// </summary>
		public override string NazwaKlasy => "EGB_ObiektWersjonowany";

		protected DateTime? startWersjaObiekt;
		/// <summary>
		/// Pobiera lub ustawia <see cref="DateTime"/>.
		/// </summary>
		public DateTime? StartWersjaObiekt
		{
			get { return this.startWersjaObiekt; }
			set { this.startWersjaObiekt = value; }
		}

		protected DateTime? koniecWersjaObiekt;
		/// <summary>
		/// Pobiera lub ustawia <see cref="DateTime"/>.
		/// </summary>
		public DateTime? KoniecWersjaObiekt
		{
			get { return this.koniecWersjaObiekt; }
			set { this.koniecWersjaObiekt = value; }
		}

		/// <summary>
		/// Domniemana właściwość wymuszona przez aplikację wersjonującą; Czy obiekt jest aktualny (na chwilę obecną).
		/// </summary>
		public override bool Aktualny
		{
			// The object is current only while both ends are unset. A set koniecWersjaObiekt with
			// no koniecObiekt still makes it not current.
			get { return !this.koniecObiekt.HasValue && !this.koniecWersjaObiekt.HasValue; }
		}

		/// <summary>
		/// Tworzy nowy obiekt <see cref="EGB_ObiektWersjonowany"/> z obowiązkowymi właściwościami obiektu danych ewidencyjnych.
		/// </summary>
		/// <param name="identyfikatorObiektu"><see cref="EGB_IdentyfikatorIIP"/>.</param>
		/// <param name="startObiekt"><see cref="DateTime"/>.</param>
		/// <param name="startWersjaObiekt"><see cref="DateTime"/>.</param>
		/// <param name="koniecWersjaObiekt"><see cref="DateTime"/>.</param>
		/// <param name="koniecObiekt"><see cref="DateTime"/>.</param>
		public EGB_ObiektWersjonowany(EGB_IdentyfikatorIIP identyfikatorObiektu, DateTime? startObiekt, DateTime? startWersjaObiekt, DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null)
			: base(identyfikatorObiektu, startObiekt, koniecObiekt)
		{
			this.startWersjaObiekt = startWersjaObiekt;
			this.koniecWersjaObiekt = koniecWersjaObiekt;
		}

		/// <summary>
		/// Tworzy nowy obiekt <see cref="EGB_ObiektWersjonowany"/> na podstawie <see cref="XmlElement"/>.
		/// </summary>
		/// <param name="element"><see cref="XmlElement"/>.</param>
		public EGB_ObiektWersjonowany(XmlElement element)
			: base(element)
		{
			if (element == null)
				return;
			// Only element children are read; text and comment nodes between them are skipped.
			foreach (XmlElement e in element.ChildNodes.OfType<XmlElement>())
			{
				switch (e.LocalName)
				{
					// A repeated child overwrites the earlier value, and a missing one leaves the
					// field null.
					case "startWersjaObiekt":
						this.startWersjaObiekt = e.InnerTextAsDateTime();
						break;
					case "koniecWersjaObiekt":
						this.koniecWersjaObiekt = e.InnerTextAsDateTime();
						break;
				}
			}
		}

		/// <summary>
		/// Wykonuje algorytm weryfikacji semantycznej wartości atrybutów obiektu. Zwraca sekwencję kolejnych komunikatów weryfikacji.
		/// </summary>
		/// <returns>Sekwencja komunikatów, <see cref="ValidationError"/>.</returns>
		public override IEnumerable<ValidationError> GetEntries()
		{
			foreach (var v in base.GetEntries())
				yield return v.WithSource(this);
		}

		/// <summary>
		/// Tworzy <see cref="XmlElement"/> na podstawie <see cref="EGB_ObiektWersjonowany"/>.
		/// </summary>
		/// <param name="owner"><see cref="XmlDocument"/>, które posłuży do utworzenia <see cref="XmlElement"/>.</param>
		/// <returns><see cref="XmlElement"/>.</returns>
		public override XmlElement ToXmlElement(XmlDocument owner)
		{
			var element = base.ToXmlElement(owner);

			//- EGB_ObiektArchiwizowany
			var dane = (XmlElement)element.GetElementsByTagName("egb:daneEwidencyjne")[0];
			// Derived classes look this element up by the name wer:daneWersji, so their output
			// depends on this exact rename.
			dane = (XmlElement)dane.RenameElement("wer:daneWersji", "egb");
			// Removes the koniecObiekt written earlier so it can be appended again after the
			// version dates, which keeps it last.
			dane.RemoveElementsByName("koniecObiekt");
			// Written even when null. The two end dates are written only when they have a value.
			dane.AppendGmlElement("startWersjaObiekt", this.startWersjaObiekt);
			if (this.koniecWersjaObiekt.HasValue)
				dane.AppendGmlElement("koniecWersjaObiekt", this.koniecWersjaObiekt);
			if (this.koniecObiekt.HasValue)
				dane.AppendGmlElement("koniecObiekt", this.koniecObiekt);

			return element;
		}
	}
}

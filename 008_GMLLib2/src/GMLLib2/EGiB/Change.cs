using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;

// ReSharper disable CheckNamespace, InconsistentNaming
namespace GMLLib2.EGiB
{
	/// <summary>
	/// Obiekt wskazujący zmianę wprowadzoną w baza danych EGiB
	/// </summary>
	public class EGB_Zmiana : EGB_ObiektArchiwizowany, IEntrySource
	{
		/// <summary>
		/// Nazwa klasy.
		/// </summary>
		public override string NazwaKlasy => "EGB_Zmiana";

		/// <summary>
		/// Stays null when the XML has no dataAkceptacjiZmiany child. EGB_OgolnyObiekt compares its
		/// StartWersjaObiekt against this value.
		/// </summary>
		private DateTime? dataAkceptacjiZmiany;

		/// <summary>
		/// Pobiera lub ustawia <see cref="DateTime"/>.
		/// </summary>
		public DateTime? DataAkceptacjiZmiany
		{
			get { return this.dataAkceptacjiZmiany; }
			set { this.dataAkceptacjiZmiany = value; }
		}

		private DateTime? dataPrzyjeciaZgloszeniaZmiany;

		/// <summary>
		/// Pobiera lub ustawia <see cref="DateTime"/>.
		/// </summary>
		public DateTime? DataPrzyjeciaZgloszeniaZmiany
		{
			get { return this.dataPrzyjeciaZgloszeniaZmiany; }
			set { this.dataPrzyjeciaZgloszeniaZmiany = value; }
		}

		private string nrZmiany;

		/// <summary>
		/// Pobiera lub ustawia <see cref="String"/>.
		/// </summary>
		public string NrZmiany
		{
			get { return this.nrZmiany; }
			set { this.nrZmiany = value; }
		}

		private string opisZmiany;

		/// <summary>
		/// Pobiera lub ustawia <see cref="String"/>.
		/// </summary>
		public string OpisZmiany
		{
			get { return this.opisZmiany; }
			set { this.opisZmiany = value; }
		}

		/// <summary>
		/// Readonly and created here, so the list always exists. Callers change its contents but
		/// never replace it.
		/// </summary>
		private readonly ReferenceList<EGB_Zmiana, EGB_Dokument> dokument1 = new ReferenceList<EGB_Zmiana, EGB_Dokument>();

		/// <summary>
		/// Pobiera <see cref="ReferenceList{TSource,TTarget}"/> z elementami typu <see cref="Reference{TSource,TTarget}"/>, gdzie źródłem jest <see cref="EGB_Zmiana"/> oraz celem jest <see cref="EGB_Dokument"/>. Nie może zawierać wartości <c>null</c>. Relacja oznacza odpowiedź na pytanie: jakiego zestawu dokumentów ta obsługa dotyczy.
		/// </summary>
		public ReferenceList<EGB_Zmiana, EGB_Dokument> Dokument1
		{
			get { return this.dokument1; }
		}

		private readonly ReferenceList<EGB_Zmiana, EGB_OperatTechniczny> operatTechniczny1 = new ReferenceList<EGB_Zmiana, EGB_OperatTechniczny>();

		/// <summary>
		/// Pobiera <see cref="ReferenceList{TSource,TTarget}"/> z elementami typu <see cref="Reference{TSource,TTarget}"/>, gdzie źródłem jest <see cref="EGB_Zmiana"/> oraz celem jest <see cref="EGB_OperatTechniczny"/>. Nie może zawierać wartości <c>null</c>. Relacja oznacza odpowiedź na pytanie: wykazujący strukturę geometryczną obiektu, dane o powstaniu, złączony w sposób umożliwiający identyfikacje operat techniczny.
		/// </summary>
		public ReferenceList<EGB_Zmiana, EGB_OperatTechniczny> OperatTechniczny1
		{
			get { return this.operatTechniczny1; }
		}

		/// <summary>
		/// Tworzy nowy obiekt <see cref="EGB_Zmiana"/> z obowiązkowymi właściwościami obiektu danych ewidencyjnych.
		/// </summary>
		/// <param name="identyfikatorZmiany"><see cref="EGB_IdentyfikatorIIP"/>.</param>
		/// <param name="poczatekWersjiObiektu"><see cref="DateTime"/>.</param>
		/// <param name="dataAkceptacjiZmiany"><see cref="DateTime"/>.</param>
		/// <param name="dataPrzyjeciaZgloszeniaZmiany"><see cref="DateTime"/>.</param>
		/// <param name="nrZmiany"><see cref="String"/>.</param>
		/// <param name="opisZmiany"><see cref="String"/>.</param>
		/// <param name="koniecWersjiObiektu"><see cref="DateTime"/>.</param>
		/// <param name="dokument1">Zbiór referencji <see cref="Reference{TSource,TTarget}"/>, gdzie źródłem jest <see cref="EGB_Zmiana"/> oraz celem jest <see cref="EGB_Dokument"/>. Nie może zawierać wartości <c>null</c>. Opcjonalnie <c>null</c>.</param>
		/// <param name="operatTechniczny1">Zbiór referencji <see cref="Reference{TSource,TTarget}"/>, gdzie źródłem jest <see cref="EGB_Zmiana"/> oraz celem jest <see cref="EGB_OperatTechniczny"/>. Nie może zawierać wartości <c>null</c>. Opcjonalnie <c>null</c>.</param>
		public EGB_Zmiana(EGB_IdentyfikatorIIP identyfikatorZmiany, DateTime? poczatekWersjiObiektu, DateTime? dataAkceptacjiZmiany, DateTime? dataPrzyjeciaZgloszeniaZmiany, string nrZmiany, string opisZmiany, DateTime? koniecWersjiObiektu = null, ReferenceList<EGB_Zmiana, EGB_Dokument> dokument1 = null, ReferenceList<EGB_Zmiana, EGB_OperatTechniczny> operatTechniczny1 = null)
			: base(identyfikatorZmiany, poczatekWersjiObiektu, koniecWersjiObiektu)
		{
			this.dataAkceptacjiZmiany = dataAkceptacjiZmiany;
			this.dataPrzyjeciaZgloszeniaZmiany = dataPrzyjeciaZgloszeniaZmiany;
			this.nrZmiany = nrZmiany;
			this.opisZmiany = opisZmiany;

			// Items are copied into the list this object owns, so the caller's list object is not
			// kept. A null argument adds nothing.
			this.dokument1.AddRangeIfNotNull(dokument1);
			this.operatTechniczny1.AddRangeIfNotNull(operatTechniczny1);
		}

		/// <summary>
		/// Tworzy nowy obiekt <see cref="EGB_Zmiana"/> na podstawie <see cref="XmlElement"/>.
		/// </summary>
		/// <param name="element"><see cref="XmlElement"/>.</param>
		public EGB_Zmiana(XmlElement element)
			: base(element)
		{
			// With a null element the base constructor has already run, and every field here keeps
			// its default: null values and empty lists.
			if (element == null)
				return;
			foreach (XmlElement e in element.ChildNodes.OfType<XmlElement>())
			{
				// Matching is on the local name, so any namespace prefix is accepted and unknown
				// children are skipped. A repeated scalar child overwrites the earlier value,
				// while each dokument or operatTechniczny child adds one more reference.
				switch (e.LocalName)
				{
					case "dataAkceptacjiZmiany":
						this.dataAkceptacjiZmiany = e.InnerTextAsDateTime();
						break;
					case "dataPrzyjeciaZgloszeniaZmiany":
						this.dataPrzyjeciaZgloszeniaZmiany = e.InnerTextAsDateTime();
						break;
					case "nrZmiany":
						this.nrZmiany = e.InnerTextOrEmpty();
						break;
					case "opisZmiany":
						this.opisZmiany = e.InnerTextOrEmpty();
						break;
					case "dokument":
						this.dokument1.Add(new Reference<EGB_Zmiana, EGB_Dokument>(e));
						break;
					case "operatTechniczny":
						this.operatTechniczny1.Add(new Reference<EGB_Zmiana, EGB_OperatTechniczny>(e));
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
			// Base entries come first and are re-tagged with this object as their source.
			foreach (var v in base.GetEntries())
				yield return v.WithSource(this);
			// Rule 160 needs at least one link of either kind. Zero documents and one operat
			// passes; zero and zero is reported.
			if (this.dokument1.Count == 0 && this.operatTechniczny1.Count == 0)
				yield return new ValidationError(160, this, nameof(Dokument1), $"Atrybut {nameof(Dokument1)}={this.dokument1.Count}, atrybut {nameof(OperatTechniczny1)}={this.operatTechniczny1.Count}.");
		}

		/// <summary>
		/// Tworzy <see cref="XmlElement"/> na podstawie <see cref="EGB_Zmiana"/>.
		/// </summary>
		/// <param name="owner"><see cref="XmlDocument"/>, które posłuży do utworzenia <see cref="XmlElement"/>.</param>
		/// <returns><see cref="XmlElement"/>.</returns>
		public override XmlElement ToXmlElement(XmlDocument owner)
		{
			// The base writes the common data into an egb:daneEwidencyjne child. It is looked up
			// by that exact prefixed name, and the first match is used.
			var element = base.ToXmlElement(owner);

			//- EGB_ObiektArchiwizowany
			var dane = (XmlElement)element.GetElementsByTagName("egb:daneEwidencyjne")[0];
			// The appends below go to the element RenameElement returns, not to the one found
			// before.
			dane = (XmlElement)dane.RenameElement("EGB_Zmiana", "egb");
			// Append order sets the child order in the output: the four scalars, then every
			// dokument, then every operatTechniczny.
			dane.AppendGmlElement("dataAkceptacjiZmiany", this.dataAkceptacjiZmiany);
			dane.AppendGmlElement("dataPrzyjeciaZgloszeniaZmiany", this.dataPrzyjeciaZgloszeniaZmiany);
			dane.AppendGmlElement("nrZmiany", this.nrZmiany);
			dane.AppendGmlElement("opisZmiany", this.opisZmiany);
			// These child names match the ones the XML constructor reads, so the output reads back
			// into the same lists.
			foreach (var r in this.dokument1)
				dane.AppendReference("dokument", r);
			foreach (var r in this.operatTechniczny1)
				dane.AppendReference("operatTechniczny", r);

			return element;
		}
	}
}

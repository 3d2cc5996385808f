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
	/// Obiekt, z którym związany jest zbiór obiektów trwale scalonych.
	/// </summary>
	public abstract class EGB_OgolnyObiekt : EGB_ObiektWersjonowany, IEntrySource
	{
		/// <summary>
		/// Nazwa klasy.
		/// </summary>
		public override string NazwaKlasy => "EGB_OgolnyObiekt";

		/// <summary>
		/// Protected so derived classes can fill it. Like the other lists it is created here and
		/// never replaced.
		/// </summary>
		protected readonly ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> dokument2 = new ReferenceList<EGB_OgolnyObiekt, EGB_Dokument>();

		/// <summary>
		/// Pobiera <see cref="ReferenceList{TSource,TTarget}"/> z elementami typu <see cref="Reference{TSource,TTarget}"/>, gdzie źródłem jest <see cref="EGB_OgolnyObiekt"/> oraz celem jest <see cref="EGB_Dokument"/>. Nie może zawierać wartości <c>null</c>. Relacja oznacza odpowiedź na pytanie: jakie są dokumenty zawierające zmiany atrybutów obiektu.
		/// </summary>
		public ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> Dokument2
		{
			get { return this.dokument2; }
		}

		protected readonly ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operatTechniczny2 = new ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny>();

		/// <summary>
		/// Pobiera <see cref="ReferenceList{TSource,TTarget}"/> z elementami typu <see cref="Reference{TSource,TTarget}"/>, gdzie źródłem jest <see cref="EGB_OgolnyObiekt"/> oraz celem jest <see cref="EGB_OperatTechniczny"/>. Nie może zawierać wartości <c>null</c>. Relacja oznacza odpowiedź na pytanie: jakie są operaty zawierające zmiany atrybutów obiektu.
		/// </summary>
		public ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> OperatTechniczny2
		{
			get { return this.operatTechniczny2; }
		}

		/// <summary>
		/// Derived classes that assign this field directly skip the Detach done by the property
		/// setter.
		/// </summary>
		protected Reference<EGB_OgolnyObiekt, EGB_Zmiana> podstawaUtworzeniaWersjiObiektu;

		/// <summary>
		/// Pobiera lub ustawia <see cref="Reference{TSource,TTarget}"/>, gdzie źródłem jest <see cref="EGB_OgolnyObiekt"/> oraz celem jest <see cref="EGB_Zmiana"/>. Może zawierać <c>null</c>. Relacja oznacza odpowiedź na pytanie: na podstawie jakiej zmiany powstała obecna wersja obiektu.
		/// </summary>
		public Reference<EGB_OgolnyObiekt, EGB_Zmiana> PodstawaUtworzeniaWersjiObiektu
		{
			get { return this.podstawaUtworzeniaWersjiObiektu; }
			set
			{
				// The previous reference is detached before the new one is stored. Assigning null
				// detaches it and leaves the relation empty.
				this.podstawaUtworzeniaWersjiObiektu?.Detach();
				this.podstawaUtworzeniaWersjiObiektu = value;
			}
		}

		protected Reference<EGB_OgolnyObiekt, EGB_Zmiana> podstawaUsunieciaObiektu;

		/// <summary>
		/// Pobiera lub ustawia <see cref="Reference{TSource,TTarget}"/>, gdzie źródłem jest <see cref="EGB_OgolnyObiekt"/> oraz celem jest <see cref="EGB_Zmiana"/>. Może zawierać <c>null</c>. Relacja oznacza odpowiedź na pytanie: na podstawie jakiej zmiany wygaszono istnienie obiektu danych ewidencyjnych.
		/// </summary>
		public Reference<EGB_OgolnyObiekt, EGB_Zmiana> PodstawaUsunieciaObiektu
		{
			get { return this.podstawaUsunieciaObiektu; }
			set
			{
				this.podstawaUsunieciaObiektu?.Detach();
				this.podstawaUsunieciaObiektu = value;
			}
		}

		/// <summary>
		/// Tworzy nowy obiekt <see cref="EGB_OgolnyObiekt"/> z obowiązkowymi właściwościami obiektu danych ewidencyjnych.
		/// </summary>
		/// <param name="identyfikatorObiektu"><see cref="EGB_IdentyfikatorIIP"/>.</param>
		/// <param name="startObiekt"><see cref="DateTime"/>.</param>
		/// <param name="startWersjaObiekt"><see cref="DateTime"/>.</param>
		/// <param name="koniecWersjaObiekt"><see cref="DateTime"/>.</param>
		/// <param name="koniecObiekt"><see cref="DateTime"/>.</param>
		/// <param name="dokument2">Zbiór referencji <see cref="Reference{TSource,TTarget}"/>, gdzie źródłem jest <see cref="EGB_OgolnyObiekt"/> oraz celem jest <see cref="EGB_Dokument"/>. Nie może zawierać wartości <c>null</c>. Opcjonalnie <c>null</c>.</param>
		/// <param name="operatTechniczny2">Zbiór referencji <see cref="Reference{TSource,TTarget}"/>, gdzie źródłem jest <see cref="EGB_OgolnyObiekt"/> oraz celem jest <see cref="EGB_OperatTechniczny"/>. Nie może zawierać wartości <c>null</c>. Opcjonalnie <c>null</c>.</param>
		/// <param name="podstawaUtworzeniaWersjiObiektu"><see cref="Reference{TSource,TTarget}"/>, gdzie źródłem jest <see cref="EGB_OgolnyObiekt"/> oraz celem jest <see cref="EGB_Zmiana"/>. Opcjonalnie <c>null</c>.</param>
		/// <param name="podstawaUsunieciaObiektu"><see cref="Reference{TSource,TTarget}"/>, gdzie źródłem jest <see cref="EGB_OgolnyObiekt"/> oraz celem jest <see cref="EGB_Zmiana"/>. Opcjonalnie <c>null</c>.</param>
		public EGB_OgolnyObiekt(EGB_IdentyfikatorIIP identyfikatorObiektu, DateTime? startObiekt, DateTime? startWersjaObiekt, DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> dokument2 = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operatTechniczny2 = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> podstawaUtworzeniaWersjiObiektu = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> podstawaUsunieciaObiektu = null)
			: base(identyfikatorObiektu, startObiekt, startWersjaObiekt, koniecWersjaObiekt, koniecObiekt)
		{
			this.dokument2.AddRangeIfNotNull(dokument2);
			this.operatTechniczny2.AddRangeIfNotNull(operatTechniczny2);
			// Stored without Detach because the field is still null here, so there is nothing to
			// release.
			this.podstawaUtworzeniaWersjiObiektu = podstawaUtworzeniaWersjiObiektu;
			this.podstawaUsunieciaObiektu = podstawaUsunieciaObiektu;
		}

		/// <summary>
		/// Tworzy nowy obiekt <see cref="EGB_OgolnyObiekt"/> na podstawie <see cref="XmlElement"/>.
		/// </summary>
		/// <param name="element"><see cref="XmlElement"/>.</param>
		public EGB_OgolnyObiekt(XmlElement element)
			: base(element)
		{
			if (element == null)
				return;
			foreach (XmlElement e in element.ChildNodes.OfType<XmlElement>())
			{
				// Matching is on local names only, and the base constructor has already scanned
				// the same children for its own names. A repeated podstawa child replaces the
				// earlier reference, while each dokument or operatTechniczny child adds one.
				switch (e.LocalName)
				{
					case "dokument":
						this.dokument2.Add(new Reference<EGB_OgolnyObiekt, EGB_Dokument>(e));
						break;
					case "operatTechniczny":
						this.operatTechniczny2.Add(new Reference<EGB_OgolnyObiekt, EGB_OperatTechniczny>(e));
						break;
					case "podstawaUtworzeniaWersjiObiektu":
						this.podstawaUtworzeniaWersjiObiektu = new Reference<EGB_OgolnyObiekt, EGB_Zmiana>(e);
						break;
					case "podstawaUsunieciaObiektu":
						this.podstawaUsunieciaObiektu = new Reference<EGB_OgolnyObiekt, EGB_Zmiana>(e);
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
			// The check runs only when the creating change resolves to an object. A null reference
			// or a null TargetObject yields no entry.
			var zmianaUtworzenia = this.podstawaUtworzeniaWersjiObiektu?.TargetObject;
			// Rule 20 compares the nullable values exactly, including time of day. A version start
			// one second after the acceptance time is reported; both null passes; exactly one null
			// is reported. PodstawaUsunieciaObiektu is not checked here.
			if (zmianaUtworzenia != null && this.startWersjaObiekt != zmianaUtworzenia.DataAkceptacjiZmiany)
				yield return new ValidationError(20, this, $"EGB_OgolnyObiekt.{nameof(StartWersjaObiekt)}", $"Atrybut {nameof(StartWersjaObiekt)}={this.StartWersjaObiekt} nie jest tożsamy z atrybutem EGB_Zmiana.{nameof(EGB_Zmiana.DataAkceptacjiZmiany)}={zmianaUtworzenia.DataAkceptacjiZmiany}.");
		}

		/// <summary>
		/// Tworzy <see cref="XmlElement"/> na podstawie <see cref="EGB_OgolnyObiekt"/>.
		/// </summary>
		/// <param name="owner"><see cref="XmlDocument"/>, które posłuży do utworzenia <see cref="XmlElement"/>.</param>
		/// <returns><see cref="XmlElement"/>.</returns>
		public override XmlElement ToXmlElement(XmlDocument owner)
		{
			// The versioned base renames the common data element to wer:daneWersji, and this
			// lookup depends on that exact name.
			var element = base.ToXmlElement(owner);

			//- EGB_ObiektWersjonowany
			var dane = (XmlElement)element.GetElementsByTagName("wer:daneWersji")[0];
			// Appends go to the renamed element, after the version dates the base already wrote.
			dane = (XmlElement)dane.RenameElement("EGB_OgolnyObiekt", "egb");
			foreach (var r in this.dokument2)
				dane.AppendReference("dokument", r);
			foreach (var r in this.operatTechniczny2)
				dane.AppendReference("operatTechniczny", r);
			// Single references are written only when set. Empty lists write no children.
			if (this.podstawaUtworzeniaWersjiObiektu != null)
				dane.AppendReference("podstawaUtworzeniaWersjiObiektu", this.podstawaUtworzeniaWersjiObiektu);
			if (this.podstawaUsunieciaObiektu != null)
				dane.AppendReference("podstawaUsunieciaObiektu", this.podstawaUsunieciaObiektu);

			return element;
		}
	}
}

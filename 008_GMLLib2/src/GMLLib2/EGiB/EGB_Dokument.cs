/*
 * Models a document record as an archivable object. It is built either from explicit values or by
 * reading the child elements of an XML element, after the base classes have parsed their own part.
 * GetEntries passes on the base class's validation errors and adds one when the document date is
 * missing. ToXmlElement takes the element tree produced by EGB_ObiektArchiwizowany, renames the
 * inner element that class created, and appends this class's fields to it in a fixed order.
 */
using GMLLib2.GML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;

namespace GMLLib2.EGiB
{
	public class EGB_Dokument : EGB_ObiektArchiwizowany, IEntrySource
	{
		private string tytul;

		private DateTime? dataDokumentu;

		private string nazwaTworcyDokumentu;

		private string opisDokumentu;

		private EGB_RodzajDokumentu? rodzajDokumentu;

		private string sygnaturaDokumentu;

		private string oznKancelaryjneDokumentu;

		/// <summary>
		/// Starts as an empty list so the XML constructor can append to it without a null check.
		/// The setter replaces the whole list instance.
		/// </summary>
		private List<XmlElement> zasobSieciowy = new List<XmlElement>();

		/// <summary>
		/// Although readonly, the value-based constructor may still swap in a caller's list,
		/// because assignment inside a constructor is allowed.
		/// </summary>
		private readonly ReferenceList<EGB_Dokument, EGB_Dokument> zalacznikDokumentu = new ReferenceList<EGB_Dokument, EGB_Dokument>();

		public override string NazwaKlasy => StringTable.GetCachedText408();

		public string Tytul
		{
			get
			{
				return tytul;
			}
			set
			{
				tytul = value;
			}
		}

		public DateTime? DataDokumentu
		{
			get
			{
				return dataDokumentu;
			}
			set
			{
				dataDokumentu = value;
			}
		}

		public string NazwaTworcyDokumentu
		{
			get
			{
				return nazwaTworcyDokumentu;
			}
			set
			{
				nazwaTworcyDokumentu = value;
			}
		}

		public string OpisDokumentu
		{
			get
			{
				return opisDokumentu;
			}
			set
			{
				opisDokumentu = value;
			}
		}

		public EGB_RodzajDokumentu? RodzajDokumentu
		{
			get
			{
				return rodzajDokumentu;
			}
			set
			{
				rodzajDokumentu = value;
			}
		}

		public string SygnaturaDokumentu
		{
			get
			{
				return sygnaturaDokumentu;
			}
			set
			{
				sygnaturaDokumentu = value;
			}
		}

		public string OznKancelaryjneDokumentu
		{
			get
			{
				return oznKancelaryjneDokumentu;
			}
			set
			{
				oznKancelaryjneDokumentu = value;
			}
		}

		public List<XmlElement> ZasobSieciowy
		{
			get
			{
				return zasobSieciowy;
			}
			set
			{
				zasobSieciowy = value;
			}
		}

		public ReferenceList<EGB_Dokument, EGB_Dokument> ZalacznikDokumentu => zalacznikDokumentu;

		/// <summary>
		/// A null list argument keeps the default empty list, so the two collections stay non-null
		/// after this constructor. Optional parameters come last, which is why the document date
		/// follows the required strings.
		/// </summary>
		public EGB_Dokument(EGB_IdentyfikatorIIP _lokalnyId, DateTime? _startObiekt, string _tytul, string _nazwaTworcyDokumentu, string _opisDokumentu, EGB_RodzajDokumentu? _rodzajDokumentu, string _sygnaturaDokumentu, string _oznKancelaryjneDokumentu, DateTime? _koniecObiekt = null, DateTime? _dataDokumentu = null, List<XmlElement> _zasobSieciowy = null, ReferenceList<EGB_Dokument, EGB_Dokument> _zalacznikDokumentu = null)
			: base(_lokalnyId, _startObiekt, _koniecObiekt)
		{
			tytul = _tytul;
			dataDokumentu = _dataDokumentu;
			nazwaTworcyDokumentu = _nazwaTworcyDokumentu;
			opisDokumentu = _opisDokumentu;
			rodzajDokumentu = _rodzajDokumentu;
			sygnaturaDokumentu = _sygnaturaDokumentu;
			oznKancelaryjneDokumentu = _oznKancelaryjneDokumentu;
			if (_zasobSieciowy != null)
			{
				zasobSieciowy = _zasobSieciowy;
			}
			if (_zalacznikDokumentu != null)
			{
				zalacznikDokumentu = _zalacznikDokumentu;
			}
		}

		/// <summary>
		/// The base constructor has already parsed the inherited fields from the same element. A
		/// null element returns early with every own field at its default except the two empty
		/// lists.
		/// </summary>
		public EGB_Dokument(XmlElement pDokument)
			: base(pDokument)
		{
			if (pDokument == null)
			{
				return;
			}
			// Children are matched by local name only, so any namespace prefix is ignored. Unknown
			// elements are skipped, a repeated scalar element overwrites the earlier value, and
			// repeated list elements accumulate.
			foreach (XmlElement item in pDokument.ChildNodes.OfType<XmlElement>())
			{
				string localName = item.LocalName;
				if (localName == StringTable.CachedText790())
				{
					tytul = GmlXmlExtensions.InnerTextOrEmpty(item);
				}
				else if (localName == StringTable.CachedText791())
				{
					dataDokumentu = GmlXmlExtensions.InnerTextAsDateTime(item);
				}
				else if (localName == StringTable.CachedText792())
				{
					nazwaTworcyDokumentu = GmlXmlExtensions.InnerTextOrEmpty(item);
				}
				else if (localName == StringTable.CachedText793())
				{
					opisDokumentu = GmlXmlExtensions.InnerTextOrEmpty(item);
				}
				else if (localName == StringTable.CachedText794())
				{
					// The parsed enum value is cast to the nullable field type.
					rodzajDokumentu = (EGB_RodzajDokumentu?)GmlXmlExtensions.ParseEnumValue<EGB_RodzajDokumentu>(item);
				}
				else if (localName == StringTable.CachedText795())
				{
					sygnaturaDokumentu = GmlXmlExtensions.InnerTextOrEmpty(item);
				}
				else if (localName == StringTable.CachedText796())
				{
					oznKancelaryjneDokumentu = GmlXmlExtensions.InnerTextOrEmpty(item);
				}
				else if (localName == StringTable.CachedText782())
				{
					// Only the child elements of this container are stored, not the container
					// itself, so two nested resources add two entries.
					foreach (XmlElement item2 in item.ChildNodes.OfType<XmlElement>())
					{
						zasobSieciowy.Add(item2);
					}
				}
				else if (localName == StringTable.CachedText797())
				{
					// Each matching element becomes one reference, so three such children yield
					// three attachments.
					zalacznikDokumentu.Add(new Reference<EGB_Dokument, EGB_Dokument>(item));
				}
			}
		}

		/// <summary>
		/// Lazily evaluated, so nothing is checked until the caller enumerates.
		/// </summary>
		public override IEnumerable<ValidationError> GetEntries()
		{
			foreach (ValidationError item in base.GetEntries())
			{
				// Errors from the base classes are re-tagged with this object as their source.
				yield return item.WithSource(this);
			}
			if (!dataDokumentu.HasValue)
			{
				// Error code 161 is raised only for a missing date. Other empty fields produce no
				// error at this level.
				yield return new ValidationError(161, this, StringTable.CachedText791(), StringTable.GetCachedText000(), null, null, null, null);
			}
		}

		public override XmlElement ToXmlElement(XmlDocument doc)
		{
			XmlElement xmlElement = base.ToXmlElement(doc);
			// Finds the first element carrying the name that EGB_ObiektArchiwizowany.ToXmlElement
			// gives its renamed inner element. Changing that name there breaks this lookup.
			XmlElement xmlElement2 = (XmlElement)xmlElement.GetElementsByTagName(StringTable.CachedText765())[0];
			// Work continues on the node RenameElement returns, not the one that was found.
			xmlElement2 = (XmlElement)GmlXmlExtensions.RenameElement(xmlElement2, StringTable.CachedText798(), StringTable.GetCachedText029());
			GmlXmlExtensions.AppendGmlElement(xmlElement2, StringTable.CachedText799(), tytul, null, null, null, null, null);
			// The date is written only when it is set, while the string fields and the kind are
			// passed on even when null.
			if (dataDokumentu.HasValue)
			{
				GmlXmlExtensions.AppendGmlElement(xmlElement2, StringTable.CachedText800(), GmlXmlExtensions.ToXmlDate(dataDokumentu.Value), null, null, null, null, null);
			}
			GmlXmlExtensions.AppendGmlElement(xmlElement2, StringTable.CachedText801(), nazwaTworcyDokumentu, null, null, null, null, null);
			GmlXmlExtensions.AppendGmlElement(xmlElement2, StringTable.CachedText802(), opisDokumentu, null, null, null, null, null);
			GmlXmlExtensions.AppendGmlElement(xmlElement2, StringTable.CachedText803(), rodzajDokumentu, null, null, null, null, null);
			GmlXmlExtensions.AppendGmlElement(xmlElement2, StringTable.CachedText804(), sygnaturaDokumentu, null, null, null, null, null);
			GmlXmlExtensions.AppendGmlElement(xmlElement2, StringTable.CachedText805(), oznKancelaryjneDokumentu, null, null, null, null, null);
			// Each stored element is passed as the content of its own appended element, one per
			// list item.
			foreach (XmlElement item in zasobSieciowy)
			{
				GmlXmlExtensions.AppendGmlElement(xmlElement2, StringTable.CachedText789(), item, null, null, null, null, null);
			}
			foreach (Reference<EGB_Dokument, EGB_Dokument> item2 in zalacznikDokumentu)
			{
				// Attachments are written after all scalar fields and resources, which fixes their
				// position in the output.
				GmlXmlExtensions.AppendReference<EGB_Dokument, EGB_Dokument>(xmlElement2, StringTable.CachedText806(), item2, null);
			}
			// Returns the outer element built by the base class, which now holds the renamed and
			// extended inner element.
			return xmlElement;
		}
	}
}

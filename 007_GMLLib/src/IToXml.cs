/*
 * Contract for types that build their own element in a given XmlDocument.
 */
using System.Xml;

namespace GMLLib
{
	public interface IToXml
	{
		XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false);
	}
}

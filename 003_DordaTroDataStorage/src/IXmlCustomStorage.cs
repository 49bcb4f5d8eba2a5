using System.Xml;

namespace DordaTro.DataStorage
{
	/// <summary>
	/// Allows a CLR object to take part in being restored from XML by <see cref="XmlStorage"/>.
	/// </summary>
	public interface IXmlCustomStorage
	{
		/// <summary>
		/// Prepares a CLR object to be loaded from an XML element.
		/// </summary>
		/// <param name="element">XML element.</param>
		void BeforeLoad(XmlElement element);

		/// <summary>
		/// Completes loading of a CLR object from an XML element.
		/// </summary>
		/// <param name="element">XML element.</param>
		void AfterLoad(XmlElement element);
	}
}

/*
 * Non-generic entry points for storing objects to XML and restoring them. Each method only
 * forwards to XmlStorage<Object>, where all the work is done.
 */
using System;
using System.Xml;
using System.Runtime.CompilerServices;

namespace DordaTro.DataStorage
{
	/// <summary>
	/// Allows storing a CLR object to an XML element and restoring it later.
	/// </summary>
	public static class XmlStorage
	{
		[MethodImpl(MethodImplOptions.NoInlining)] public static void XmlToObject(XmlElement el, Object obj) => XmlStorage<Object>.XmlToObject(el, obj);
		[MethodImpl(MethodImplOptions.NoInlining)] public static void ObjectToXml(Object obj, XmlElement el) => ForwardObjectToXml(obj, el);
		[MethodImpl(MethodImplOptions.NoInlining)] public static XmlElement FindChildElement(XmlNode root, String elName, Boolean canCreate) => XmlStorage<Object>.FindElementByPath(root, elName, canCreate);
		/// <summary>
		/// The element arrives typed as Object and is cast. A non-null value that is not an
		/// XmlElement makes the cast throw, while null passes through unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void ForwardObjectToXml(Object obj, Object element) => XmlStorage<Object>.ObjectToXml(obj, (XmlElement)element);
	}
}

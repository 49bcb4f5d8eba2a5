/*
 * Stores objects of type T as item elements under a root and list element, whose names come from
 * the type's storage metadata, and reads them back into new or existing instances. ObjectToXml
 * writes the members marked for storage through reflection, and XmlToObject reads them back.
 * Simple key members become attributes and other simple values become child elements. Lists become
 * repeated item elements, and ISerializable objects become base64 text. Most public operations
 * wrap their work in BeginUpdate and EndUpdate, which count nesting so the file is loaded at the
 * outermost begin and saved or dropped only at the outermost end. Items are found by comparing an
 * object's key members with the XML, so load, update and delete need those keys set first.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.Runtime.Serialization;
using DordaTro.Common;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace DordaTro.DataStorage
{
	/// <summary>
	/// Provides simple XML-based persistent storage.
	/// </summary>
	public class XmlStorage<T> where T : new()
	{
		/// <summary>
		/// Metadata for each storable type, filled lazily by RegisterTypeStorage; being static in a
		/// generic class, each closed XmlStorage&lt;T&gt; has its own dictionary, shared by all of
		/// its instances.
		/// </summary>
		private static Dictionary<System.Type,XmlTypeStorage> TypeStorages=new Dictionary<System.Type,XmlTypeStorage>();
		/// <summary>
		/// Maps "assembly+type" names read from __assembly/__type attributes to resolved types; a
		/// failed lookup is stored as UnresolvedTypeMarker so the loaded assemblies are scanned
		/// only once per name.
		/// </summary>
		private static Dictionary<string,System.Type> TypeCache=new Dictionary<string,System.Type>();
		/// <summary>
		/// Nesting count of BeginUpdate calls; the document is loaded when it leaves 0 and flushed
		/// or discarded when it returns to 0.
		/// </summary>
		private int UpdateDepth;
		/// <summary>
		/// The working DOM; for file-based storage it exists only during an update and is reset to
		/// null at the outermost EndUpdate, while a supplied document is kept for the life of the
		/// instance.
		/// </summary>
		private XmlDocument Document;
		private string FilePath;
		/// <summary>
		/// Metadata for T, supplying the root, list and item element names used in every path and
		/// XPath here.
		/// </summary>
		private XmlTypeStorage Storage;

		/// <summary>
		/// File-based storage: the file is read on each outermost BeginUpdate and written at each
		/// outermost EndUpdate that commits.
		/// </summary>
		public XmlStorage(string filePath) : this()
		{
			FilePath = filePath;
		}

		/// <summary>
		/// In-memory storage on a given document; with FilePath null, EndUpdate neither saves nor
		/// drops it, so committed and uncommitted edits alike stay in that document.
		/// </summary>
		public XmlStorage(XmlDocument document) : this()
		{
			Document = document;
		}

		/// <summary>
		/// If T cannot have storage, RegisterTypeStorage adds nothing and the dictionary indexer
		/// throws KeyNotFoundException, so no instance is built for such a type.
		/// </summary>
		private XmlStorage()
		{
			RegisterTypeStorage(typeof(T));
			Storage = XmlStorage<T>.TypeStorages[typeof(T)];
		}

		// ===============================================================
		// implementation
		// ===============================================================

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool RegisterTypeStorage(System.Type type)
		{
			// Returns true for types already registered or newly accepted by XmlTypeStorage, and
			// false otherwise; callers then skip that object without error.
			if (XmlStorage<T>.TypeStorages.ContainsKey(type))
				return true;
			if (XmlTypeStorage.CanHaveStorage(type))
			{
				XmlStorage<T>.TypeStorages[type]=new XmlTypeStorage(type);
				return true;
			}
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string GetEmptyStorageXml()
		{
			// With root "Root" and list "List" this yields "<Root><List></List></Root>", the
			// minimum shape LoadDocument accepts as valid.
			return string.Format("<{0}><{1}></{1}></{0}>",Storage.Attribute.RootNodeName,Storage.Attribute.ListNodeName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public XmlDocument CreateStorageFile()
		{
			// Overwrites the file at FilePath with an empty storage; the returned document is not
			// assigned to Document, so later updates still read the file.
			XmlDocument doc=new XmlDocument();
			string s=GetEmptyStorageXml();
			doc.LoadXml(s);
			Utils.SaveXmlDocument(doc,FilePath);
			return doc;
		}

		// ---------------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining)]
		private XmlDocument LoadDocument()
		{
			// A document given to the constructor is used directly; only when it has no root is it
			// filled with the empty storage shape, otherwise it is returned as it is.
			if (Document!=null)
			{
				if (Document.DocumentElement==null)
				{
					string s=GetEmptyStorageXml();
					Document.LoadXml(s);
				}
				return Document;
			}
			if (!String.IsNullOrEmpty(FilePath) && File.Exists(FilePath))
			{
				try
				{
					Document=new XmlDocument();
					// With no resolver, external DTDs or entities referenced by the file are not
					// fetched while loading.
					Document.XmlResolver=null;
					Document.Load(FilePath);
					XmlDocument result=Document;
					string xpath=String.Format("/{0}/{1}",Storage.Attribute.RootNodeName,Storage.Attribute.ListNodeName);
					XmlNode n=Document.SelectSingleNode(xpath);
					// The file is kept only if the root and list element exist at the expected
					// path; otherwise Utils.BackupFile keeps a copy and an empty storage takes its
					// place in memory, written over the file at the next commit.
					if (n!=null && n.NodeType==XmlNodeType.Element)
						return result;
					Utils.BackupFile(FilePath);
				}
				catch (Exception)
				{
					// A read or parse failure takes the same route as an invalid layout: back up,
					// then continue with an empty storage.
					Utils.BackupFile(FilePath);
					// then fall through below
				}
			}
			// Reached for a missing file, an empty FilePath or a file rejected above.
			Document=new XmlDocument();
			string storage=GetEmptyStorageXml();
			Document.LoadXml(storage);
			return Document;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FlushDocument()
		{
			// Only file-based storage writes and drops the DOM; the next BeginUpdate then reloads
			// the file.
			if (FilePath!=null)
			{
				if (Document!=null)
					Utils.SaveXmlDocument(Document,FilePath);
				Document=null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DiscardDocument()
		{
			// discard changes
			if (FilePath!=null)
			{
				// Dropping the DOM is the rollback, since the next BeginUpdate reloads the last
				// saved file.
				Document=null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int BeginUpdate()
		{
			// Nested calls reuse the loaded document. Example: SaveObject's BeginUpdate takes
			// depth 0 to 1 and loads; UpdateObject's inner BeginUpdate takes it to 2 without
			// loading.
			if (Document==null || UpdateDepth==0)
				LoadDocument();
			UpdateDepth++;
			return UpdateDepth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int EndUpdate(bool Commit)
		{
			if (UpdateDepth==0)
				throw new Exception("Trying to end updates that were not started.");
			if (UpdateDepth<0)
				UpdateDepth=0;
			UpdateDepth--;
			// Only the outermost end saves or discards, so the Commit flag of nested calls has no
			// effect; UpdateObject's EndUpdate(true) inside SaveObject takes depth 2 to 1 and
			// writes nothing.
			if (UpdateDepth==0)
			{
				if (Commit)
				{
					FlushDocument();
				}
				else
				{
					DiscardDocument();
				}
			}
			return UpdateDepth;
		}

		// ---------------------------------------------------------------
		// static functions
		// ---------------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static XmlElement GetOrCreateElement(XmlNode parent,string name,bool create)
		{
			// Only direct children are searched, and the first element with exactly this name
			// wins.
			XmlNodeList children=parent.ChildNodes;
			for (int i=0;i<children.Count;i++)
			{
				XmlElement child=children[i] as XmlElement;
				if (child!=null && child.Name==name)
					return child;
			}
			if (!create)
				return null;
			// The parent may be the document itself, which has no OwnerDocument; new elements go
			// after the existing children.
			XmlDocument doc=(parent is XmlDocument) ? (XmlDocument)parent : parent.OwnerDocument;
			XmlElement node=doc.CreateElement(name);
			parent.AppendChild(node);
			return node;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static XmlElement FindElementByPath(XmlNode parent,string path,bool create)
		{
			// Either slash separates steps: "A/B" finds or creates child A, then A's child B.
			// Without create, any missing step gives null.
			string[] parts=path.Split(new char[] {'/','\\'});
			XmlNode current=parent;
			foreach (string node in parts)
			{
				current=GetOrCreateElement(current,node,create);
				if (current==null)
					return null;
			}
			return current as XmlElement;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool MemberValueMatches(T obj,MemberInfo member,string value)
		{
			object memberValue=null;
			if (member is FieldInfo)
			{
				memberValue=((FieldInfo)member).GetValue(obj); // get value of the field in the instance
			}
			else
			if (member is PropertyInfo)
			{
				memberValue=((PropertyInfo)member).GetValue(obj,null); // get value of the property in the instance
			}
			else
			{
				return false;
			}
			// Values are compared as invariant-culture strings, ignoring case, and null or empty
			// on both sides counts as equal. Example: a member holding 42 matches "42", and a null
			// member matches "".
			string memberText=Convert.ToString(memberValue,CultureInfo.InvariantCulture);
			if (String.IsNullOrEmpty(value) && String.IsNullOrEmpty(memberText))
				return true;
			return (String.Compare(memberText,value,true)==0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object GetMemberValue(object obj,MemberInfo member)
		{
			if (member is FieldInfo)
				return ((FieldInfo)member).GetValue(obj); // get value of the field in the instance
			if (member is PropertyInfo)
			{
				// A write-only property yields null, the same as an unset value.
				if (((PropertyInfo)member).CanRead)
					return ((PropertyInfo)member).GetValue(obj,null); // get value of the property in the instance
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static System.Type ResolveTypeByName(string assemblyName,string typeName)
		{
			// The cache key joins both names with '+'.
			string assemblyAndType=String.Format("{0}+{1}",assemblyName,typeName);
			System.Type r=null;
			if (XmlStorage<T>.TypeCache.ContainsKey(assemblyAndType))
			{
				r=XmlStorage<T>.TypeCache[assemblyAndType];
			}
			if (r!=null)
			{
				// A cached marker means an earlier lookup failed, so null is returned without
				// rescanning.
				if (r==typeof(UnresolvedTypeMarker))
					return null;
				return r;
			}
			// go through all loaded assemblies looking for the one we need
			Assembly[] assemblies=AppDomain.CurrentDomain.GetAssemblies();
			foreach (Assembly u in assemblies)
			{
				AssemblyName name=u.GetName();
				// Simple assembly names are compared ignoring case, and the first match ends the
				// scan even if it lacks the type; the type lookup also ignores case and gives null
				// instead of throwing.
				if (String.Compare(name.Name,assemblyName,StringComparison.InvariantCultureIgnoreCase)!=0)
					continue;
				r=u.GetType(typeName,false,true);
				break;
			}
			// Hits and misses are both cached, so each name is resolved at most once per closed T.
			XmlStorage<T>.TypeCache[assemblyAndType]=r!=null ? r : typeof(UnresolvedTypeMarker);
			return r;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void SetMemberValue(object obj,MemberInfo m,object val)
		{
			// Anything that is not a field is cast to PropertyInfo; ApplyXmlToMember checks that
			// members are one of the two kinds.
			if (m is FieldInfo)
				((FieldInfo)m).SetValue(obj,val);
			else
				((PropertyInfo)m).SetValue(obj,val,null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ApplyXmlToMember(object obj,XmlStoragePropertyAttribute prop,XmlNode node,bool throwOnError)
		{
			MemberInfo m=prop.GetMember();
			if (m==null || !(m is FieldInfo || m is PropertyInfo))
				throw new ArgumentException("Invalid member - must be field or property","member");
			if (node==null || !(node is XmlAttribute || node is XmlElement))
				throw new ArgumentException("Invalid XML node - must be attribute or element","node");

			XmlElement el=node as XmlElement;
			XmlAttribute attr=node as XmlAttribute;

			// The member's declared type picks the reader, tried in order: types with a string
			// TypeConverter, enums, other non-object type codes such as string, then lists, object
			// and other classes or structs.
			System.Type mt=(m is FieldInfo) ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType;
			object val=null;

			if (mt!=typeof(string) && TypeDescriptor.GetConverter(mt).CanConvertFrom(typeof(string)))
			{
				// simple type
				string s=el!=null ? el.InnerText : attr.Value; // get the value as string
				// Empty text leaves val null, so the member gets the attribute's DefaultValue
				// below.
				if (!String.IsNullOrEmpty(s))
				{
					// convert the string to the property's type
					TypeConverter mtc=TypeDescriptor.GetConverter(mt);
					val=mtc.ConvertFromInvariantString(s);
				}
			}
			else
			if (mt.IsEnum)
			{
				// enumerated property
				string s=el!=null ? el.InnerText : attr.Value;
				val=Enum.Parse(mt,s);
			}
			else
			if (Type.GetTypeCode(mt)!=TypeCode.Object)
			{
				// convert from string to the specified type
				string s=el!=null ? el.InnerText : attr.Value;
				// string lands here, since it is excluded from the first branch and its TypeCode
				// is String.
				val=Convert.ChangeType(s,mt,CultureInfo.InvariantCulture);
			}
			else
			{
				if (el!=null)
				{
					// Any type implementing IList<X>, arrays included, is read as a list of X.
					System.Type lit=mt.GetInterface("System.Collections.Generic.IList`1");
					System.Type[] args=lit!=null ? lit.GetGenericArguments() : null;
					if (args!=null && args.Length==1)
					{
						// IList - storable object collection
						System.Type it=args[0];
						// Arrays are gathered in a temporary list and copied at the end; other
						// lists reuse the instance already in the member, so it keeps its
						// identity.
						IList items=mt.IsArray ? new List<object>() : GetMemberValue(obj,m) as IList;
						bool created=false;
						// A new list is made only when the member is null, the type is concrete
						// with a parameterless constructor, and the member can be written.
						if (items==null && !mt.IsAbstract && mt.GetConstructor(Type.EmptyTypes)!=null && (m is FieldInfo || ((PropertyInfo)m).CanWrite))
						{
							items=Activator.CreateInstance(mt) as IList;
							created=true;
						}
						if (items!=null)
						{
							// Stored items replace the current contents; nothing is merged.
							items.Clear();
							// ListItemName is a relative XPath, so only direct children with that
							// name are read.
							XmlNodeList itemNodes=el.SelectNodes(prop.ListItemName);
							foreach (XmlElement element in itemNodes)
							{
								System.Type newtype=it;
								string newassembly=element.GetAttribute("__assembly");
								string newtypename=element.GetAttribute("__type");
								// __type and __assembly name a derived item type written by
								// ObjectToXml; if it cannot be resolved, newtype is null and the
								// item is skipped.
								if (!String.IsNullOrEmpty(newtypename))
								{
									newtype=ResolveTypeByName(newassembly,newtypename);
								}
								if (newtype!=null)
								{
									object item=null;
									// Items with a simple type code or a string converter are
									// parsed from text; others are created by their parameterless
									// constructor and filled recursively.
									if (Type.GetTypeCode(newtype)!=TypeCode.Object || (TypeDescriptor.GetConverter(newtype).CanConvertFrom(typeof(string))))
									{
										if (newtype.IsEnum)
											item=Enum.Parse(newtype,element.InnerText);
										else
										if (Type.GetTypeCode(newtype)!=TypeCode.Object)
											item=Convert.ChangeType(element.InnerText,newtype,CultureInfo.InvariantCulture);
										else
											item=TypeDescriptor.GetConverter(newtype).ConvertFromInvariantString(element.InnerText);
									}
									else
									{
										item=Activator.CreateInstance(newtype);
										XmlToObject(element,item);
									}
									if (item!=null)
										items.Add(item);
								}
							}
							if (mt.IsArray)
							{
								// copy list items into array
								Array array=Array.CreateInstance(it,items.Count);
								items.CopyTo(array,0);
								SetMemberValue(obj,m,array); // copy array to the member in the instance
							}
							else
							if (created)
								SetMemberValue(obj,m,items);
							// This return skips DefaultValue; a list member that could be neither
							// reused nor created falls through to the object handling below.
							return;
						}
					}
				}
				// A member declared as object receives the raw text.
				if (mt==typeof(object))
				{
					// keep the value of the node as string
					val=el!=null ? el.InnerText : attr.Value;
				}
				else
				{
					// structure/class type - load its XML from the child XmlElement
					bool populate=true;
					// Value types must be written back because GetValue returns a boxed copy;
					// reference types are filled in place and need no assignment.
					bool assign=mt.IsValueType;
					// is the element marked as binary-serialized?
					if (el!=null && String.Compare(el.GetAttribute("BinarySerialized"),"true",StringComparison.InvariantCultureIgnoreCase)==0)
					{
						// Binary data replaces the value whole, so there is nothing to populate.
						populate=false;
						assign=true;
						// binary deserialization
						try
						{
							string xml=el.InnerText;
							if (!String.IsNullOrEmpty(xml))
							{
								byte[] bytes=Convert.FromBase64String(el.InnerText);
								if (bytes!=null && bytes.Length>0)
								{
									BinaryFormatter bf=new BinaryFormatter();
									// only an object of the member's own type is read from the file
									bf.Binder=new AllowedTypesBinder(mt);
									using (MemoryStream ms=new MemoryStream(bytes))
									{
										val=bf.Deserialize(ms);
									} // using (MemoryStream...)
								}
							}
						}
						catch (Exception)
						{
							// Decode errors are rethrown only when throwOnError is set, which
							// XmlToObject does for key members.
							if (throwOnError)
								throw;
							else
								val=null;
						}
					}
					else
					if (m is FieldInfo)
						val=((FieldInfo)m).GetValue(obj); // get value of the field in the instance, to populate it
					else
					if (m is PropertyInfo && ((PropertyInfo)m).CanRead)
						val=((PropertyInfo)m).GetValue(obj,null); // get value of the property in the instance, to populate it
					// With no existing instance one is created; if creation throws, val stays null
					// and the default value is assigned below.
					if (val==null && !mt.IsAbstract && node is XmlElement)
					{
						assign=true;
						try
						{
							val=Activator.CreateInstance(mt);
						}
						catch (Exception)
						{
							val=null;
						}
					}
					// deserialize the object (whether it has already existed or we've just created one)
					if (populate && val!=null)
						XmlToObject(el,val);
					// an existing instance has been populated in place
					if (!assign)
						return;
				}
			}
			// Reached by the simple branches and by newly created or binary-read objects.
			if (val==null)
				val=prop.DefaultValue;
			try
			{
				// Read-only properties are skipped without error.
				if (m is FieldInfo || ((PropertyInfo)m).CanWrite)
					SetMemberValue(obj,m,val); // set value to the field or property
			}
			catch (Exception)
			{
				// Set errors likewise surface only for key members.
				if (throwOnError)
					throw;
				// ignore if exception not allowed
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool MatchesKeys(XmlElement itemElement,T obj)
		{
			// Tracks whether T has any key member at all.
			bool key=false;
			foreach (XmlStoragePropertyAttribute q in Storage.SortedPropertyAttributes)
			{
				if (!q.Key)
					continue;
				key=true; // the item has at least one key
				string attrName=q.GetMember().Name;
				// A key may be stored as an attribute or as a child element; each form present
				// must match, and a key present in neither form does not rule the item out.
				XmlAttribute keyAttribute=itemElement.GetAttributeNode(attrName);
				if (keyAttribute!=null)
				{
					if (!MemberValueMatches(obj,q.GetMember(),keyAttribute.Value))
						return false;
				}
				XmlElement keyElement=FindElementByPath(itemElement,attrName,false);
				if (keyElement!=null)
				{
					if (!MemberValueMatches(obj,q.GetMember(),keyElement.InnerText))
						return false;
				}
			}
			// Types without keys never match, so FindItemElement finds nothing and SaveObject
			// always appends. Example: with keys Id and Name, <Item Id="5"/> matches any object
			// whose Id is 5, whatever its Name.
			return key;
		}

		// ---------------------------------------------------------------
		// auxiliary functions
		// ---------------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ObjectToXml(object obj,XmlElement el)
		{
			if (obj==null)
			{
				// Setting InnerText to empty removes all child nodes, so a null object leaves a
				// bare element.
				el.InnerText=String.Empty;
				el.Attributes.RemoveAll();
				return;
			}
			// get type info for this type
			System.Type t=obj.GetType();
			// Unstorable types leave the element untouched.
			if (!RegisterTypeStorage(t))
				return;
			XmlTypeStorage typeStorage=XmlStorage<T>.TypeStorages[t];

			// go through the storable properties
			foreach (XmlStoragePropertyAttribute attr in typeStorage.SortedPropertyAttributes)
			{
				string xpath=attr.GetMember().Name;
				// get value of the field/property and its type
				object val=GetMemberValue(obj,attr.GetMember());
				System.Type valType=val!=null ? val.GetType() : null ;
				#region loop for IList
				// Lists go into a child element named after the member, one ListItemName element
				// per item.
				if (val!=null && val is IList) // lists are always serialized as elements in XML
				{
					System.Type valItemType=null;
					if (valType!=null)
					{
						// The declared item type lets items of a derived type be tagged for
						// XmlToObject.
						System.Type valTypeLit=valType.GetInterface("System.Collections.Generic.IList`1");
						if (valTypeLit!=null)
						{
							System.Type[] valTypeArgs=valTypeLit.GetGenericArguments();
							if (valTypeArgs!=null && valTypeArgs.Length==1)
							{
								valItemType=valTypeArgs[0];
							}
						}
					}
					IList items=(IList)val;
					XmlElement listElement=FindElementByPath(el,xpath,false);
					// An empty list removes its element rather than writing an empty one; on load
					// the member then keeps whatever value it already held.
					if (items.Count<=0)
					{
						if (listElement!=null)
							el.RemoveChild(listElement);
						continue;
					}
					if (listElement==null)
					{
						listElement=el.OwnerDocument.CreateElement(xpath);
						el.AppendChild(listElement);
					}
					// The list element is rebuilt from scratch on each save.
					listElement.InnerXml=String.Empty;
					foreach (object itm in items)
					{
						// Null items are skipped, so they do not survive a round trip.
						if (itm==null)
							continue;
						System.Type iType=itm.GetType();
						XmlElement element=el.OwnerDocument.CreateElement(attr.ListItemName);
						string s=null;
						if (Type.GetTypeCode(iType)==TypeCode.Object && !(TypeDescriptor.GetConverter(iType).CanConvertFrom(typeof(string))))
						{
							ObjectToXml(itm,element);
							// Example: a List<Shape> holding a Circle gets __assembly and __type
							// naming Circle, so loading creates a Circle rather than a Shape.
							if (valItemType!=null && iType!=valItemType)
							{
								AssemblyName iTypeAssembly=iType.Assembly.GetName();
								element.SetAttribute("__assembly",iTypeAssembly.Name);
								element.SetAttribute("__type",iType.FullName);
							}
						}
						else
						if (Type.GetTypeCode(iType)!=TypeCode.Object)
						{
							s=Utils.NonNullString(Convert.ToString(itm,CultureInfo.InvariantCulture));
						}
						else
						{
							TypeConverter itc=TypeDescriptor.GetConverter(iType);
							s=Utils.NonNullString(itc.ConvertToInvariantString(itm));
						}
						if (s!=null)
							element.InnerText=s;
						listElement.AppendChild(element);
					}
					continue;
				}
				#endregion
				// Objects with no string converter get their own child element, holding either
				// nested members or, for ISerializable objects, base64 binary data.
				if (val!=null && Type.GetTypeCode(valType)==TypeCode.Object && !(TypeDescriptor.GetConverter(valType).CanConvertFrom(typeof(string))))
				{
					// serialize the object and its properties as XML elements into the member's element
					XmlElement objectElement=FindElementByPath(el,xpath,true);
					// Clears earlier content before the element is rewritten.
					objectElement.InnerText=String.Empty;
					if (val is ISerializable)
					{
						BinaryFormatter bf=new BinaryFormatter();
						using (MemoryStream ms=new MemoryStream())
						{
							bf.Serialize(ms,val);
							ms.Seek(0,SeekOrigin.Begin);
							byte[] bytes=new byte[ms.Length];
							ms.Read(bytes,0,bytes.Length);
							// Convert.FromBase64String ignores whitespace, so the inserted line
							// breaks read back unchanged.
							string s=Convert.ToBase64String(bytes,Base64FormattingOptions.InsertLineBreaks);
							objectElement.InnerText=s;
							objectElement.SetAttribute("BinarySerialized","true");
						} // using (...MemoryStream ms...)
					}
					else
					{
						ObjectToXml(val,objectElement);
					}
				}
				else
				{
					// Simple key members become attributes on the item element, which MatchesKeys
					// and XmlToObject check before child elements.
					if (attr.Key)
					{
						string s=Utils.NonNullString(Convert.ToString(val,CultureInfo.InvariantCulture));
						el.SetAttribute(xpath,Convert.ToString(s));
					}
					else
					{
						string s=null;
						// A null value has no type; Type.GetTypeCode(null) gives TypeCode.Empty,
						// so it also goes through Convert.ToString.
						if (Type.GetTypeCode(valType)!=TypeCode.Object)
						{
							s=Utils.NonNullString(Convert.ToString(val,CultureInfo.InvariantCulture));
						}
						else
						{
							TypeConverter tc=TypeDescriptor.GetConverter(valType);
							s=Utils.NonNullString(tc.ConvertToInvariantString(val));
						}
						if (s!=null)
						{
							XmlElement valueElement=FindElementByPath(el,xpath,true);
							valueElement.InnerText=s;
							// A value of white space only (a tab separator) is kept on load.
							if (s.Length>0 && s.Trim().Length==0)
								valueElement.SetAttribute("space","http://www.w3.org/XML/1998/namespace","preserve");
							// Appending an element that is already a child moves it to the end, so
							// after each save value elements follow the order of
							// SortedPropertyAttributes.
							el.AppendChild(valueElement);
						}
					}
				}
			} // foreach (... in typeStorage.SortedPropertyAttributes)
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void XmlToObject(XmlElement el,object obj)
		{
			if (obj==null)
				return;
			// get type info for this type
			System.Type t=obj.GetType();
			if (!RegisterTypeStorage(t))
				return;
			XmlTypeStorage typeStorage=XmlStorage<T>.TypeStorages[t];

			// BeforeLoad and AfterLoad let the object adjust itself around the member loop.
			if (obj is IXmlCustomStorage)
				((IXmlCustomStorage)obj).BeforeLoad(el);

			// go through the storable properties
			foreach (XmlStoragePropertyAttribute prop in typeStorage.SortedPropertyAttributes)
			{
				string attrName=prop.GetMember().Name;
				// find the XML attribute or element with the name specified by 'attrName'
				XmlAttribute attr=el.GetAttributeNode(attrName);
				if (attr!=null)
				{
					// Key members pass throwOnError as true, so set and binary-read failures on
					// them propagate; for other members those failures are ignored.
					ApplyXmlToMember(obj,prop,attr,prop.Key);
					continue;
				}
				XmlElement elem=FindElementByPath(el,attrName,false);
				if (elem!=null)
				{
					ApplyXmlToMember(obj,prop,elem,prop.Key);
				}
			} // foreach (... in typeStorage.SortedPropertyAttributes)

			if (obj is IXmlCustomStorage)
				((IXmlCustomStorage)obj).AfterLoad(el);
		}

		// ===============================================================
		// compatibility with the object-based API of the XmlStorage class
		// ===============================================================

		[MethodImpl(MethodImplOptions.NoInlining)]
		private XmlElement GetListElement(bool create)
		{
			// Reads Document directly, so it needs an active update.
			string listPath="/"+Storage.Attribute.RootNodeName+"/"+Storage.Attribute.ListNodeName;
			XmlElement el=Document.SelectSingleNode(listPath) as XmlElement;
			if (el==null && create)
			{
				// The list is added only under a root with the expected name; any other root
				// raises ArgumentException.
				if (Document.DocumentElement==null || Document.DocumentElement.Name!=Storage.Attribute.RootNodeName)
					throw new ArgumentException("Invalid root node name.");
				// create the node for the item
				el=Document.CreateElement(Storage.Attribute.ListNodeName);
				Document.DocumentElement.AppendChild(el);
			}
			return el;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private XmlElement FindItemElement(T obj,bool create)
		{
			// find the XML element for the specified object
			if (Document==null)
				throw new InvalidOperationException("XML storage: there is no active transaction.");
			// find the item element
			XmlElement elList=GetListElement(create);
			if (elList!=null)
			{
				// The first item whose keys match wins, so later duplicates are never reached.
				foreach (XmlElement itemElement in elList)
				{
					if (MatchesKeys(itemElement,obj))
						return itemElement;
				}
			}
			// When create is true the list exists here, since GetListElement either made it or
			// threw.
			if (create)
			{
				// create the item element if it was not found
				XmlElement n=Document.CreateElement(Storage.Attribute.ItemNodeName);
				elList.AppendChild(n);
				return n;
			}
			return null; // not found
		}

		// ---------------------------------------------------------------

		/// <summary>
		/// Reads storage attributes from the XML document and returns them in a dictionary.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Dictionary<string,string> ReadStrorageAttributes()
		{
			Dictionary<string,string> dst=new Dictionary<string,string>();
			// Reads the file, not Document, so uncommitted edits are not seen, and storage built
			// on a supplied document has no path and returns an empty dictionary.
			if (!File.Exists(FilePath))
				return dst;
			try
			{
				using (XmlTextReader reader=new XmlTextReader(FilePath))
				{
					reader.XmlResolver=null;
					while (reader.Read())
					{
						// Only the first start element, the root, is read before the loop ends.
						if (reader.IsStartElement())
						{
							// read attributes
							if (reader.HasAttributes)
							{
								while (reader.MoveToNextAttribute())
								{
									dst[reader.Name]=reader.Value;
								}
							}
							break;
						}
					}
				}
			}
			catch (Exception)
			{
			}
			// Read errors are swallowed, so the result may hold only the attributes read before a
			// failure, or none.
			return dst;
		}

		/// <summary>
		/// Writes storage attributes to the XML document.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteStorageAttributes(Dictionary<string,string> attributes)
		{
			BeginUpdate();
			try
			{
				XmlElement el=Document.DocumentElement;
				if (el==null)
					return;
				// Existing root attributes are replaced wholesale by the given set, and the change
				// is committed.
				el.Attributes.RemoveAll();
				foreach (string attrName in attributes.Keys)
				{
					el.SetAttribute(attrName,attributes[attrName]);
				}
			}
			finally
			{
				EndUpdate(true);
			}
		}

		// ---------------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool LoadObject(T obj)
		{
			BeginUpdate();
			try
			{
				// find the XML element for the object to load
				XmlElement el=FindItemElement(obj,false);
				if (el==null)
					return false;
				XmlStorage<T>.XmlToObject(el,obj);
				return true;
			}
			finally
			{
				EndUpdate(false);
			}
		}

		/// <summary>
		/// Loads objects from an XmlNodeList to return them as a List&lt;&gt;.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<T> LoadObjects(XmlNodeList list)
		{
			return LoadObjects(list,0);
		}

		/// <summary>
		/// Loads objects from an XmlNodeList to return them as a List&lt;&gt;.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<T> LoadObjects(XmlNodeList list,int maxCount)
		{
			List<T> objs=new List<T>();
			BeginUpdate();
			try
			{
				foreach (XmlNode node in list)
				{
					if (node!=null && node.NodeType==XmlNodeType.Element)
					{
						XmlElement el=node as XmlElement;
						// Only elements named like ItemNodeName are loaded, each into a new T;
						// other nodes are skipped.
						if (el!=null && el.Name==Storage.Attribute.ItemNodeName)
						{
							T obj=new T();
							XmlStorage<T>.XmlToObject(el,obj);
							objs.Add(obj);
							// A maxCount of zero or less means no limit; 1 stops after the first
							// item.
							if (maxCount>0 && objs.Count>=maxCount)
								break;
						}
					}
				}
			}
			finally
			{
				EndUpdate(false);
			}
			return objs;
		}

		/// <summary>
		/// Loads objects from the child nodes of an XML element to return them as a List&lt;&gt;.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<T> LoadObjects(XmlElement elRoot)
		{
			// Only direct children of elRoot are considered.
			return LoadObjects(elRoot.ChildNodes);
		}

		// ---------------------------------------------------------------

		/// <summary>
		/// Returns all objects in the storage.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<T> LoadObjects()
		{
			return LoadObjects(0);
		}

		/// <summary>
		/// Loads up to maxCount objects and returns them in a List&lt;&gt;.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<T> LoadObjects(int maxCount)
		{
			BeginUpdate();
			try
			{
				// select the item nodes within the storage
				string s=String.Format("/{0}/{1}/{2}",Storage.Attribute.RootNodeName,Storage.Attribute.ListNodeName,Storage.Attribute.ItemNodeName);
				XmlNodeList nodes=Document.SelectNodes(s);
				return LoadObjects(nodes,maxCount);
			}
			finally
			{
				EndUpdate(false);
			}
		}

		/// <summary>
		/// Returns the first object in the storage.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public T LoadSingleObject()
		{
			List<T> objs=LoadObjects(1);
			// Returns default(T), null for a class, when the storage holds no items.
			if (objs.Count<=0)
				return default(T);
			return objs[0];
		}

		// ---------------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddObject(T obj,XmlElement elList)
		{
			BeginUpdate();
			try
			{
				// create the node for the item
				XmlElement it=Document.CreateElement(Storage.Attribute.ItemNodeName);
				XmlStorage<T>.ObjectToXml(obj,it);
				elList.AppendChild(it);
			}
			finally
			{
				EndUpdate(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddObject(T obj)
		{
			BeginUpdate();
			try
			{
				// find the list element
				XmlElement elList=GetListElement(true);
				if (elList==null)
					throw new InvalidOperationException("Xml storage has no valid list.");
				AddObject(obj,elList);
			}
			finally
			{
				EndUpdate(true);
			}
		}

		// ---------------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddObjects(List<T> list,XmlElement elList)
		{
			BeginUpdate();
			try
			{
				foreach (T item in list)
					AddObject(item,elList);
			}
			finally
			{
				EndUpdate(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddObjects(List<T> list)
		{
			BeginUpdate();
			try
			{
				// find the list element
				XmlElement elList=GetListElement(true);
				if (elList==null)
					throw new InvalidOperationException("Xml storage has no valid list.");
				AddObjects(list,elList);
			}
			finally
			{
				EndUpdate(true);
			}
		}

		// ---------------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool UpdateObject(T obj)
		{
			BeginUpdate();
			try
			{
				// find the XML element for the specified object
				XmlElement el=FindItemElement(obj,false);
				if (el==null)
					return false;
				// Writes into the existing element: members are rewritten, while children not
				// named after a storable member remain.
				XmlStorage<T>.ObjectToXml(obj,el);
				return true;
			}
			finally
			{
				EndUpdate(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int UpdateObjects(List<T> list)
		{
			BeginUpdate();
			try
			{
				int nCount=0;
				foreach (T obj in list)
				{
					// Counts only objects whose keys matched an item.
					if (UpdateObject(obj))
						nCount++;
				}
				return nCount;
			}
			finally
			{
				EndUpdate(true);
			}
		}

		// ---------------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DeleteObject(T obj)
		{
			BeginUpdate();
			try
			{
				XmlElement el=FindItemElement(obj,false);
				if (el==null)
					return false;
				// Only the first matching item is removed.
				el.ParentNode.RemoveChild(el);
				return true;
			}
			finally
			{
				EndUpdate(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int DeleteObjects(List<T> list)
		{
			BeginUpdate();
			try
			{
				int nCount=0;
				foreach (T obj in list)
				{
					if (DeleteObject(obj))
						nCount++;
				}
				return nCount;
			}
			finally
			{
				EndUpdate(true);
			}
		}

		// ---------------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearObjects()
		{
			BeginUpdate();
			try
			{
				if (Document==null)
					throw new InvalidOperationException("XML storage: there is no active transaction.");
				XmlElement el=GetListElement(false);
				if (el==null)
					return;
				// Clearing InnerText removes every item element under the list.
				el.InnerText=String.Empty;
			}
			finally
			{
				EndUpdate(true);
			}
		}

		// ---------------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveObject(T obj)
		{
			BeginUpdate();
			try
			{
				// Updates when keys match, otherwise adds; the nested calls share one transaction,
				// so the file is written once at the outer EndUpdate.
				if (!UpdateObject(obj))
					AddObject(obj);
			}
			finally
			{
				EndUpdate(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveObjects(List<T> list)
		{
			BeginUpdate();
			try
			{
				// The whole list is saved in one transaction.
				foreach (T obj in list)
					SaveObject(obj);
			}
			finally
			{
				EndUpdate(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveSingleObject(T obj)
		{
			List<T> list=new List<T>();
			list.Add(obj);
			SaveObjects(list);
		}

		/// <summary>
		/// Sentinel stored in TypeCache for names that failed to resolve, since the lookup treats a
		/// cached null the same as a missing entry.
		/// </summary>
		private class UnresolvedTypeMarker
		{
		}
	}
}

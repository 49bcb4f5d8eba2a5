using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace DordaTro.Common
{
	/// <summary>
	/// Lets a BinaryFormatter read only the given types (and arrays of them) from a stream. Any
	/// other type named in the stream stops the read with a SerializationException before an
	/// object of it is built.
	/// </summary>
	public class AllowedTypesBinder : SerializationBinder
	{
		private readonly Type[] allowedTypes;

		public AllowedTypesBinder(params Type[] allowedTypes)
		{
			this.allowedTypes = allowedTypes;
		}

		public override Type BindToType(string assemblyName, string typeName)
		{
			string name = typeName;
			while (name.EndsWith("[]"))
				name = name.Substring(0, name.Length - 2);
			string assembly = new AssemblyName(assemblyName).Name;
			foreach (Type type in allowedTypes)
			{
				// null leaves the binding of an allowed type to the formatter itself
				if (type.FullName == name && type.Assembly.GetName().Name == assembly)
					return null;
			}
			throw new SerializationException(string.Format("Type {0} is not expected in this file.", typeName));
		}
	}
}

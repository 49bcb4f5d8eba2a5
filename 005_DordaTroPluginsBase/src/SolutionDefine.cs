/*
 * Defines a Define owned by a SolutionConfiguration, plus a collection of them with lookup by
 * name. The XmlStorageType attribute names the root, list and item nodes used when the defines are
 * stored as XML.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DordaTro.DataStorage;
using System.Xml.Serialization;
using System.Data.Common;
using DordaTro.Dialogs;
using System.Windows.Forms;
using DordaTro.Common;
using System.Runtime.CompilerServices;

namespace DordaTro.Plugins.Base
{
	[XmlStorageType(RootNodeName = "Solution", ListNodeName = "Defines", ItemNodeName = "Define")]
	public class SolutionDefine: Define, IOwnedType<SolutionConfiguration>
	{
		#region constructors

		[MethodImpl(MethodImplOptions.NoInlining)] public SolutionDefine() { }
		[MethodImpl(MethodImplOptions.NoInlining)] public SolutionDefine(Define clone) : base(clone) { }

		#endregion

		#region properties
		/// <summary>
		/// Hidden from the grid. The getter casts the base owner and gives null when the owner is
		/// not a SolutionConfiguration. The setter goes through SetOwner.
		/// </summary>
		[Browsable(false)]
		public new SolutionConfiguration Owner
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.Owner as SolutionConfiguration; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.SetOwner(value); }
		}
		#endregion

		#region public members

		/// <summary>
		/// Copying goes through the copy constructor, so a clone stays a SolutionDefine and not a
		/// plain Define.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new SolutionDefine(this);
		}

		#endregion
	}

	public class SolutionDefineCollection: OwnedCollection<SolutionConfiguration, SolutionDefine>
	{
		#region constructors

		[MethodImpl(MethodImplOptions.NoInlining)] internal SolutionDefineCollection(SolutionConfiguration config) : base(config) { }

		#endregion

		#region public members

		/// <summary>
		/// Searches in list order with a case-sensitive comparison and returns the first define
		/// with that name, or null when none matches.
		/// </summary>
		public SolutionDefine this[string name]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				using (System.Collections.Generic.IEnumerator<SolutionDefine> enumerator = ((System.Collections.ObjectModel.Collection<SolutionDefine>)this).GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						SolutionDefine define = enumerator.Current;
						if (define.Name == name)
							return define;
					}
				}
				return null;
			}
		}

		#endregion
	}


}

/*
 * Holds the defines of one ProjectConfiguration and adds lookup by name.
 */
using System.Collections.Generic;
using DordaTro.Common;
using System.Data.Common;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Collections.ObjectModel;

namespace DordaTro.Plugins.Base
{
	public class ProjectDefineCollection: OwnedCollection<ProjectConfiguration, ProjectDefine>
	{
		[MethodImpl(MethodImplOptions.NoInlining)] internal ProjectDefineCollection(ProjectConfiguration config) : base(config) { }

		public ProjectDefine this[string name]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Walks the items in list order with a case-sensitive string comparison, so if two
				// defines share a name the first one wins; a null name matches a define whose Name
				// is null.
				using (System.Collections.Generic.IEnumerator<ProjectDefine> enumerator = ((System.Collections.ObjectModel.Collection<ProjectDefine>)this).GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ProjectDefine define = enumerator.Current;
						if (define.Name == name)
							return define;
					}
				}
				// No match yields null rather than an exception.
				return null;
			}
		}
	}

}

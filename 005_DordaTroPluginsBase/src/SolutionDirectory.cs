/*
 * Describes a named directory entry of a Solution, stored as XML keyed by its ID, plus a comparer
 * that orders such entries by name.
 */
using System;
using System.Collections.Generic;
using System.IO;

using DordaTro.Common;
using DordaTro.DataStorage;

namespace DordaTro.Plugins.Base
{
  [XmlStorageType(RootNodeName = "Solution", ListNodeName = "Directories", 
    ItemNodeName = "Directory")]
  public class SolutionDirectory : IOwnedType<Solution>
  {
    #region < Public SolutionDirectory >
    /// <summary>
    /// The ID is the storage key; each new instance gets a fresh Guid, and the setter can replace
    /// it.
    /// </summary>
    [XmlStorageProperty(Key = true)]
    public Guid ID { get { return _ID; } set { _ID = value; } }

    [XmlStorageProperty()]
    public string Name { get { return _Name; } set { _Name = value; } }

    /// <summary>
    /// The owner is settable only through the IOwnedType interface, so ordinary callers see just
    /// the read-only Solution property.
    /// </summary>
    Solution IOwnedType<Solution>.Owner { get { return _Solution; } set { _Solution = value; } }

    public Solution Solution { get { return _Solution; } }


    public SolutionDirectory()
    {
      _ID = Guid.NewGuid();
    }

    public SolutionDirectory(string name)
      : this()
    {
      _Name = name;
    }
    #endregion

    #region < Private data >

    private Solution _Solution;

    private Guid _ID;
    private string _Name;
    #endregion
  }

  #region < SolutionDirectoryComparer >
  public class SolutionDirectoryComparer : IComparer<SolutionDirectory>
  {
    public int Compare(SolutionDirectory x, SolutionDirectory y)
    {
      // Two non-null entries compare by Name via StringLogicalComparer; a null entry orders before
      // any non-null one, and two nulls are equal.
      if (x != null && y != null)
        return StringLogicalComparer.Compare(x.Name, y.Name);
      else if (x != null && y == null)
        return 1;
      else if (x == null && y != null )
        return -1;
      else if (x == null && y == null)
        return 0;

      return 0;
    }
  }
  #endregion  
}

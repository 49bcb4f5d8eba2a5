/*
 * Holds a Solution's directory entries, finds them by case-insensitive name, and adds missing ones
 * taken from the directory parts of project names.
 */
using System.IO;
using DordaTro.Common;

namespace DordaTro.Plugins.Base
{
  public class SolutionDirectoryCollection : OwnedCollection<Solution, SolutionDirectory> 
  {
    #region < Public SolutionDirectoryCollection >
    public SolutionDirectory this[string name] 
    {
      get 
      { 
        foreach (SolutionDirectory dir in this)
          if (string.Compare(dir.Name, name, true) == 0)
            return dir;

        return null;
      }
    }

    public bool ContainsDirectory(string dir)
    {
      // An empty or null name counts as present, matching UpdateDirectories, which never adds an
      // entry for an empty directory part.
      if (string.IsNullOrEmpty(dir))
        return true;

      return (this[dir] != null);
    }


    /// <summary>
    /// A project named "Tools/Gen.csproj" yields "Tools", added once however many projects share
    /// it; existing entries are never removed here.
    /// </summary>
    public void UpdateDirectories()
    {
      foreach (var p in base.Owner.Projects)
      {
        var dir = Path.GetDirectoryName(p.Name);
        if (!string.IsNullOrEmpty(dir) && this[dir] == null)
          Add(new SolutionDirectory(dir));
      }
    }

    #region < Initialization >
    internal SolutionDirectoryCollection(Solution Solution) 
      : base(Solution)
    {
    }
    #endregion

    #endregion    
  }
}

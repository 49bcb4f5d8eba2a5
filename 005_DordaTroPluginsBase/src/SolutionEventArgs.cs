/*
 * Passes the Solution an event concerns to its handlers; it is fixed by the constructor.
 */
using System;
using DordaTro.Common;

namespace DordaTro.Plugins.Base
{
  public class SolutionEventArgs : EventArgs
  {
    public SolutionEventArgs(Solution solution)
    {
      _Solution = solution;
    }

    public Solution Solution 
    {
      get { return _Solution; }
    }

    #region < Private data >

    private Solution _Solution;
    #endregion
  }
}

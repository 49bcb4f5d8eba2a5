/*
 * Shows the wait cursor from construction until Dispose, then restores whichever cursor was
 * current when the instance was created.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;


namespace DordaTro.Common
{
    #region Class: WaitCursor

    public class WaitCursor : IDisposable
    {
        private Cursor fsaveCursor;

        public WaitCursor()
        {
            // Captured before the switch so nested instances, disposed innermost first, each
            // restore the cursor that was showing before them.
            this.fsaveCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }


        #region IDisposable Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {

            Cursor.Current = this.fsaveCursor;
        }

        #endregion
    }
    #endregion
}

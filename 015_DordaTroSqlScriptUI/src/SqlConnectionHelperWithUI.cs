/*
 * Overrides the base helper's factory so each call returns a new SqlExecutionPlanControl as its
 * display control.
 */
using System.Windows.Forms;

namespace DordaTro.SqlScript.UI
{
    public class SqlConnectionHelperWithUI : SqlConnectionHelper
    {
        public override Control CreateExecutionPlanDisplayControl()
        {
            return new SqlExecutionPlanControl();
        }
    }
}

// Stand-in for DevExpress.XtraGrid (DevExpress WinForms suite): a view's format conditions reached
// through its base type; a grid view hands over its own collection.
namespace DevExpress.XtraGrid.Views.Base
{
    public partial class BaseView
    {
        StyleFormatConditionCollection ownFormatConditions;

        public StyleFormatConditionCollection FormatConditions
        {
            get
            {
                Grid.GridView grid = this as Grid.GridView;
                return grid != null ? grid.FormatConditions : ownFormatConditions ?? (ownFormatConditions = new StyleFormatConditionCollection());
            }
        }
    }
}

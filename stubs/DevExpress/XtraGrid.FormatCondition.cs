// Stand-in for DevExpress.XtraGrid (DevExpress WinForms suite): the comparison kinds of a format
// condition.
namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
}

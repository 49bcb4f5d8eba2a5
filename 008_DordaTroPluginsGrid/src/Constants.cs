using DevExpress.Data;
using DevExpress.Utils;

namespace DordaTro.Plugins.Grid
{
}

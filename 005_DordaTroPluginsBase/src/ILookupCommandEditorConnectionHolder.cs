using System.Data.Common;

namespace DordaTro.Plugins.Base
{
    /// <summary>
    /// 实现此接口告之需要数据库连接
    /// </summary>
    public interface ILookupCommandEditorConnectionHolder
    {
        /// <summary>
        /// 此属性主要用于关系设计器提供给查询命令编辑器连接
        /// 用于显示项引用信息
        /// </summary>
        DbConnection Connection { get; set; }
    }
}

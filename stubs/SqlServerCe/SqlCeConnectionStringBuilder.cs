// Stand-in for System.Data.SqlServerCe.SqlCeConnectionStringBuilder (SQL Server Compact is not
// served here): a plain connection-string builder holding the keywords that the program reads.
using System.ComponentModel;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnectionStringBuilder : DbConnectionStringBuilder
    {
        public SqlCeConnectionStringBuilder() { }

        public SqlCeConnectionStringBuilder(string connectionString) { ConnectionString = connectionString; }

        protected T Get<T>(string keyword, T defaultValue)
        {
            object value;
            if (!TryGetValue(keyword, out value) || value == null || value.ToString().Length == 0)
                return defaultValue;
            return (T)Convert.ChangeType(value, typeof(T), Globalization.CultureInfo.InvariantCulture);
        }

        protected void Set(string keyword, object value)
        {
            if (value == null) Remove(keyword); else this[keyword] = value;
        }

        [DisplayName("Data Source")]
        public virtual string DataSource { get => Get("Data Source", ""); set => Set("Data Source", value); }
        public virtual string Password { get => Get("Password", ""); set => Set("Password", value); }
        [DisplayName("Max Buffer Size")]
        public virtual int MaxBufferSize { get => Get("Max Buffer Size", 640); set => Set("Max Buffer Size", value); }
        [DisplayName("Max Database Size")]
        public virtual int MaxDatabaseSize { get => Get("Max Database Size", 128); set => Set("Max Database Size", value); }
        public virtual string Mode { get => Get("Mode", "Read Write"); set => Set("Mode", value); }
        [DisplayName("Default Lock Timeout")]
        public virtual int DefaultLockTimeout { get => Get("Default Lock Timeout", 5000); set => Set("Default Lock Timeout", value); }
        [DisplayName("Default Lock Escalation")]
        public virtual int DefaultLockEscalation { get => Get("Default Lock Escalation", 100); set => Set("Default Lock Escalation", value); }
        [DisplayName("Flush Interval")]
        public virtual int FlushInterval { get => Get("Flush Interval", 10); set => Set("Flush Interval", value); }
        [DisplayName("Autoshrink Threshold")]
        public virtual int AutoShrinkThreshold { get => Get("Autoshrink Threshold", 60); set => Set("Autoshrink Threshold", value); }
        [DisplayName("Temp File Directory")]
        public virtual string TempFileDirectory { get => Get("Temp File Directory", ""); set => Set("Temp File Directory", value); }
        [DisplayName("Temp File Max Size")]
        public virtual int TempFileMaxSize { get => Get("Temp File Max Size", 128); set => Set("Temp File Max Size", value); }
        [DisplayName("Persist Security Info")]
        public virtual bool PersistSecurityInfo { get => Get("Persist Security Info", false); set => Set("Persist Security Info", value); }
    }
}

/*
 * Connection string builder for SQL Server Compact that keeps all of its base class's settings but
 * hides ten tuning and security properties from property grids and designers through
 * Browsable(false). Each override only forwards to the base property, so values set through it
 * still reach the built connection string.
 */
using System.Data.SqlTypes;
using System.Data.SqlClient;

using System.Data.SqlServerCe;
using System.ComponentModel;

namespace DordaTro.Common
{
	/// <summary>
	/// The overrides exist only to carry the attribute; removing one makes that property show again
	/// in a PropertyGrid bound to this builder.
	/// </summary>
	public class SqlCeConnectionStringBuilderCompact : SqlCeConnectionStringBuilder
	{
		[Browsable(false)]
		public override int MaxBufferSize
		{
			get => base.MaxBufferSize;
            set => base.MaxBufferSize = value;
		}

		[Browsable(false)]
		public override int MaxDatabaseSize
		{
			get => base.MaxDatabaseSize;
            set => base.MaxDatabaseSize = value;
		}

		[Browsable(false)]
		public override string Mode
		{
			get => base.Mode;
            set => base.Mode = value;
		}

		[Browsable(false)]
		public override int DefaultLockTimeout
		{
			get => base.DefaultLockTimeout;
            set => base.DefaultLockTimeout = value;
		}

		[Browsable(false)]
		public override int DefaultLockEscalation
		{
			get => base.DefaultLockEscalation;
            set => base.DefaultLockEscalation = value;
		}

		[Browsable(false)]
		public override int FlushInterval
		{
			get => base.FlushInterval;
            set => base.FlushInterval = value;
		}

		[Browsable(false)]
		public override int AutoShrinkThreshold
		{
			get => base.AutoShrinkThreshold;
            set => base.AutoShrinkThreshold = value;
		}

		[Browsable(false)]
		public override string TempFileDirectory
		{
			get => base.TempFileDirectory;
            set => base.TempFileDirectory = value;
		}

		[Browsable(false)]
		public override int TempFileMaxSize
		{
			get => base.TempFileMaxSize;
            set => base.TempFileMaxSize = value;
		}

		[Browsable(false)]
		public override bool PersistSecurityInfo
		{
			get => base.PersistSecurityInfo;
            set => base.PersistSecurityInfo = value;
		}

		public SqlCeConnectionStringBuilderCompact()
		{
        }
	}
}

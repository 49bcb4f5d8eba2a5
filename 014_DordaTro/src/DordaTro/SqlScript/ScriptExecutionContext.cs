/*
 * Carries the state a SQL script run shares: a DbConnection, a DbTransaction, a DataSet, a
 * SynchronizationContext and a BackgroundWorker. Every member is a plain get/set property with no
 * validation or coupling between them.
 */
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Threading;

namespace DordaTro.SqlScript
{
	public class ScriptExecutionContext
	{
        private DbConnection connection;
        /// <summary>
        /// Nothing here ties this transaction to the connection field; each is set independently.
        /// </summary>
        private DbTransaction transaction;
        private DataSet dataSet;
        /// <summary>
        /// Null unless assigned; this class never captures the current context on its own.
        /// </summary>
        private SynchronizationContext synchronizationContext;
        private BackgroundWorker backgroundWorker;

        /// <summary>
        /// Leaves all five fields null until the properties are assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScriptExecutionContext()
		{
		}

        /// <summary>
        /// Sets only the three data-access fields; SynchronizationContext and BackgroundWorker stay
        /// null until set through their properties.
        /// </summary>
        public ScriptExecutionContext(DbConnection connection, DbTransaction transaction, DataSet dataSet)
		{
			this.connection = connection;
			this.transaction = transaction;
			// Stores the caller's DataSet reference, so changes through DataSet affect the
			// caller's object.
			this.dataSet = dataSet;
		}

		public DbConnection Connection
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return this.connection;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				this.connection = value;
			}
		}

		public DbTransaction Transaction
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return this.transaction;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				this.transaction = value;
			}
		}

		public DataSet DataSet
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return this.dataSet;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				this.dataSet = value;
			}
		}

		public SynchronizationContext SynchronizationContext
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return this.synchronizationContext;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				this.synchronizationContext = value;
			}
		}

		public BackgroundWorker BackgroundWorker
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return this.backgroundWorker;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				this.backgroundWorker = value;
			}
		}
	}
}

/*
 * Base type for script commands: by default a command runs in the prolog order, needs no
 * synchronization and does nothing when executed, so subclasses override only what they change.
 */
namespace DordaTro.SqlScript.Parsers.PythiaScript
{
	using System.Data.SqlClient;

	using DordaTro.Common;

	public class SqlPythiaCommand :  IOwnedType<SqlPythiaScriptCommand>
	{
	
		public virtual ExecuteOrder ExecuteOrder
		{
			get
			{
				return ExecuteOrder.Prolog;
			}
		}

		public virtual bool NeedsSynchronization
		{
			get
			{
				return false;
			}
		}


        private SqlPythiaScriptCommand fOwner;

        #region IOwnedType<SqlPythiaScriptCommand> Members

        /// <summary>
        /// Implemented explicitly, so the owner is reachable only through IOwnedType.
        /// </summary>
        SqlPythiaScriptCommand IOwnedType<SqlPythiaScriptCommand>.Owner
        {
            get
            {
                return this.fOwner;
            }
            set
            {
                this.fOwner = value;
            }
        }

        #endregion

        public virtual void Execute(ScriptExecutionContext context, SqlPythiaScriptCommand command)
        {

		}
	}
}

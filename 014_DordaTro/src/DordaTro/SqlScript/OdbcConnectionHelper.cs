/*
 * Relays ODBC informational messages to script-level listeners. Initialize accepts only an ODBC
 * connection, passes it to the base helper and subscribes to its InfoMessage event. Each event is
 * copied into a ScriptInfoMessage and handed to OnInfoMessage. Dispose unsubscribes.
 */
using System;
using System.Data.Odbc;
using System.Data.Common;
using DordaTro.Common;

namespace DordaTro.SqlScript
{
	public class OdbcConnectionHelper : DbConnectionHelper
	{
		public override SupportedPlatforms SupportedPlatforms
		{
			get
			{
				return SupportedPlatforms.x86 | SupportedPlatforms.x64;
			}
		}

		public OdbcConnectionHelper()
		{
		}

		public override void Initialize(DbConnection connection)
		{
			// The type check here keeps the later casts to OdbcConnection from throwing.
			if (!(connection is OdbcConnection))
				throw new ArgumentException("Connection must be ODBC connection.");

			base.Initialize(connection);

			((OdbcConnection)connection).InfoMessage +=
					new OdbcInfoMessageEventHandler(Connection_InfoMessage);
		}

		public override void Dispose()
		{
			base.Dispose();
			// A freshly created delegate still removes the subscription, because delegates compare
			// equal by target and method.
			if (Connection != null)
			{
				((OdbcConnection)Connection).InfoMessage -=
						new OdbcInfoMessageEventHandler(Connection_InfoMessage);
			}
		}

		private void Connection_InfoMessage(object sender, OdbcInfoMessageEventArgs e)
		{
			ScriptInfoMessage info = new ScriptInfoMessage();
			info.Message = e.Message;
			// Every ODBC error in the event becomes one ScriptInfoError, keeping the driver's
			// native code alongside its SQLState.
			foreach (OdbcError item in e.Errors)
			{
				ScriptInfoError error = new ScriptInfoError();
				error.Message = item.Message;
				error.Code = item.NativeError;
				error.Source = item.Source;
				error.SQLState = item.SQLState;
				info.Errors.Add(error);
			}
			OnInfoMessage(info);
		}
	}
}

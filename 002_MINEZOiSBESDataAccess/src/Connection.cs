/*
 * Builds an unopened OLE DB connection, using the Jet 4.0 provider, to an Access .mdb file in a
 * relative DataBase folder.
 */
using System.Data.OleDb;

namespace MINEZO.iSBES.DataAccess
{
	/// <summary>
	/// 数据库连接
	/// </summary>
	internal class Connection
	{
		
		#region 
		
		internal OleDbConnection Conn()
		{
			string connString = "Provider=Microsoft.Jet.OLEDB.4.0;Password=;User ID=Admin;Data Source=DataBase\\iSBES.mdb;Mode=Share Deny None;Extended Properties=";

			OleDbConnection conn = new OleDbConnection( connString );
			return conn;

		}
		#endregion
	}
}

/*
 * Runs SQL over one connection created with each DataProcess and reused for all of its calls.
 * Process and GetTotalRecord open that connection when it is closed and close it afterwards. The
 * adapter-based queries leave this to Fill, which opens and closes a closed connection itself.
 * Every method catches all exceptions and reports failure through its return value: false, null or
 * 0.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace MINEZO.iSBES.DataAccess
{
	/// <summary>
	/// 数据处理
	/// </summary>
	internal class DataProcess
	{
		DataSet ds = new DataSet();
		OleDbConnection conn = new MINEZO.iSBES.DataAccess.Connection().Conn();
		internal DataProcess()
		{
		}

		/// <summary>
		/// 执行SQL Process
		/// </summary>
		/// <param name="strSql"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
		internal bool Process(string strSql, params OleDbParameter[] parameters)
		{
			bool result = false;
			OleDbCommand cmd = new OleDbCommand(strSql,conn);
			if (parameters != null)
			{
				foreach (OleDbParameter parameter in parameters)
				{
					cmd.Parameters.Add(parameter);
				}
			}
			try
			{
				if(conn.State == ConnectionState.Closed)conn.Open();
				cmd.ExecuteNonQuery();
				result = true;
				cmd.Dispose();
			}
			catch
			{
				result = false;
			}
			finally
			{
				// Closing here, on success or error, means the next call on this shared connection
				// finds it closed and opens it again.
				if (conn.State == ConnectionState.Open)conn.Close();
				cmd.Dispose();
			}
			return result;
		}

		

		/// <summary>
		/// 数据库查询
		/// </summary>
		/// <param name="strSql"></param>
		/// <returns></returns>
		internal DataSet GetDataSet(string strSql)
		{
			ds = new DataSet();
			try
			{
				OleDbDataAdapter odda = new OleDbDataAdapter(strSql,conn);
				odda.Fill(ds);
			}
			catch
			{
				ds = null;
			}
			return ds;
		}


		/// <summary>
		/// 数据库查询
		/// </summary>
		/// <returns></returns>
		internal DataTable GetDataTable(string strSql, params OleDbParameter[] parameters)
		{
			DataTable dt = new DataTable();
			try
			{
				OleDbDataAdapter odda = new OleDbDataAdapter(strSql,conn);
				if (parameters != null)
				{
					foreach (OleDbParameter parameter in parameters)
					{
						odda.SelectCommand.Parameters.Add(parameter);
					}
				}
				odda.Fill(dt);
				odda.Dispose();
			}
			catch
			{
				dt = null;
			}
			return dt;
		}


		/// <summary>
		/// 返回记录总数
		/// </summary>
		/// <param name="strSql"></param>
		/// <returns></returns>
		internal int GetTotalRecord(string strSql)
		{
			int result = 0;
			try
			{
				OleDbCommand cmd = new OleDbCommand(strSql,conn);
				if(conn.State == ConnectionState.Closed)conn.Open();
				// ExecuteScalar reads the first column of the first row. An empty result or a
				// non-numeric value throws and is turned into 0 by the catch, so a count of 0
				// looks the same as a failure.
				result = Convert.ToInt32(cmd.ExecuteScalar().ToString());
                cmd.Dispose();
			}
			catch
			{
				result = 0;
			}
			finally
			{
				if (conn.State == ConnectionState.Open)conn.Close();
			}
			return result;
		}
	}
}

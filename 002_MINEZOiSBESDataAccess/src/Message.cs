/*
 * Reads and updates the notice stored in the Message table through a private DataProcess,
 * returning null or false on failure.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace MINEZO.iSBES.DataAccess
{
	/// <summary>
	/// 通知数据访问层
	/// </summary>
	public class Message
	{
		#region  Attribute

		private DataTable dt;
		private bool result = false;
		private DataProcess process = new DataProcess();
		#endregion

		#region Constructor
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public Message()
		{
		}
		#endregion


		/// <summary>
		/// 查找通知
		/// </summary>
		/// <returns></returns>
		public DataTable GetMessage()
		{
			string strSql="SELECT * FROM Message";
			dt = process.GetDataTable(strSql);
			return dt;
		}

		/// <summary>
		/// 修改通知
		/// </summary>
		public bool UpDateMessage(string message,string url,string messageNo)
		{
			string strSql;
			// Always targets the row with MessageID 1. If that row is missing, nothing changes yet
			// Process still reports true. The three ? placeholders bind by position to Message,
			// Url and MessageNo.
			strSql="UPDATE Message SET Message=?,Url=?,MessageNo=? WHERE MessageID=1";
			result= process.Process(strSql,
				new OleDbParameter("@Message", message == null ? string.Empty : message),
				new OleDbParameter("@Url", url == null ? string.Empty : url),
				new OleDbParameter("@MessageNo", messageNo == null ? string.Empty : messageNo));
			return result;
		}

	}

}

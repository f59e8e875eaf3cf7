/*
 * Reads and writes the province and city tables of the Access database through one DataProcess per
 * instance. Lookups return a DataTable from a table or view, or null when the query fails. Add,
 * update and delete methods return the success flag from DataProcess.Process. Text values are
 * passed as positional OleDb parameters, with null replaced by an empty string, while integer IDs
 * are written into the SQL text. The dt and result fields keep only the latest call's outcome, so
 * callers should use the returned value.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace MINEZO.iSBES.DataAccess
{
	/// <summary>
	/// 区域数据访问层
	/// </summary>
	public class Area
	{
		#region  Attribute

		private DataTable dt;
		private bool result= false;
		/// <summary>
		/// Each Area owns its own DataProcess, and through it its own connection, which is only
		/// open while a call runs.
		/// </summary>
		private DataProcess process = new DataProcess();
		#endregion

		#region 共享方法
		#region 数据数据处理

		#region 数据库更新



		/// <summary>
		/// Both CreateDate and ModifyDate give today's date with the time of day set to midnight.
		/// </summary>
		private DateTime CreateDate
		{
			get
			{
				return DateTime.Now.Date;
			}
		}


		private DateTime ModifyDate
		{
			get
			{
				return DateTime.Now.Date;
			}
		}

		#endregion



		#endregion

        #region Constructor

        /// <summary>
        /// 构造函数
        /// </summary>
        public Area()
		{
		}
		#endregion


		/// <summary>
		/// 查找所有区域
		/// </summary>
		/// <returns></returns>
		public DataTable GetCityTree()
		{
			string strSql="SELECT * FROM V_CityTree";
			dt = process.GetDataTable(strSql);
			return dt;
		}


		/// <summary>
		/// 查找所有城市
		/// </summary>
		/// <returns></returns>
		public DataTable GetCity()
		{
			string strSql="SELECT * FROM City";
			dt = process.GetDataTable(strSql);
			return dt;
		}

		public DataTable GetCity(string provinceName)
		{
			string strSql="SELECT * FROM V_City Where ProvinceName=?";
			// Matches provinces by name in the V_City view. A null name becomes an empty string,
			// so it only matches a province whose name is empty.
			dt = process.GetDataTable(strSql, new OleDbParameter("@ProvinceName", provinceName == null ? string.Empty : provinceName));
			return dt;
		}


		public int GetCityID(string cityName)
		{
			int  cityID= 0;
			string strSql="SELECT * FROM City WHERE CityName =?";
			dt = process.GetDataTable(strSql, new OleDbParameter("@CityName", cityName == null ? string.Empty : cityName));
			// Gives 0 when the query fails (dt is null) or no city has this name. With several
			// matches the first returned row wins: rows with CityID 7 and 9 give 7.
			if (dt != null && dt.Rows.Count > 0)cityID=Convert.ToInt32(dt.Rows[0]["CityID"].ToString());
			return cityID;
		}

		/// <summary>
		/// 查找所有省
		/// </summary>
		/// <returns></returns>
		public DataTable GetProvince()
		{
			string strSql="SELECT * FROM Province";
			dt = process.GetDataTable(strSql);
			return dt;
		}

		/// <summary>
		/// 增加省
		/// </summary>
		public bool AddProvince(string provinceName,string description)
		{
			string strSql;
			strSql="INSERT INTO Province (ProvinceName,ProvinceDescription) VALUES (?,?)";
			// OleDb binds ? placeholders by position, not by name, so the parameters must be added
			// in the same order as the columns listed in the SQL.
			result= process.Process(strSql,
				new OleDbParameter("@ProvinceName", provinceName == null ? string.Empty : provinceName),
				new OleDbParameter("@ProvinceDescription", description == null ? string.Empty : description));
			return result;
		}

		/// <summary>
		/// 修改省
		/// </summary>
		public bool UpdateProvince(int provinceID,string provinceName,string description)
		{
			string strSql;
			// Only the two text fields are parameters. The provinceID is placed in the WHERE text,
			// so 5 gives WHERE ProvinceID=5.
			strSql="UPDATE Province SET ProvinceName=?,ProvinceDescription=? WHERE ProvinceID="+provinceID+"";
			result= process.Process(strSql,
				new OleDbParameter("@ProvinceName", provinceName == null ? string.Empty : provinceName),
				new OleDbParameter("@ProvinceDescription", description == null ? string.Empty : description));
			return result;
		}


		/// <summary>
		/// 删除省
		/// </summary>
		public bool DeleteProvince(int provinceID)
		{
			string strSql;
			strSql="DELETE * FROM Province WHERE ProvinceID="+provinceID+"";
			// Returns false only if the statement throws. An ID that matches no row still counts
			// as success, because Process ignores the affected row count.
			result= process.Process(strSql);
			return result;
		}

		/// <summary>
		/// 增加城市
		/// </summary>
		public bool AddCity(int provinceID,string cityName,string description)
		{
			string strSql;
			strSql="INSERT INTO City (ProvinceID,CityName,CityDescription) VALUES ("+provinceID+",?,?)";
			result= process.Process(strSql,
				new OleDbParameter("@CityName", cityName == null ? string.Empty : cityName),
				new OleDbParameter("@CityDescription", description == null ? string.Empty : description));
			return result;
		}

		/// <summary>
		/// 修改城市
		/// </summary>
		public bool UpdateCity(int cityID,int provinceID,string cityName,string description)
		{
			string strSql;
			strSql="UPDATE City SET ProvinceID='"+provinceID+"',CityName=?,CityDescription=? WHERE CityID="+cityID+"";
			result= process.Process(strSql,
				new OleDbParameter("@CityName", cityName == null ? string.Empty : cityName),
				new OleDbParameter("@CityDescription", description == null ? string.Empty : description));
			return result;
		}


		/// <summary>
		/// 删除城市
		/// </summary>
		public bool DeleteCity(int cityID)
		{
			string strSql;
			strSql="DELETE * FROM City WHERE CityID="+cityID+"";
			result= process.Process(strSql);
			return result;
		}




        #endregion
    }

}

using System.Data;
using System.Data.SqlClient;
using MINEZO.iSBES.DataAccess;

namespace MINEZO.iSBES.Business
{   
	/// <summary>
	/// 区域管理类
	/// </summary>
	public class Area
	{
		public Area()
		{
		}
		
		/// <summary>
		/// 获取省市Tree
		/// </summary>
		/// <returns></returns>
		public DataTable GetCityTree()
		{			
			dt = area.GetCityTree();			
			return dt;
		}
		
		/// <summary>
		/// 获取市
		/// </summary>
		/// <returns></returns>
		public DataTable GetCity()
		{			
			dt = area.GetCity();			
			return dt;
		}
		
		/// <summary>
		/// 按省获取市
		/// </summary>
		/// <param name="provinceName"></param>
		/// <returns></returns>
		public DataTable GetCity(string provinceName)
		{
            dt = area.GetCity(provinceName);			
			return dt;
		}
		
		/// <summary>
		/// 获取市ID
		/// </summary>
		/// <param name="cityName"></param>
		/// <returns></returns>
		public int GetCityID(string cityName)
		{
			return area.GetCityID(cityName);
		} 		
		
		/// <summary>
        /// 获取省
		/// </summary>
		/// <returns></returns>
		public DataTable GetProvince()
		{			
			dt = area.GetProvince();			
			return dt;
		}
		
		/// <summary>
        /// 添加省
		/// </summary>
		/// <param name="provinceName"></param>
		/// <param name="description"></param>
		/// <returns></returns>
		public bool AddProvince(string provinceName,string description)
		{
            result = area.AddProvince(provinceName, description);
			return result;
		}
		
		/// <summary>
        /// 更新省
		/// </summary>
		/// <param name="provinceID"></param>
		/// <param name="provinceName"></param>
		/// <param name="description"></param>
		/// <returns></returns>
		public bool UpdateProvince(int provinceID,string provinceName,string description)
		{
            result = area.UpdateProvince(provinceID, provinceName, description);
			return result;
		}
		
		/// <summary>
        /// 删除省
		/// </summary>
		/// <param name="provinceID"></param>
		/// <returns></returns>
		public bool DeleteProvince(int provinceID)
		{
            result = area.DeleteProvince(provinceID);
			return result;
		}
		
		/// <summary>
        /// 添加市
		/// </summary>
		/// <param name="provinceID"></param>
		/// <param name="cityName"></param>
		/// <param name="description"></param>
		/// <returns></returns>
		public bool AddCity(int provinceID,string cityName,string description)
		{
            result = area.AddCity(provinceID, cityName, description);
			return result;
		}
		
		/// <summary>
        /// 更新市
		/// </summary>
		/// <param name="cityID"></param>
		/// <param name="provinceID"></param>
		/// <param name="cityName"></param>
		/// <param name="description"></param>
		/// <returns></returns>
		public bool UpdateCity(int cityID,int provinceID,string cityName,string description)
		{
            result = area.UpdateCity(cityID, provinceID, cityName, description);
			return result;
		}
		
		/// <summary>
        /// 删除市
		/// </summary>
		/// <param name="cityID"></param>
		/// <returns></returns>
		public bool DeleteCity(int cityID)
		{
            result = area.DeleteCity(cityID);
			return result;
		}

        #region 各属性和字段
        private DataTable dt;
        private bool result = false;
        DataAccess.Area area = new DataAccess.Area();
        #endregion
	}
}

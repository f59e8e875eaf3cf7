/*
 * Walks through the Business layer: it adds two provinces with one city each and prints the
 * provinces, one province's cities and the province and city tree. It then renames Guangzhou to
 * Shenzhen, deletes Hangzhou and then Zhejiang, and stores one message and prints it.
 */
using System;
using System.Data;
using MINEZO.iSBES.Business;

namespace MINEZO.iSBES.Example
{
	/// <summary>
	/// 示例：通过 Business 管理省、市和消息
	/// </summary>
	class Program
	{
		static void Main()
		{
			Area area = new Area();
			area.AddProvince("广东", "华南");
			area.AddProvince("浙江", "华东");
			DataTable provinces = area.GetProvince();
			// The new provinces are read back as the last two rows, so this expects GetProvince to
			// list them in the order they were added.
			int guangdong = Convert.ToInt32(provinces.Rows[provinces.Rows.Count - 2]["ProvinceID"]);
			int zhejiang = Convert.ToInt32(provinces.Rows[provinces.Rows.Count - 1]["ProvinceID"]);
			area.AddCity(guangdong, "广州", "省会");
			area.AddCity(zhejiang, "杭州", "省会");
			Print("省", area.GetProvince());
			Print("广东的市", area.GetCity("广东"));
			Print("省市树", area.GetCityTree());
			int cityID = area.GetCityID("广州");
			Console.WriteLine("广州的 CityID: " + cityID);
			area.UpdateCity(cityID, guangdong, "深圳", "经济特区");
			Print("更新后的市", area.GetCity());
			area.DeleteCity(area.GetCityID("杭州"));
			area.DeleteProvince(zhejiang);
			Print("删除后的省", area.GetProvince());

			Message message = new Message();
			message.UpDateMessage("欢迎使用 iSBES", "http://localhost/", "1");
			Print("消息", message.GetMessage());
		}

		static void Print(string title, DataTable dt)
		{
			Console.WriteLine("== " + title);
			foreach (DataRow row in dt.Rows)
			{
				Console.WriteLine(string.Join(" | ", row.ItemArray));
			}
		}
	}
}

/*
 * Tests Area, Message and DataAccess.DataProcess against the database file under the test binary
 * folder. xUnit builds a new instance for each test, so the constructor runs before every one: it
 * resets the current directory, deletes DataBase/iSBES.mdb and creates the Area for that test.
 * Most tests add provinces through the AddProvince helper and then check lists, lookups, moves and
 * deletions. The last test moves to an empty folder to check how calls fail without a database.
 */
using System;
using System.Data;
using System.IO;
using MINEZO.iSBES.Business;
using Xunit;

namespace MINEZO.iSBES.Tests
{
	/// <summary>
	/// 通过 Business 访问数据库的测试；同一个类即同一个集合，各测试不会同时使用数据库文件
	/// </summary>
	public class BusinessTests
	{
		private Area area;

		public BusinessTests()
		{
			// This is reset first because the last test changes the current directory, and the
			// database path is relative to it.
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			File.Delete(Path.Combine("DataBase", "iSBES.mdb"));
			area = new Area();
		}

		private int AddProvince(string provinceName)
		{
			Assert.True(area.AddProvince(provinceName, "描述"));
			// AddProvince reports only success, so the new ID is found by name in the full
			// province list.
			DataRow[] rows = area.GetProvince().Select("ProvinceName='" + provinceName + "'");
			return Convert.ToInt32(rows[0]["ProvinceID"]);
		}

		[Fact]
		public void ProvincesAreAddedUpdatedAndDeleted()
		{
			int provinceID = AddProvince("广东");

			Assert.True(area.UpdateProvince(provinceID, "广东省", "华南"));
			DataRow row = area.GetProvince().Rows[0];
			Assert.Equal("广东省", row["ProvinceName"]);
			Assert.Equal("华南", row["ProvinceDescription"]);

			Assert.True(area.DeleteProvince(provinceID));
			Assert.Empty(area.GetProvince().Rows);
		}

		[Fact]
		public void CitiesAreListedByProvinceFoundMovedAndDeleted()
		{
			int guangdong = AddProvince("广东");
			int zhejiang = AddProvince("浙江");
			Assert.True(area.AddCity(guangdong, "广州", "省会"));
			Assert.True(area.AddCity(zhejiang, "杭州", "省会"));

			DataTable cities = area.GetCity("广东");
			Assert.Single(cities.Rows);
			Assert.Equal("广州", cities.Rows[0]["CityName"]);
			int cityID = area.GetCityID("广州");
			Assert.Equal(cityID, Convert.ToInt32(cities.Rows[0]["CityID"]));
			// A city name that is not found gives 0.
			Assert.Equal(0, area.GetCityID("南京"));

			Assert.True(area.UpdateCity(cityID, zhejiang, "温州", "浙南"));
			Assert.Empty(area.GetCity("广东").Rows);
			// Moving 广州 to 浙江 under the name 温州 leaves 广东 with no cities and gives 浙江 two, 杭州 and
			// 温州.
			Assert.Equal(2, area.GetCity("浙江").Rows.Count);
			Assert.Equal(cityID, area.GetCityID("温州"));

			Assert.True(area.DeleteCity(cityID));
			Assert.Single(area.GetCity().Rows);
		}

		[Fact]
		public void CityTreeHoldsEachProvinceWithItsCities()
		{
			int guangdong = AddProvince("广东");
			AddProvince("浙江");
			area.AddCity(guangdong, "广州", "");
			area.AddCity(guangdong, "深圳", "");

			DataTable tree = area.GetCityTree();
			Assert.Equal(2, tree.Select("ProvinceName='广东' AND CityName IN ('广州','深圳')").Length);
			// 浙江 has no cities but still gives one row, so the tree also lists provinces without
			// cities.
			Assert.Single(tree.Select("ProvinceName='浙江'"));
		}

		[Fact]
		public void MessageIsUpdatedAndRead()
		{
			Message message = new Message();
			Assert.True(message.UpDateMessage("新消息", "http://localhost/", "7"));

			DataRow row = message.GetMessage().Rows[0];
			Assert.Equal("新消息", row["Message"]);
			Assert.Equal("http://localhost/", row["Url"]);
			// The values are compared as text, so this holds whatever type the column stores the
			// number in.
			Assert.Equal("7", row["MessageNo"].ToString());
		}

		[Fact]
		public void DataSetHoldsOnlyItsOwnQuery()
		{
			AddProvince("广东");
			DataAccess.DataProcess process = new DataAccess.DataProcess();
			// An unknown table gives null rather than an exception. The two equal queries after it
			// each give one row, so rows from earlier calls are not kept.
			Assert.Null(process.GetDataSet("SELECT * FROM NoSuchTable"));
			Assert.Single(process.GetDataSet("SELECT * FROM Province").Tables[0].Rows);
			Assert.Single(process.GetDataSet("SELECT * FROM Province").Tables[0].Rows);
		}

		[Fact]
		public void NullDescriptionIsStoredAsEmptyString()
		{
			Assert.True(area.AddProvince("广东", null));
			Assert.Equal(string.Empty, area.GetProvince().Rows[0]["ProvinceDescription"]);
		}

		[Fact]
		public void WithoutDatabaseCallsGiveFalseAndNull()
		{
			// A new folder under the temp path is empty, so no database can be found from it.
			string empty = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(empty);
			Directory.SetCurrentDirectory(empty);
			try
			{
				Assert.False(area.AddProvince("广东", "华南"));
				Assert.Null(area.GetProvince());
				Assert.Equal(0, area.GetCityID("广州"));
				Assert.Null(new Message().GetMessage());
			}
			finally
			{
				Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
				Directory.Delete(empty);
			}
		}
	}
}

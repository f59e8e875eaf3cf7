// 替身：Mono 未实现 System.Data.OleDb，Linux 上也没有 Jet/Access 引擎。
// 这里代替 Jet 4.0 OLE DB 提供程序与 Access 数据库，只含 DataAccess 调用的成员，
// 实际工作交给 SQLite（Mono.Data.Sqlite）。编译进 DataAccess 程序集，取代 System.Data 中的同名类。
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// 数据库连接：连接字符串的 Data Source 指明数据库文件
	/// </summary>
	public class OleDbConnection
	{
		internal SqliteConnection sqlite;
		private string file;

		public OleDbConnection(string connectionString)
		{
			// Only Data Source is read here, so a missing Provider is accepted, whereas the real
			// OleDbConnection throws when no Provider is given.
			file = Regex.Match(connectionString, "Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Replace('\\', Path.DirectorySeparatorChar);
			sqlite = new SqliteConnection("Data Source=" + file);
		}

		public ConnectionState State
		{
			get
			{
				return sqlite.State;
			}
		}

		/// <summary>
		/// 打开数据库；文件不存在时按同名的 .sql 结构脚本新建，两者皆无则失败
		/// </summary>
		public void Open()
		{
			// Unlike the Jet provider, which raises OleDbException for a missing file, this stub
			// fails with FileNotFoundException.
			string schema = Path.ChangeExtension(file, ".sql");
			bool create = !File.Exists(file);
			if (create && !File.Exists(schema))
			{
				throw new FileNotFoundException("找不到数据库文件", file);
			}
			sqlite.Open();
			if (create)
			{
				using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(schema), sqlite))
				{
					cmd.ExecuteNonQuery();
				}
			}
		}

		public void Close()
		{
			sqlite.Close();
		}
	}

	/// <summary>
	/// SQL 命令：? 占位符按添加顺序取参数，Jet 的 DELETE * FROM 当作 DELETE FROM
	/// </summary>
	public class OleDbCommand : IDisposable
	{
		internal SqliteCommand sqlite;
		internal OleDbConnection connection;

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			this.connection = connection;
			sqlite = new SqliteCommand(Regex.Replace(cmdText, @"^\s*DELETE\s+\*\s+FROM", "DELETE FROM", RegexOptions.IgnoreCase), connection.sqlite);
			Parameters = new OleDbParameterCollection(sqlite);
		}

		public OleDbParameterCollection Parameters { get; private set; }

		public int ExecuteNonQuery()
		{
			return sqlite.ExecuteNonQuery();
		}

		public object ExecuteScalar()
		{
			return sqlite.ExecuteScalar();
		}

		public void Dispose()
		{
			sqlite.Dispose();
		}
	}

	/// <summary>
	/// 参数集合：名称不起作用，只按位置绑定
	/// </summary>
	public class OleDbParameterCollection
	{
		private SqliteCommand sqlite;

		internal OleDbParameterCollection(SqliteCommand sqlite)
		{
			this.sqlite = sqlite;
		}

		public OleDbParameter Add(OleDbParameter value)
		{
			SqliteParameter parameter = new SqliteParameter();
			parameter.Value = value.value;
			sqlite.Parameters.Add(parameter);
			return value;
		}
	}

	/// <summary>
	/// 参数
	/// </summary>
	public class OleDbParameter
	{
		internal object value;

		public OleDbParameter(string name, object value)
		{
			this.value = value;
		}
	}

	/// <summary>
	/// 数据适配器：连接关闭时自行打开，填充后再关闭
	/// </summary>
	public class OleDbDataAdapter : IDisposable
	{
		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
		}

		public OleDbCommand SelectCommand { get; private set; }

		public int Fill(DataTable dataTable)
		{
			return Fill(adapter => adapter.Fill(dataTable));
		}

		public int Fill(DataSet dataSet)
		{
			return Fill(adapter => adapter.Fill(dataSet));
		}

		private int Fill(Func<SqliteDataAdapter, int> fill)
		{
			OleDbConnection conn = SelectCommand.connection;
			bool closed = conn.State == ConnectionState.Closed;
			if (closed)
			{
				conn.Open();
			}
			try
			{
				return fill(new SqliteDataAdapter(SelectCommand.sqlite));
			}
			finally
			{
				if (closed)
				{
					conn.Close();
				}
			}
		}

		public void Dispose()
		{
			SelectCommand.Dispose();
		}
	}
}

// Stand-in for Microsoft SQL Server, written for this project's tests and start; not the real server.
// Databases as SQLite files, one session per client connection, statement execution and the catalogue views.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	public class Param
	{
		public string Name;
		public SqlType Type;
		public object Value;
	}

	public class Result
	{
		public List<Col> Cols;
		public List<object[]> Rows;
		public long Count = -1;
		public byte CurCmd;
		public int ErrNo;
		public string ErrMsg;
		public string NewDb, OldDb;
	}

	public class KillConnection : Exception { }

	public class Server
	{
		public readonly string DataDir;
		public readonly object Lock = new object();
		readonly ConcurrentDictionary<string, int> generations = new ConcurrentDictionary<string, int>(StringComparer.OrdinalIgnoreCase);

		public Server(string dataDir)
		{
			DataDir = Path.GetFullPath(dataDir);
			Directory.CreateDirectory(DataDir);
			if (!File.Exists(FileOf("master"))) CreateFile("master");
		}

		public string FileOf(string name) { return Path.Combine(DataDir, name + ".db"); }

		public string Find(string name)
		{
			name = (name ?? "").Trim();
			if (name.Equals("master", StringComparison.OrdinalIgnoreCase)) return "master";
			return Databases().FirstOrDefault(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));
		}

		public List<string> Databases()
		{
			var list = Directory.GetFiles(DataDir, "*.db").Select(Path.GetFileNameWithoutExtension)
				.Where(n => !n.Equals("master", StringComparison.OrdinalIgnoreCase)).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
			list.Insert(0, "master");
			return list;
		}

		public int Generation(string name) { return generations.GetOrAdd(name, 0); }

		void CreateFile(string name)
		{
			using (var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = FileOf(name), Pooling = false }.ToString())) c.Open();
		}

		public void CreateDatabase(string name)
		{
			lock (Lock)
			{
				if (Find(name) != null) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
				if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) throw new SqlError(50000, "Invalid database name '" + name + "'.");
				generations.AddOrUpdate(name, 1, (k, v) => v + 1);
				CreateFile(name);
			}
		}

		/// <summary>
		/// Only the calling session's own database counts as in use here. SQL Server also refuses
		/// with 3702 while any other connection uses the database. Here other sessions on it meet
		/// the raised generation at their next batch, and CheckState ends them with KillConnection.
		/// </summary>
		public void DropDatabase(string name, string current)
		{
			lock (Lock)
			{
				string actual = Find(name);
				if (actual == null) throw new SqlError(3701, "Cannot drop the database '" + name + "', because it does not exist or you do not have permission.");
				if (actual == "master") throw new SqlError(3708, "Cannot drop the database 'master' because it is a system database.");
				if (actual.Equals(current, StringComparison.OrdinalIgnoreCase)) throw new SqlError(3702, "Cannot drop database \"" + actual + "\" because it is currently in use.");
				generations.AddOrUpdate(actual, 1, (k, v) => v + 1);
				foreach (var ext in new[] { "", "-journal", "-wal", "-shm" })
				{
					string f = FileOf(actual) + ext;
					if (File.Exists(f)) File.Delete(f);
				}
			}
		}
	}

	public class Session : ISchema, IDisposable
	{
		readonly Server server;
		SqliteConnection conn;
		int generation;
		bool noCount;
		long schemaVersion = -1;
		Dictionary<string, TableInfo> tables;
		public string Database;
		public string LoginDatabase;

		public Session(Server server, string database)
		{
			this.server = server;
			Open(string.IsNullOrWhiteSpace(database) ? "master" : database.Trim(), 4060);
			LoginDatabase = Database;
		}

		public void Dispose()
		{
			conn?.Dispose();
			conn = null;
		}

		void Open(string name, int errorNumber)
		{
			string actual = server.Find(name);
			if (actual == null)
			{
				if (errorNumber == 4060) throw new SqlError(4060, "Cannot open database \"" + name + "\" requested by the login. The login failed.");
				throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
			}
			var c = new SqliteConnection(new SqliteConnectionStringBuilder
			{
				DataSource = server.FileOf(actual), Mode = SqliteOpenMode.ReadWrite, Pooling = false, DefaultTimeout = 30
			}.ToString());
			c.Open();
			SqlFunctions.Register(c);
			Run(c, "CREATE TABLE IF NOT EXISTS __tsql (name TEXT, type TEXT, definition TEXT)");
			Run(c, CatalogViews(actual));
			conn?.Dispose();
			conn = c;
			Database = actual;
			generation = server.Generation(actual);
			tables = null;
			schemaVersion = -1;
		}

		string CatalogViews(string db)
		{
			string dir = server.DataDir.Replace('\\', '/').TrimEnd('/') + "/";
			string user = "FROM main.sqlite_master m WHERE m.type IN ('table', 'view') AND substr(m.name, 1, 7) <> 'sqlite_' AND m.name <> '__tsql'";
			// The catalogue is thinner than SQL Server's. Every object gets schema 1 and parent 0,
			// spt_values holds a single fixed row, and sys.master_files and sysfiles list only
			// master's files with fixed sizes.
			return @"
CREATE TEMP VIEW ""sys.objects"" AS
  SELECT m.name COLLATE NOCASE AS name, ts_objid(m.name) AS object_id, 1 AS schema_id, 0 AS parent_object_id, 'U' AS type, 'USER_TABLE' AS type_desc
  " + user.Replace("IN ('table', 'view')", "= 'table'") + @"
  UNION ALL
  SELECT name, ts_objid(name), 1, 0, type, CASE type WHEN 'V' THEN 'VIEW' WHEN 'P' THEN 'SQL_STORED_PROCEDURE' WHEN 'FN' THEN 'SQL_SCALAR_FUNCTION'
	WHEN 'IF' THEN 'SQL_INLINE_TABLE_VALUED_FUNCTION' ELSE 'SQL_TABLE_VALUED_FUNCTION' END FROM main.__tsql;
CREATE TEMP VIEW ""sys.tables"" AS SELECT * FROM ""sys.objects"" WHERE type = 'U';
CREATE TEMP VIEW ""sys.views"" AS SELECT * FROM ""sys.objects"" WHERE type = 'V';
CREATE TEMP VIEW ""information_schema.columns"" AS
  SELECT " + Translator.Str(db) + @" AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME, p.name COLLATE NOCASE AS COLUMN_NAME,
	p.cid + 1 AS ORDINAL_POSITION, p.dflt_value AS COLUMN_DEFAULT, CASE WHEN p.""notnull"" THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, ts_typename(p.type) AS DATA_TYPE
  FROM main.sqlite_master m JOIN pragma_table_info(m.name, 'main') p WHERE m.type IN ('table', 'view') AND substr(m.name, 1, 7) <> 'sqlite_' AND m.name <> '__tsql';
CREATE TEMP TABLE ""sys.databases"" (name TEXT COLLATE NOCASE, database_id INTEGER, state INTEGER, compatibility_level INTEGER, collation_name TEXT);
CREATE TEMP VIEW ""sys.master_files"" AS
  SELECT 1 AS database_id, 1 AS file_id, 0 AS type, 'master' AS name, " + Translator.Str(dir + "master.mdf") + @" AS physical_name
  UNION ALL SELECT 1, 2, 1, 'mastlog', " + Translator.Str(dir + "mastlog.ldf") + @";
CREATE TEMP VIEW spt_values AS SELECT NULL AS name, 1 AS number, 'E' AS type, 8192 AS low, NULL AS high, 0 AS status;
CREATE TEMP VIEW sysfiles AS
  SELECT 1 AS fileid, 1 AS groupid, 1024 AS size, -1 AS maxsize, 128 AS growth, 2 AS status, 'master' AS name, " + Translator.Str(dir + "master.mdf") + @" AS filename
  UNION ALL SELECT 2, 0, 256, -1, 10, 1048642, 'mastlog', " + Translator.Str(dir + "mastlog.ldf") + ";";
		}

		static void Run(SqliteConnection c, string sql)
		{
			using (var cmd = c.CreateCommand())
			{
				cmd.CommandText = sql;
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Restores only NOCOUNT and the login database. SQL Server's connection reset also clears
		/// other session settings and state, which this leaves untouched.
		/// </summary>
		public void Reset()
		{
			noCount = false;
			if (!Database.Equals(LoginDatabase, StringComparison.OrdinalIgnoreCase)) Open(LoginDatabase, 911);
		}

		// ---------- schema lookup ----------

		public TableInfo Table(string name)
		{
			if (tables == null)
			{
				tables = new Dictionary<string, TableInfo>(StringComparer.OrdinalIgnoreCase);
				foreach (var schemaName in new[] { "temp", "main" })
				{
					using (var cmd = conn.CreateCommand())
					{
						cmd.CommandText = "SELECT name, type FROM " + schemaName + ".sqlite_master WHERE type IN ('table', 'view') AND name <> '__tsql' AND substr(name, 1, 7) <> 'sqlite_'";
						using (var r = cmd.ExecuteReader())
							while (r.Read())
								if (!tables.ContainsKey(r.GetString(0)))
									tables[r.GetString(0)] = new TableInfo { Name = r.GetString(0), IsView = r.GetString(1) == "view", Cols = null, Schema = schemaName };
					}
				}
			}
			if (!tables.TryGetValue(name, out var ti)) return null;
			if (ti.Cols == null)
			{
				ti.Cols = new List<Col>();
				using (var cmd = conn.CreateCommand())
				{
					cmd.CommandText = "SELECT name, type, pk FROM pragma_table_info(@t, @s)";
					cmd.Parameters.AddWithValue("@t", ti.Name);
					cmd.Parameters.AddWithValue("@s", ti.Schema);
					using (var r = cmd.ExecuteReader())
						while (r.Read())
						{
							string type = r.GetString(1);
							ti.Cols.Add(new Col { Name = r.GetString(0), Type = Translator.TypeOfName(type) });
							if (r.GetInt64(2) == 1 && type.Equals("INTEGER", StringComparison.OrdinalIgnoreCase)) ti.Identity = r.GetString(0);
						}
				}
			}
			return ti;
		}

		public string ViewText(string name)
		{
			using (var cmd = conn.CreateCommand())
			{
				cmd.CommandText = "SELECT definition FROM __tsql WHERE name = @n COLLATE NOCASE AND type = 'V'";
				cmd.Parameters.AddWithValue("@n", name);
				return cmd.ExecuteScalar() as string;
			}
		}

		bool ObjectExists(string name, params string[] types)
		{
			using (var cmd = conn.CreateCommand())
			{
				cmd.CommandText = "SELECT type FROM \"sys.objects\" WHERE name = @n";
				cmd.Parameters.AddWithValue("@n", name);
				var t = cmd.ExecuteScalar() as string;
				return t != null && (types.Length == 0 || types.Contains(t));
			}
		}

		void CheckState()
		{
			if (server.Generation(Database) != generation)
			{
				if (server.Find(Database) == null) throw new KillConnection();
				Open(Database, 911);
			}
			using (var cmd = conn.CreateCommand())
			{
				cmd.CommandText = "PRAGMA schema_version";
				long v = (long)cmd.ExecuteScalar();
				if (v != schemaVersion) { tables = null; schemaVersion = v; }
			}
		}

		// ---------- execution ----------

		public List<Result> Execute(string sql, List<Param> pars)
		{
			// Any error ends the rest of the batch, and the results already collected are kept. In
			// SQL Server, many statement-level errors, such as a constraint violation, fail only
			// that statement, and the batch runs on.
			var results = new List<Result>();
			pars = pars ?? new List<Param>();
			try
			{
				CheckState();
				var stmts = new Parser(Lexer.Lex(sql), sql).ParseBatch();
				var types = new Dictionary<string, SqlType>();
				foreach (var p in pars) types[p.Name.ToLowerInvariant()] = p.Type;
				foreach (var st in stmts) Exec(st, results, pars, types);
			}
			catch (SqlError e) { results.Add(new Result { ErrNo = e.Number, ErrMsg = e.Message }); }
			catch (SqliteException e) { results.Add(Map(e)); }
			catch (Exception e) when (!(e is KillConnection)) { results.Add(new Result { ErrNo = 50000, ErrMsg = e.Message }); }
			return results;
		}

		/// <summary>
		/// Any SQLite UNIQUE failure is reported as 2627 with primary-key wording and SQLite's own
		/// text. SQL Server uses 2601 for a unique index and names the constraint or index and the
		/// duplicate value.
		/// </summary>
		static Result Map(SqliteException e)
		{
			string m = e.Message;
			var mm = Regex.Match(m, @"^SQLite Error \d+: '(.*)'\.?$", RegexOptions.Singleline);
			if (mm.Success) m = mm.Groups[1].Value;
			var r = new Result { ErrNo = 50000, ErrMsg = m };
			Match x;
			if ((x = Regex.Match(m, "^no such table: (?:main\\.|temp\\.)?(.*)$")).Success) { r.ErrNo = 208; r.ErrMsg = "Invalid object name '" + x.Groups[1].Value + "'."; }
			else if ((x = Regex.Match(m, "^no such column: \"?(?:[^\" ]*\\.)?([^\" ]*)")).Success) { r.ErrNo = 207; r.ErrMsg = "Invalid column name '" + x.Groups[1].Value + "'."; }
			else if ((x = Regex.Match(m, "^ambiguous column name: (?:.*\\.)?(.*)$")).Success) { r.ErrNo = 209; r.ErrMsg = "Ambiguous column name '" + x.Groups[1].Value + "'."; }
			else if ((x = Regex.Match(m, "^NOT NULL constraint failed: (.*)\\.(.*)$")).Success) { r.ErrNo = 515; r.ErrMsg = "Cannot insert the value NULL into column '" + x.Groups[2].Value + "', table '" + x.Groups[1].Value + "'; column does not allow nulls."; }
			else if (m.StartsWith("UNIQUE constraint failed")) { r.ErrNo = 2627; r.ErrMsg = "Violation of PRIMARY KEY constraint. Cannot insert duplicate key (" + m + ")."; }
			else if ((x = Regex.Match(m, "^near \"(.*)\": syntax error$")).Success) { r.ErrNo = 102; r.ErrMsg = "Incorrect syntax near '" + x.Groups[1].Value + "'."; }
			return r;
		}

		Translator T(Dictionary<string, SqlType> types) { return new Translator(this, types, Database); }

		SqliteCommand Cmd(string sql, List<Param> pars)
		{
			var cmd = conn.CreateCommand();
			cmd.CommandText = sql;
			cmd.CommandTimeout = 30;
			foreach (var p in pars) cmd.Parameters.AddWithValue(p.Name.ToLowerInvariant(), p.Value ?? DBNull.Value);
			return cmd;
		}

		long NonQuery(string sql, List<Param> pars)
		{
			using (var cmd = Cmd(sql, pars)) return cmd.ExecuteNonQuery();
		}

		void Exec(Stmt st, List<Result> results, List<Param> pars, Dictionary<string, SqlType> types)
		{
			var tr = T(types);
			switch (st)
			{
				case SelectStmt s:
					{
						string sql = tr.Select(s.Q, out var cols);
						if (tr.UsesDatabases) RefreshDatabases();
						var r = Query(sql, cols, pars);
						if (noCount) r.Count = -1;
						results.Add(r);
						break;
					}
				case InsertStmt s: Dml(tr.Insert(s), 0xC3, results, pars); break;
				case UpdateStmt s: Dml(tr.Update(s), 0xC5, results, pars); break;
				case DeleteStmt s: Dml(tr.Delete(s), 0xC4, results, pars); break;
				case IfStmt s:
					{
						string sql = tr.Condition(s.Cond);
						if (tr.UsesDatabases) RefreshDatabases();
						object v;
						using (var cmd = Cmd(sql, pars)) v = cmd.ExecuteScalar();
						if (Convert.ToInt64(v) == 1) Exec(s.Then, results, pars, types);
						else if (s.Else != null) Exec(s.Else, results, pars, types);
						break;
					}
				case BlockStmt s:
					foreach (var x in s.Body) Exec(x, results, pars, types);
					break;
				case CreateTableStmt s:
					{
						string name = s.Name[s.Name.Length - 1];
						if (ObjectExists(name)) throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
						Ddl(tr.CreateTable(s), results);
						break;
					}
				case AlterTableStmt s:
					foreach (var sql in tr.AlterTable(s)) NonQuery(sql, pars);
					Ddl(null, results);
					break;
				case DropStmt s: Drop(s, results); break;
				case CreateViewStmt s: CreateView(s, tr, results); break;
				case CreateRoutineStmt s: CreateRoutine(s, results); break;
				case UseStmt s:
					{
						string old = Database;
						Open(s.Db, 911);
						results.Add(new Result { NewDb = Database, OldDb = old });
						break;
					}
				case CreateDatabaseStmt s:
					server.CreateDatabase(s.Name);
					results.Add(new Result());
					break;
				// Of these statements only SET NOCOUNT has an effect. Any other statement parsed
				// as a no-op succeeds with an empty result and changes nothing, where SQL Server
				// would apply it.
				case NoopStmt s:
					var m = Regex.Match(s.What, @"^SET\s+NOCOUNT\s+(ON|OFF)", RegexOptions.IgnoreCase);
					if (m.Success) noCount = m.Groups[1].Value.Equals("ON", StringComparison.OrdinalIgnoreCase);
					results.Add(new Result());
					break;
				default:
					throw new SqlError(50000, "Statement not supported by the SQL Server stand-in.");
			}
		}

		void Dml(string sql, byte cmd, List<Result> results, List<Param> pars)
		{
			long n = NonQuery(sql, pars);
			results.Add(new Result { Count = noCount ? -1 : n, CurCmd = cmd });
		}

		void Ddl(string sql, List<Result> results)
		{
			if (sql != null) NonQuery(sql, new List<Param>());
			tables = null;
			results.Add(new Result());
		}

		void Catalog(string sql, string name, string type, string definition)
		{
			using (var cmd = conn.CreateCommand())
			{
				cmd.CommandText = sql;
				cmd.Parameters.AddWithValue("@n", name);
				cmd.Parameters.AddWithValue("@t", (object)type ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@d", (object)definition ?? DBNull.Value);
				cmd.ExecuteNonQuery();
			}
		}

		void Drop(DropStmt s, List<Result> results)
		{
			foreach (var parts in s.Names)
			{
				string name = parts[parts.Length - 1];
				string what = s.Kind.ToLowerInvariant();
				if (s.Kind == "DATABASE") { server.DropDatabase(name, Database); continue; }
				string[] types = s.Kind == "TABLE" ? new[] { "U" } : s.Kind == "VIEW" ? new[] { "V" } : s.Kind == "PROCEDURE" ? new[] { "P" } : new[] { "FN", "IF", "TF" };
				if (!ObjectExists(name, types))
				{
					if (s.IfExists) continue;
					throw new SqlError(3701, "Cannot drop the " + what + " '" + name + "', because it does not exist or you do not have permission.");
				}
				if (s.Kind == "TABLE" || s.Kind == "VIEW")
				{
					var ti = Table(name);
					NonQuery("DROP " + s.Kind + " " + Translator.Q(ti != null ? ti.Name : name), new List<Param>());
				}
				Catalog("DELETE FROM __tsql WHERE name = @n COLLATE NOCASE", name, null, null);
			}
			Ddl(null, results);
		}

		void CreateView(CreateViewStmt s, Translator tr, List<Result> results)
		{
			string name = s.Name[s.Name.Length - 1];
			if (s.Alter && !ObjectExists(name, "V")) throw new SqlError(208, "Invalid object name '" + name + "'.");
			if (!s.Alter && ObjectExists(name)) throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
			string sql = tr.Select(s.Q, out _);
			using (var tx = conn.BeginTransaction())
			{
				if (s.Alter) NonQuery("DROP VIEW " + Translator.Q(Table(name).Name), new List<Param>());
				NonQuery("CREATE VIEW " + Translator.Q(name) + " AS " + sql, new List<Param>());
				Catalog("DELETE FROM __tsql WHERE name = @n COLLATE NOCASE", name, null, null);
				Catalog("INSERT INTO __tsql (name, type, definition) VALUES (@n, @t, @d)", name, "V", s.Text);
				tx.Commit();
			}
			Ddl(null, results);
		}

		void CreateRoutine(CreateRoutineStmt s, List<Result> results)
		{
			string name = s.Name[s.Name.Length - 1];
			bool exists = s.Type == "P" ? ObjectExists(name, "P") : ObjectExists(name, "FN", "IF", "TF");
			if (s.Alter && !exists) throw new SqlError(208, "Invalid object name '" + name + "'.");
			if (!s.Alter && ObjectExists(name)) throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
			Catalog("DELETE FROM __tsql WHERE name = @n COLLATE NOCASE", name, null, null);
			Catalog("INSERT INTO __tsql (name, type, definition) VALUES (@n, @t, @d)", name, s.Type, s.Text);
			Ddl(null, results);
		}

		void RefreshDatabases()
		{
			var names = server.Databases();
			using (var tx = conn.BeginTransaction())
			{
				Run(conn, "DELETE FROM temp.\"sys.databases\"");
				for (int i = 0; i < names.Count; i++)
				{
					using (var cmd = conn.CreateCommand())
					{
						// SQL Server also lists tempdb, model and msdb as ids 2 to 4, none of
						// which appear here, so the first user database gets id 5. State,
						// compatibility level and collation are fixed for every row.
						cmd.CommandText = "INSERT INTO temp.\"sys.databases\" VALUES (@n, @i, 0, 100, 'SQL_Latin1_General_CP1_CI_AS')";
						cmd.Parameters.AddWithValue("@n", names[i]);
						cmd.Parameters.AddWithValue("@i", i == 0 ? 1 : i + 4);
						cmd.ExecuteNonQuery();
					}
				}
				tx.Commit();
			}
		}

		Result Query(string sql, List<Col> cols, List<Param> pars)
		{
			var res = new Result { CurCmd = 0xC1, Rows = new List<object[]>(), Cols = new List<Col>() };
			using (var cmd = Cmd(sql, pars))
			using (var r = cmd.ExecuteReader())
			{
				int n = r.FieldCount;
				if (cols != null && cols.Count != n) cols = null;
				var decl = new SqlType[n];
				for (int i = 0; i < n; i++)
				{
					if (cols != null && cols[i].Type > SqlType.Null) continue;
					try
					{
						string d = r.GetDataTypeName(i);
						if (d != "TEXT" && d != "BLOB") decl[i] = Translator.TypeOfName(d);
					}
					catch (InvalidOperationException) { }
				}
				while (r.Read())
				{
					var row = new object[n];
					for (int i = 0; i < n; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
					res.Rows.Add(row);
				}
				for (int i = 0; i < n; i++)
				{
					var t = cols != null ? cols[i].Type : SqlType.Unknown;
					if (t <= SqlType.Null && decl[i] != SqlType.Unknown) t = decl[i];
					// SQL Server reports each column's declared type. Here the type comes from the
					// translator, the declared SQLite type or the values read, so it can change
					// with the data: an int column holding 3000000000 is reported as bigint.
					if (t == SqlType.Null && res.Rows.All(x => x[i] == null)) t = SqlType.Int;
					if (t <= SqlType.Null) t = Values.TypeFromValues(res.Rows, i);
					if (t == SqlType.Int && res.Rows.Any(x => x[i] is long l && (l > int.MaxValue || l < int.MinValue))) t = SqlType.BigInt;
					string name = cols != null ? cols[i].Name : r.GetName(i);
					res.Cols.Add(new Col { Name = name, Type = t });
				}
			}
			foreach (var row in res.Rows)
				for (int i = 0; i < row.Length; i++) row[i] = Values.ToClr(row[i], res.Cols[i].Type);
			res.Count = res.Rows.Count;
			return res;
		}
	}

	// Conversions between SQLite values, SQL Server types and CLR values.
	public static class Values
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		static readonly string[] DateFormats =
		{
			"yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss",
			"yyyyMMdd", "yyyyMMdd HH:mm:ss.FFF", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm", "dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy HH:mm", "d.M.yyyy",
			"MM/dd/yyyy", "M/d/yyyy", "MM/dd/yyyy HH:mm:ss", "M/d/yyyy h:mm:ss tt", "yyyy/MM/dd"
		};

		public static bool TryDate(string s, out DateTime d)
		{
			s = (s ?? "").Trim();
			if (s == "") { d = new DateTime(1900, 1, 1); return true; }
			return DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.AllowWhiteSpaces, out d) || DateTime.TryParse(s, Inv, DateTimeStyles.None, out d);
		}

		public static string DateText(DateTime d) { return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv); }

		public static DateTime? ToDate(object v)
		{
			switch (v)
			{
				case null: return null;
				case DBNull _: return null;
				case DateTime d: return d;
				case long l: return new DateTime(1900, 1, 1).AddDays(l);
				case double x: return new DateTime(1900, 1, 1).AddDays(x);
				case string s: return TryDate(s, out var d2) ? d2 : (DateTime?)null;
			}
			return null;
		}

		public static double? ToDouble(object v)
		{
			switch (v)
			{
				case long l: return l;
				case double d: return d;
				case bool b: return b ? 1 : 0;
				case string s:
					s = s.Trim();
					if (s == "") return 0;
					if (double.TryParse(s, NumberStyles.Float, Inv, out var x)) return x;
					if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1;
					if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0;
					return null;
			}
			return null;
		}

		public static string FloatText(double d) { return d.ToString("G15", Inv); }

		public static string ToText(object v)
		{
			switch (v)
			{
				case null: return null;
				case DBNull _: return null;
				case double d: return FloatText(d);
				case byte[] b: return "0x" + Convert.ToHexString(b);
				case IFormattable f: return f.ToString(null, Inv);
			}
			return v.ToString();
		}

		public static SqlType TypeFromValues(List<object[]> rows, int i)
		{
			bool real = false, integer = false;
			foreach (var r in rows)
			{
				var v = r[i];
				if (v == null) continue;
				if (v is string || v is byte[]) return SqlType.NVarChar;
				if (v is double) real = true; else integer = true;
			}
			return real ? SqlType.Float : integer ? SqlType.Int : SqlType.NVarChar;
		}

		public static object ToClr(object v, SqlType t)
		{
			if (v == null || v is DBNull) return null;
			switch (t)
			{
				case SqlType.Bit: { var d = ToDouble(v); return d == null ? null : (object)(d.Value != 0); }
				case SqlType.Int: { var d = ToDouble(v); return d == null ? null : (object)(int)Math.Truncate(d.Value); }
				case SqlType.BigInt: { if (v is long l) return l; var d = ToDouble(v); return d == null ? null : (object)(long)Math.Truncate(d.Value); }
				case SqlType.Decimal:
				case SqlType.Float: { var d = ToDouble(v); return d == null ? null : (object)d.Value; }
				case SqlType.DateTime: return ToDate(v);
			}
			return ToText(v);
		}

		public static string StyleFormat(string style)
		{
			switch (style)
			{
				case "104": return "dd.MM.yyyy";
				case "4": return "dd.MM.yy";
				case "103": return "dd/MM/yyyy";
				case "101": return "MM/dd/yyyy";
				case "112": return "yyyyMMdd";
				case "108": return "HH:mm:ss";
				case "23": return "yyyy-MM-dd";
				case "120": return "yyyy-MM-dd HH:mm:ss";
				case "121": return "yyyy-MM-dd HH:mm:ss.fff";
				case "126": return "yyyy-MM-ddTHH:mm:ss.fff";
			}
			return "MMM d yyyy h:mmtt";
		}
	}

	// Functions that SQLite lacks or that behave differently in SQL Server, registered on every connection.
	public static class SqlFunctions
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		static readonly ConcurrentDictionary<string, Regex> LikeCache = new ConcurrentDictionary<string, Regex>();

		static object N(object o) { return o is DBNull ? null : o; }
		static string S(object o) { return Values.ToText(N(o)); }

		public static void Register(SqliteConnection c)
		{
			c.CreateCollation("NOCASE", (x, y) => CultureInfo.InvariantCulture.CompareInfo.Compare(x, y, CompareOptions.IgnoreCase));
			c.CreateFunction("lower", (object a) => S(a)?.ToLowerInvariant(), true);
			c.CreateFunction("upper", (object a) => S(a)?.ToUpperInvariant(), true);
			c.CreateFunction("like", (object p, object v) => Like(S(p), S(v), null), true);
			c.CreateFunction("like", (object p, object v, object e) => Like(S(p), S(v), S(e)), true);
			c.CreateFunction("ts_objid", (object a) => ObjId(S(a)), true);
			c.CreateFunction("ts_objname", (object a) => ObjName(S(a)), true);
			c.CreateFunction("ts_typename", (object a) => TypeName(S(a)), true);
			c.CreateFunction("ts_charindex", (object f, object s) => CharIndex(S(f), S(s), 1), true);
			c.CreateFunction("ts_charindex", (object f, object s, object st) => CharIndex(S(f), S(s), Values.ToDouble(N(st)) ?? 1), true);
			c.CreateFunction("ts_substring", (object s, object a, object b) => Substring(S(s), Values.ToDouble(N(a)), Values.ToDouble(N(b))), true);
			c.CreateFunction("ts_right", (object s, object n) => Right(S(s), Values.ToDouble(N(n))), true);
			c.CreateFunction("ts_replace", (object s, object a, object b) => Replace(S(s), S(a), S(b)), true);
			c.CreateFunction("ts_format", (object v, object f) => Format(N(v), S(f), null), true);
			c.CreateFunction("ts_format", (object v, object f, object cu) => Format(N(v), S(f), S(cu)), true);
			c.CreateFunction("ts_datepart", (object p, object v) => DatePart(S(p), Values.ToDate(N(v))), true);
			c.CreateFunction("ts_bit", (object a) => { var d = Values.ToDouble(N(a)); return d == null ? null : (object)(d.Value != 0 ? 1L : 0L); }, true);
			c.CreateFunction("ts_dt", (object a) => { var d = Values.ToDate(N(a)); return d == null ? null : Values.DateText(d.Value); }, true);
			c.CreateFunction("ts_str", (object a) => S(a), true);
			c.CreateFunction("ts_plus", (object a, object b) => Plus(N(a), N(b)), true);
		}

		/// <summary>
		/// SQL Server converts a string added to a number to the number's type and fails when it
		/// cannot. Here such a sum falls back to joining the texts, so 'abc' + 1 gives 'abc1',
		/// while '2' + 1 gives the float 3.
		/// </summary>
		static object Plus(object a, object b)
		{
			if (a == null || b == null) return null;
			if (a is string sa && b is string sb) return sa + sb;
			if (a is long la && b is long lb) return la + lb;
			var x = Values.ToDouble(a);
			var y = Values.ToDouble(b);
			if (x == null || y == null) return S(a) + S(b);
			return x.Value + y.Value;
		}

		static object Like(string pattern, string value, string escape)
		{
			if (pattern == null || value == null) return null;
			var re = LikeCache.GetOrAdd(pattern + "\u0001" + escape, k =>
			{
				var sb = new StringBuilder("^");
				for (int i = 0; i < pattern.Length; i++)
				{
					char ch = pattern[i];
					if (escape != null && escape.Length == 1 && ch == escape[0] && i + 1 < pattern.Length) { sb.Append(Regex.Escape(pattern[++i].ToString())); continue; }
					if (ch == '%') sb.Append(".*");
					else if (ch == '_') sb.Append('.');
					else if (ch == '[')
					{
						int end = pattern.IndexOf(']', i + 1);
						if (end < 0) { sb.Append("\\["); continue; }
						string set = pattern.Substring(i + 1, end - i - 1);
						sb.Append('[').Append(set.StartsWith("^") ? "^" + set.Substring(1).Replace("\\", "\\\\") : set.Replace("\\", "\\\\")).Append(']');
						i = end;
					}
					else sb.Append(Regex.Escape(ch.ToString()));
				}
				return new Regex(sb.Append("$").ToString(), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
			});
			return re.IsMatch(value) ? 1L : 0L;
		}

		/// <summary>
		/// SQL Server assigns object ids when objects are created. Here the id is computed from the
		/// lower-cased name and offset by 1000, so the same name gets the same id in every database
		/// and after being dropped and recreated.
		/// </summary>
		static object ObjId(string name)
		{
			if (name == null) return null;
			uint h = 2166136261;
			foreach (char ch in name.ToLowerInvariant()) { h ^= ch; h *= 16777619; }
			return (long)(h & 0x3FFFFFFF) + 1000;
		}

		static object ObjName(string s)
		{
			if (s == null) return null;
			var parts = new List<string>();
			var cur = new StringBuilder();
			bool br = false;
			s = s.Trim();
			for (int i = 0; i < s.Length; i++)
			{
				char ch = s[i];
				if (ch == '[' && !br) { br = true; continue; }
				if (ch == ']' && br && i + 1 < s.Length && s[i + 1] == ']') { cur.Append(']'); i++; continue; }
				if (ch == ']' && br) { br = false; continue; }
				if (ch == '.' && !br) { parts.Add(cur.ToString()); cur.Clear(); continue; }
				cur.Append(ch);
			}
			parts.Add(cur.ToString());
			return parts[parts.Count - 1].Trim('"');
		}

		static object TypeName(string decl)
		{
			if (decl == null) return null;
			string d = decl.ToLowerInvariant();
			int i = d.IndexOfAny(new[] { '(', ' ' });
			if (i >= 0) d = d.Substring(0, i);
			return d == "integer" ? "bigint" : d;
		}

		static object CharIndex(string find, string s, double start)
		{
			if (find == null || s == null) return null;
			int st = Math.Max(0, (int)start - 1);
			if (st > s.Length) return 0L;
			return (long)(s.IndexOf(find, st, StringComparison.OrdinalIgnoreCase) + 1);
		}

		static object Substring(string s, double? start, double? length)
		{
			if (s == null || start == null || length == null) return null;
			if (length < 0) throw new SqlError(537, "Invalid length parameter passed to the LEFT or SUBSTRING function.");
			long a = (long)start.Value - 1, b = a + (long)length.Value;
			a = Math.Max(0, a);
			b = Math.Min(s.Length, b);
			return b <= a ? "" : s.Substring((int)a, (int)(b - a));
		}

		static object Right(string s, double? n)
		{
			if (s == null || n == null) return null;
			int k = (int)Math.Min(s.Length, Math.Max(0, n.Value));
			return s.Substring(s.Length - k);
		}

		static object Replace(string s, string a, string b)
		{
			if (s == null || a == null || b == null) return null;
			return a == "" ? s : s.Replace(a, b, StringComparison.OrdinalIgnoreCase);
		}

		static object Format(object v, string fmt, string culture)
		{
			if (v == null || fmt == null) return null;
			CultureInfo ci;
			// Without a culture argument this uses en-US. SQL Server's FORMAT uses the language of
			// the current session instead.
			try { ci = culture == null ? CultureInfo.GetCultureInfo("en-US") : CultureInfo.GetCultureInfo(culture); }
			catch (CultureNotFoundException) { return null; }
			try
			{
				if (v is long l) return l.ToString(fmt, ci);
				if (v is double d) return d.ToString(fmt, ci);
				var dt = Values.ToDate(v);
				if (dt != null) return dt.Value.ToString(fmt, ci);
				var x = Values.ToDouble(v);
				return x?.ToString(fmt, ci);
			}
			catch (FormatException) { return null; }
		}

		/// <summary>
		/// Weekday always counts Sunday as 1, where SQL Server follows SET DATEFIRST. Parts SQL
		/// Server accepts, such as week, iso_week, microsecond and nanosecond, fail here with 155.
		/// </summary>
		static object DatePart(string p, DateTime? v)
		{
			if (v == null) return null;
			var d = v.Value;
			switch ((p ?? "").ToLowerInvariant())
			{
				case "yy": case "yyyy": case "year": return (long)d.Year;
				case "qq": case "q": case "quarter": return (long)((d.Month - 1) / 3 + 1);
				case "mm": case "m": case "month": return (long)d.Month;
				case "dy": case "y": case "dayofyear": return (long)d.DayOfYear;
				case "dd": case "d": case "day": return (long)d.Day;
				case "dw": case "weekday": return (long)d.DayOfWeek + 1;
				case "hh": case "hour": return (long)d.Hour;
				case "mi": case "n": case "minute": return (long)d.Minute;
				case "ss": case "s": case "second": return (long)d.Second;
				case "ms": case "millisecond": return (long)d.Millisecond;
			}
			throw new SqlError(155, "'" + p + "' is not a recognized datepart option.");
		}
	}
}

// Stand-in for Microsoft SQL Server, written for this project's tests and start; not the real server.
// Translates the parsed T-SQL into SQLite SQL and works out the SQL Server type of each result column.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
	// Ordered by SQL Server's data type precedence: a higher value wins in UNION, CASE and arithmetic.
	public enum SqlType { Unknown, Null, VarChar, NVarChar, Bit, Int, BigInt, Decimal, Float, DateTime }

	public class Col
	{
		public string Name;
		public SqlType Type;
	}

	public class TableInfo
	{
		public string Name;
		public bool IsView;
		public string Identity, Schema;
		public List<Col> Cols = new List<Col>();
	}

	public interface ISchema
	{
		TableInfo Table(string name);
		string ViewText(string name);
	}

	public class Translator
	{
		readonly ISchema schema;
		readonly Dictionary<string, SqlType> paramTypes;
		readonly string currentDb;
		public bool UsesDatabases;
		int viewDepth;

		public const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";

		class Src { public string Alias; public List<Col> Cols; }
		class Scope { public Scope Parent; public List<Src> Srcs = new List<Src>(); }

		public Translator(ISchema schema, Dictionary<string, SqlType> paramTypes, string currentDb)
		{
			this.schema = schema;
			this.paramTypes = paramTypes ?? new Dictionary<string, SqlType>();
			this.currentDb = currentDb;
		}

		public static string Q(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }
		public static string Str(string s) { return "'" + s.Replace("'", "''") + "'"; }
		public static bool IsText(SqlType t) { return t == SqlType.VarChar || t == SqlType.NVarChar; }
		public static bool IsNumber(SqlType t) { return t >= SqlType.Bit && t <= SqlType.Float; }
		static SqlType Max(SqlType a, SqlType b) { return a > b ? a : b; }

		public static SqlType TypeOfName(string decl)
		{
			string d = (decl ?? "").ToLowerInvariant();
			int i = d.IndexOf('(');
			if (i >= 0) d = d.Substring(0, i);
			d = d.Trim();
			if (d == "") return SqlType.Unknown;
			if (d == "bigint" || d == "integer") return SqlType.BigInt;
			if (d.Contains("int")) return SqlType.Int;
			if (d == "bit" || d == "boolean") return SqlType.Bit;
			if (d == "float" || d == "real" || d.StartsWith("double")) return SqlType.Float;
			if (d == "decimal" || d == "numeric" || d.Contains("money")) return SqlType.Decimal;
			if (d.Contains("date") || d == "time") return SqlType.DateTime;
			if (d.StartsWith("n") && (d.Contains("char") || d.Contains("text"))) return SqlType.NVarChar;
			// uniqueidentifier and xml are treated as plain text here, whereas SQL Server keeps
			// them as distinct types with their own comparisons and conversions.
			if (d.Contains("char") || d.Contains("text") || d == "sysname" || d == "uniqueidentifier" || d == "xml") return SqlType.NVarChar;
			return SqlType.Unknown;
		}

		public static string DeclType(TypeSpec t)
		{
			string s = t.Name;
			if (t.Len != null && !t.Max) s += "(" + t.Len + (t.Scale != null ? "," + t.Scale : "") + ")";
			// Text columns get SQLite's NOCASE collation, which folds only ASCII letters, so
			// comparisons on other letters stay case-sensitive, unlike SQL Server's usual
			// case-insensitive collations.
			if (IsText(TypeOfName(t.Name)) && t.Name != "uniqueidentifier") s += " COLLATE NOCASE";
			return s;
		}

		// ---------- statements ----------

		public string Select(Query q, out List<Col> cols) { return Query(q, null, out cols); }

		public string Condition(Expr e)
		{
			return "SELECT CASE WHEN " + E(e, new Scope(), out _) + " THEN 1 ELSE 0 END";
		}

		public string Insert(InsertStmt s)
		{
			var ti = TableOrFail(s.Table);
			var names = s.Cols ?? ti.Cols.Where(c => c.Name != ti.Identity).Select(c => c.Name).ToList();
			var types = names.Select(n => Column(ti, n).Type).ToList();
			var sb = new StringBuilder("INSERT INTO " + Q(ti.Name));
			if (s.Rows != null && s.Rows.Count == 0) return sb + " DEFAULT VALUES";
			sb.Append(" (" + string.Join(", ", names.Select(n => Q(Column(ti, n).Name))) + ") ");
			if (s.Q != null) return sb + Query(s.Q, null, out _);
			sb.Append("VALUES ");
			for (int r = 0; r < s.Rows.Count; r++)
			{
				var row = s.Rows[r];
				if (row.Count != names.Count) throw new SqlError(110, "There are fewer columns in the INSERT statement than values specified in the VALUES clause.");
				var vals = new List<string>();
				for (int i = 0; i < row.Count; i++)
				{
					string v = E(row[i], new Scope(), out var t);
					vals.Add(Coerce(row[i], v, types[i]));
				}
				sb.Append((r > 0 ? ", " : "") + "(" + string.Join(", ", vals) + ")");
			}
			return sb.ToString();
		}

		public string Update(UpdateStmt s)
		{
			var ti = TableOrFail(s.Table);
			var scope = new Scope();
			scope.Srcs.Add(new Src { Alias = ti.Name, Cols = ti.Cols });
			var sets = s.Sets.Select(kv => Q(Column(ti, kv.Key).Name) + " = " + Coerce(kv.Value, E(kv.Value, scope, out _), Column(ti, kv.Key).Type));
			return "UPDATE " + Q(ti.Name) + " SET " + string.Join(", ", sets) + (s.Where != null ? " WHERE " + E(s.Where, scope, out _) : "");
		}

		public string Delete(DeleteStmt s)
		{
			var ti = TableOrFail(s.Table);
			var scope = new Scope();
			scope.Srcs.Add(new Src { Alias = ti.Name, Cols = ti.Cols });
			return "DELETE FROM " + Q(ti.Name) + (s.Where != null ? " WHERE " + E(s.Where, scope, out _) : "");
		}

		public string CreateTable(CreateTableStmt s)
		{
			var defs = new List<string>();
			string identity = s.Cols.Where(c => c.Identity).Select(c => c.Name).FirstOrDefault();
			foreach (var c in s.Cols)
			{
				// IDENTITY becomes an SQLite autoincrement rowid, and only the identity flag is
				// used, so seed and increment play no part, unlike in SQL Server.
				if (c.Name == identity) { defs.Add(Q(c.Name) + " INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL"); continue; }
				defs.Add(Q(c.Name) + " " + DeclType(c.Type) + (c.NotNull ? " NOT NULL" : "") + (c.PrimaryKey ? " PRIMARY KEY" : "")
					+ (c.Default != null ? " DEFAULT (" + E(c.Default, new Scope(), out _) + ")" : ""));
			}
			if (s.PrimaryKey != null && !(s.PrimaryKey.Count == 1 && string.Equals(s.PrimaryKey[0], identity, StringComparison.OrdinalIgnoreCase)))
				defs.Add("PRIMARY KEY (" + string.Join(", ", s.PrimaryKey.Select(Q)) + ")");
			// Only the last part of the name is used, so schema and database qualifiers are
			// dropped, whereas SQL Server creates the table in the named schema.
			return "CREATE TABLE " + Q(s.Name[s.Name.Length - 1]) + " (" + string.Join(", ", defs) + ")";
		}

		public List<string> AlterTable(AlterTableStmt s)
		{
			var ti = TableOrFail(s.Name);
			var list = new List<string>();
			foreach (var c in s.Add)
			{
				if (c.Identity) throw new SqlError(50000, "Adding an IDENTITY column is not supported by the SQL Server stand-in.");
				if (ti.Cols.Any(x => string.Equals(x.Name, c.Name, StringComparison.OrdinalIgnoreCase)))
					throw new SqlError(2705, "Column names in each table must be unique. Column name '" + c.Name + "' in table '" + ti.Name + "' is specified more than once.");
				string def = c.Default != null ? "(" + E(c.Default, new Scope(), out _) + ")" : null;
				// A NOT NULL column without a default silently gets 0, 1900-01-01 or an empty
				// string as its default, whereas SQL Server rejects such an ALTER on a table that
				// already has rows.
				if (c.NotNull && def == null)
				{
					var t = TypeOfName(c.Type.Name);
					def = IsNumber(t) ? "0" : t == SqlType.DateTime ? "'1900-01-01 00:00:00.000'" : "''";
				}
				list.Add("ALTER TABLE " + Q(ti.Name) + " ADD COLUMN " + Q(c.Name) + " " + DeclType(c.Type) + (c.NotNull ? " NOT NULL" : "") + (def != null ? " DEFAULT " + def : ""));
			}
			foreach (var d in s.Drop)
			{
				list.Add("ALTER TABLE " + Q(ti.Name) + " DROP COLUMN " + Q(Column(ti, d).Name));
			}
			return list;
		}

		TableInfo TableOrFail(string[] name)
		{
			var ti = schema.Table(name[name.Length - 1]);
			if (ti == null) throw new SqlError(208, "Invalid object name '" + string.Join(".", name) + "'.");
			return ti;
		}

		static Col Column(TableInfo ti, string name)
		{
			var c = ti.Cols.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
			if (c == null) throw new SqlError(207, "Invalid column name '" + name + "'.");
			return c;
		}

		// ---------- queries ----------

		string Query(Query q, Scope outer, out List<Col> cols)
		{
			if (q.Cores.Count == 1)
			{
				var c = q.Cores[0];
				string sql = CoreSql(c, outer, out cols, out var scope);
				if (q.OrderBy.Count > 0)
					sql += " ORDER BY " + string.Join(", ", q.OrderBy.Select(o => E(o.E, scope, out _) + (o.Desc ? " DESC" : "")));
				if (c.Top != null) sql += " LIMIT " + E(c.Top, new Scope(), out _);
				return sql;
			}
			var parts = new StringBuilder();
			cols = null;
			for (int i = 0; i < q.Cores.Count; i++)
			{
				var c = q.Cores[i];
				string s = CoreSql(c, outer, out var cc, out _);
				if (c.Top != null) s = "SELECT * FROM (" + s + " LIMIT " + E(c.Top, new Scope(), out _) + ")";
				if (i > 0) parts.Append(" " + q.Ops[i - 1] + " ");
				parts.Append(s);
				if (cols == null) cols = cc.Select(x => new Col { Name = x.Name, Type = x.Type }).ToList();
				else
				{
					if (cc.Count != cols.Count) throw new SqlError(205, "All queries combined using a UNION, INTERSECT or EXCEPT operator must have an equal number of expressions in their target lists.");
					for (int k = 0; k < cols.Count; k++) cols[k].Type = Max(cols[k].Type, cc[k].Type);
				}
			}
			if (q.OrderBy.Count > 0)
			{
				var outScope = new Scope { Parent = outer };
				outScope.Srcs.Add(new Src { Alias = "", Cols = cols });
				parts.Append(" ORDER BY " + string.Join(", ", q.OrderBy.Select(o => (o.E is ColRef cr ? Q(cr.Name) : E(o.E, outScope, out _)) + (o.Desc ? " DESC" : ""))));
			}
			return parts.ToString();
		}

		string CoreSql(Core c, Scope outer, out List<Col> cols, out Scope coreScope)
		{
			var scope = coreScope = new Scope { Parent = outer };
			var from = new List<string>();
			foreach (var s in c.From) from.Add(SourceSql(s, scope));
			cols = new List<Col>();
			var items = new List<string>();
			foreach (var it in c.Items)
			{
				if (it.E is Star st)
				{
					var srcs = st.Qual == null ? scope.Srcs : scope.Srcs.Where(x => string.Equals(x.Alias, st.Qual, StringComparison.OrdinalIgnoreCase)).ToList();
					if (srcs.Count == 0) throw new SqlError(107, "The column prefix '" + st.Qual + "' does not match with a table name or alias name used in the query.");
					foreach (var src in srcs) cols.AddRange(src.Cols);
					items.Add(st.Qual == null ? "*" : Q(srcs[0].Alias) + ".*");
					continue;
				}
				string sql = E(it.E, scope, out var t);
				string name = it.Alias ?? (it.E is ColRef cr ? ResolvedName(cr, scope) : "");
				items.Add(sql + (it.Alias != null ? " AS " + Q(it.Alias) : ""));
				cols.Add(new Col { Name = name, Type = t });
			}
			var sb = new StringBuilder("SELECT ");
			if (c.Distinct) sb.Append("DISTINCT ");
			sb.Append(string.Join(", ", items));
			if (from.Count > 0) sb.Append(" FROM " + string.Join(", ", from));
			if (c.Where != null) sb.Append(" WHERE " + E(c.Where, scope, out _));
			if (c.GroupBy.Count > 0) sb.Append(" GROUP BY " + string.Join(", ", c.GroupBy.Select(g => E(g, scope, out _))));
			if (c.Having != null) sb.Append(" HAVING " + E(c.Having, scope, out _));
			return sb.ToString();
		}

		string SourceSql(Source s, Scope scope)
		{
			var sb = new StringBuilder(PrimarySource(s, scope));
			foreach (var j in s.Joins)
			{
				string kind = j.Kind == "INNER" ? "INNER JOIN" : j.Kind == "CROSS" ? "CROSS JOIN" : j.Kind + " OUTER JOIN";
				sb.Append(" " + kind + " " + PrimarySource(j.Right, scope));
				if (j.On != null) sb.Append(" ON " + E(j.On, scope, out _));
			}
			return sb.ToString();
		}

		string PrimarySource(Source s, Scope scope)
		{
			if (s.Sub != null)
			{
				string sub = Query(s.Sub, scope.Parent, out var subCols);
				scope.Srcs.Add(new Src { Alias = s.Alias, Cols = subCols });
				return "(" + sub + ") AS " + Q(s.Alias);
			}
			string table = ResolveTable(s.Name, out var cols);
			scope.Srcs.Add(new Src { Alias = s.Alias ?? table, Cols = cols });
			return Q(table) + (s.Alias != null ? " AS " + Q(s.Alias) : "");
		}

		string ResolveTable(string[] parts, out List<Col> cols)
		{
			string name = parts[parts.Length - 1];
			string sch = parts.Length >= 2 ? parts[parts.Length - 2].ToLowerInvariant() : "";
			if (sch == "sys" || sch == "information_schema")
			{
				name = sch + "." + name.ToLowerInvariant();
				if (name == "sys.databases") UsesDatabases = true;
			}
			var ti = schema.Table(name);
			if (ti == null) { cols = new List<Col>(); return name; }
			cols = ti.Cols;
			if (ti.IsView)
			{
				string text = schema.ViewText(ti.Name);
				if (text != null && viewDepth < 8)
				{
					try
					{
						viewDepth++;
						var q = new Parser(Lexer.Lex(text), text).ParseQuery();
						Query(q, null, out var vcols);
						if (vcols.Count == ti.Cols.Count)
							cols = ti.Cols.Select((c, i) => new Col { Name = c.Name, Type = vcols[i].Type == SqlType.Unknown ? c.Type : vcols[i].Type }).ToList();
					}
					catch (SqlError) { }
					finally { viewDepth--; }
				}
			}
			return ti.Name;
		}

		Col Resolve(ColRef c, Scope scope, out Src found)
		{
			for (var s = scope; s != null; s = s.Parent)
			{
				foreach (var src in s.Srcs)
				{
					if (c.Qual != null && !string.Equals(src.Alias, c.Qual, StringComparison.OrdinalIgnoreCase)) continue;
					var col = src.Cols.FirstOrDefault(x => string.Equals(x.Name, c.Name, StringComparison.OrdinalIgnoreCase));
					if (col != null) { found = src; return col; }
				}
			}
			found = null;
			return null;
		}

		string ResolvedName(ColRef c, Scope scope)
		{
			var col = Resolve(c, scope, out _);
			return col != null ? col.Name : c.Name;
		}

		// ---------- expressions ----------

		// A string literal next to a number, bit or datetime is converted as SQL Server converts it.
		public static string Coerce(Expr e, string sql, SqlType target)
		{
			if (!(e is Lit l) || !l.IsString) return sql;
			string v = l.Text.Trim();
			if (IsNumber(target))
			{
				if (target == SqlType.Bit && v.Equals("true", StringComparison.OrdinalIgnoreCase)) return "1";
				if (target == SqlType.Bit && v.Equals("false", StringComparison.OrdinalIgnoreCase)) return "0";
				if (v == "") return "0";
				if (double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var d))
					return v.Contains('.') || v.Contains('e') || v.Contains('E') ? d.ToString("R", CultureInfo.InvariantCulture) : v.TrimStart('+');
				return sql;
			}
			if (target == SqlType.DateTime && Values.TryDate(v, out var dt)) return Str(Values.DateText(dt));
			return sql;
		}

		string E(Expr e, Scope s, out SqlType t)
		{
			switch (e)
			{
				case Lit l:
					if (l.IsNull) { t = SqlType.Null; return "NULL"; }
					if (l.IsString) { t = l.National ? SqlType.NVarChar : SqlType.VarChar; return Str(l.Text); }
					if (l.Text.IndexOfAny(new[] { 'e', 'E' }) >= 0) t = SqlType.Float;
					else if (l.Text.Contains('.')) t = SqlType.Decimal;
					else t = long.TryParse(l.Text, out var n) && n >= int.MinValue && n <= int.MaxValue ? SqlType.Int : SqlType.BigInt;
					return l.Text;
				case ParamRef p:
					return Param(p.Name, out t);
				case ColRef c:
					{
						var col = Resolve(c, s, out var src);
						t = col != null ? col.Type : SqlType.Unknown;
						if (col == null) return (c.Qual != null ? Q(c.Qual) + "." : "") + Q(c.Name);
						return (c.Qual != null ? Q(src.Alias) + "." : "") + Q(col.Name);
					}
				case Star _:
					t = SqlType.Unknown;
					return "*";
				case Func f:
					return Function(f, s, out t);
				case CastE c:
					return Cast(c, s, out t);
				case CaseE c:
					{
						var sb = new StringBuilder("(CASE");
						SqlType ot = SqlType.Unknown;
						string operand = c.Operand != null ? E(c.Operand, s, out ot) : null;
						if (operand != null) sb.Append(" " + operand);
						t = SqlType.Unknown;
						foreach (var w in c.Whens)
						{
							string ws = E(w[0], s, out var wt);
							if (operand != null) ws = Coerce(w[0], ws, ot);
							sb.Append(" WHEN " + ws + " THEN " + E(w[1], s, out var rt));
							t = Max(t, rt);
						}
						if (c.Else != null) { sb.Append(" ELSE " + E(c.Else, s, out var et)); t = Max(t, et); }
						return sb + " END)";
					}
				case Bin b:
					return Binary(b, s, out t);
				case Unary u:
					{
						string inner = E(u.E, s, out t);
						if (u.Op == "NOT") { t = SqlType.Int; return "(NOT " + inner + ")"; }
						return u.Op == "+" ? inner : "(" + u.Op + inner + ")";
					}
				case IsNullE n:
					t = SqlType.Int;
					return "(" + E(n.E, s, out _) + (n.Not ? " IS NOT NULL)" : " IS NULL)");
				case InE i:
					{
						string left = E(i.E, s, out var lt);
						t = SqlType.Int;
						string list = i.Sub != null ? Query(i.Sub, s, out _) : string.Join(", ", i.List.Select(x => Coerce(x, E(x, s, out _), lt)));
						return "(" + left + (i.Not ? " NOT IN (" : " IN (") + list + "))";
					}
				case BetweenE b:
					{
						string v = E(b.E, s, out var vt);
						string lo = Coerce(b.Lo, E(b.Lo, s, out _), vt), hi = Coerce(b.Hi, E(b.Hi, s, out _), vt);
						t = SqlType.Int;
						return "(" + v + (b.Not ? " NOT BETWEEN " : " BETWEEN ") + lo + " AND " + hi + ")";
					}
				case ExistsE x:
					t = SqlType.Int;
					return "EXISTS (" + Query(x.Sub, s, out _) + ")";
				case SubQ q:
					{
						string sql = Query(q.Q, s, out var cols);
						t = cols.Count > 0 ? cols[0].Type : SqlType.Unknown;
						return "(" + sql + ")";
					}
			}
			throw new SqlError(102, "Unsupported expression.");
		}

		string Param(string name, out SqlType t)
		{
			switch (name.ToUpperInvariant())
			{
				case "@@IDENTITY": t = SqlType.Decimal; return "last_insert_rowid()";
				case "@@ROWCOUNT": t = SqlType.Int; return "changes()";
				case "@@VERSION": t = SqlType.NVarChar; return Str("Microsoft SQL Server stand-in on SQLite");
				// @@SPID is always 51, and @@TRANCOUNT and @@ERROR are always 0, even inside a
				// transaction or after an error, unlike in SQL Server.
				case "@@SPID": t = SqlType.Int; return "51";
				case "@@TRANCOUNT":
				case "@@ERROR": t = SqlType.Int; return "0";
				case "@@SERVERNAME": t = SqlType.NVarChar; return Str(Environment.MachineName);
			}
			string key = name.ToLowerInvariant();
			if (!paramTypes.TryGetValue(key, out t)) throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
			return key;
		}

		string Binary(Bin b, Scope s, out SqlType t)
		{
			string l = E(b.L, s, out var lt), r = E(b.R, s, out var rt);
			switch (b.Op)
			{
				case "AND":
				case "OR":
					t = SqlType.Int;
					return "(" + l + " " + b.Op + " " + r + ")";
				case "=":
				case "<>":
				case "<":
				case ">":
				case "<=":
				case ">=":
					t = SqlType.Int;
					return "(" + Coerce(b.L, l, rt) + " " + b.Op + " " + Coerce(b.R, r, lt) + ")";
				case "LIKE":
				case "NOT LIKE":
					t = SqlType.Int;
					return "(" + l + " " + b.Op + " " + r + (b.Escape != null ? " ESCAPE " + E(b.Escape, s, out _) : "") + ")";
				case "+":
					if ((IsText(lt) || IsText(rt)) && !IsNumber(lt) && !IsNumber(rt) && lt != SqlType.DateTime && rt != SqlType.DateTime)
					{
						t = lt == SqlType.NVarChar || rt == SqlType.NVarChar ? SqlType.NVarChar : SqlType.VarChar;
						return "(" + l + " || " + r + ")";
					}
					t = Max(lt, rt);
					if (IsText(t) || t <= SqlType.Null) return "ts_plus(" + l + ", " + r + ")";
					return "(" + Coerce(b.L, l, t) + " + " + Coerce(b.R, r, t) + ")";
				case "^":
					t = Max(lt, rt);
					return "((" + l + " | " + r + ") - (" + l + " & " + r + "))";
				default:
					t = Max(lt, rt);
					if (IsText(t)) t = SqlType.Float;
					return "(" + Coerce(b.L, l, t) + " " + b.Op + " " + Coerce(b.R, r, t) + ")";
			}
		}

		string Cast(CastE c, Scope s, out SqlType t)
		{
			string inner = E(c.E, s, out var it);
			t = TypeOfName(c.Type.Name);
			switch (t)
			{
				case SqlType.Bit: return "ts_bit(" + inner + ")";
				case SqlType.Int:
				case SqlType.BigInt: return "CAST(" + inner + " AS INTEGER)";
				// Decimal casts round a floating-point value to the scale, and the precision is
				// never checked, so results can differ from SQL Server's exact decimal arithmetic
				// and overflow errors.
				case SqlType.Decimal: return c.Type.Scale != null ? "round(CAST(" + inner + " AS REAL), " + c.Type.Scale + ")" : "CAST(" + inner + " AS REAL)";
				case SqlType.Float: return "CAST(" + inner + " AS REAL)";
				case SqlType.DateTime: return "ts_dt(" + inner + ")";
			}
			if (t == SqlType.Unknown) throw new SqlError(243, "Type " + c.Type.Name + " is not a defined system type.");
			string text;
			if (it == SqlType.DateTime) text = "ts_format(" + inner + ", " + Str(Values.StyleFormat(c.Style is Lit sl ? sl.Text : null)) + ", 'en-US')";
			else if (it == SqlType.Float) text = "ts_str(" + inner + ")";
			else if (it == SqlType.Bit) text = "CAST(" + inner + " AS TEXT)";
			else text = IsText(it) ? inner : "CAST(" + inner + " AS TEXT)";
			return c.Type.Len != null && !c.Type.Max ? "substr(" + text + ", 1, " + c.Type.Len + ")" : text;
		}

		string Function(Func f, Scope s, out SqlType t)
		{
			var a = new List<string>();
			var at = new List<SqlType>();
			foreach (var x in f.Args) { a.Add(E(x, s, out var xt)); at.Add(xt); }
			SqlType a0 = at.Count > 0 ? at[0] : SqlType.Unknown;
			string args = (f.Distinct ? "DISTINCT " : "") + string.Join(", ", a);
			switch (f.Name)
			{
				case "COUNT": t = SqlType.Int; return f.StarArg ? "count(*)" : "count(" + args + ")";
				case "COUNT_BIG": t = SqlType.BigInt; return f.StarArg ? "count(*)" : "count(" + args + ")";
				case "SUM":
					t = a0 == SqlType.Bit ? SqlType.Int : IsText(a0) ? SqlType.Float : a0;
					return "sum(" + args + ")";
				case "AVG":
					t = a0 == SqlType.Bit ? SqlType.Int : IsText(a0) ? SqlType.Float : a0;
					return t == SqlType.Int || t == SqlType.BigInt ? "CAST(avg(" + args + ") AS INTEGER)" : "avg(" + args + ")";
				case "MIN":
				case "MAX": t = a0; return f.Name.ToLowerInvariant() + "(" + args + ")";
				case "ISNULL": Need(f, 2); t = a0 <= SqlType.Null ? at[1] : a0; return "ifnull(" + args + ")";
				case "COALESCE": t = at.Aggregate(SqlType.Unknown, Max); return "coalesce(" + args + ")";
				case "NULLIF": Need(f, 2); t = a0; return "nullif(" + args + ")";
				case "IIF": Need(f, 3); t = Max(at[1], at[2]); return "(CASE WHEN " + a[0] + " THEN " + a[1] + " ELSE " + a[2] + " END)";
				case "GETDATE":
				case "SYSDATETIME": t = SqlType.DateTime; return Now;
				case "GETUTCDATE":
				case "SYSUTCDATETIME": t = SqlType.DateTime; return "strftime('%Y-%m-%d %H:%M:%f','now')";
				case "LEN": Need(f, 1); t = SqlType.Int; return "length(rtrim(" + a[0] + "))";
				case "SUBSTRING": Need(f, 3); t = SqlType.NVarChar; return "ts_substring(" + args + ")";
				case "LEFT": Need(f, 2); t = SqlType.NVarChar; return "substr(" + a[0] + ", 1, " + a[1] + ")";
				case "RIGHT": Need(f, 2); t = SqlType.NVarChar; return "ts_right(" + args + ")";
				case "UPPER":
				case "LOWER":
				case "LTRIM":
				case "RTRIM":
				case "TRIM": Need(f, 1); t = IsText(a0) ? a0 : SqlType.NVarChar; return f.Name.ToLowerInvariant() + "(" + args + ")";
				case "REPLACE": Need(f, 3); t = IsText(a0) ? a0 : SqlType.NVarChar; return "ts_replace(" + args + ")";
				case "CHARINDEX": t = SqlType.Int; return "ts_charindex(" + args + ")";
				case "CONCAT": t = SqlType.NVarChar; return "(" + string.Join(" || ", a.Select(x => "ifnull(CAST(" + x + " AS TEXT), '')")) + ")";
				case "FORMAT": t = SqlType.NVarChar; return "ts_format(" + args + ")";
				case "YEAR":
				case "MONTH":
				case "DAY": Need(f, 1); t = SqlType.Int; return "ts_datepart(" + Str(f.Name.ToLowerInvariant()) + ", " + a[0] + ")";
				case "DATEPART": Need(f, 2); t = SqlType.Int; return "ts_datepart(" + args + ")";
				case "ABS":
				case "ROUND": t = a0; return f.Name.ToLowerInvariant() + "(" + args + ")";
				case "OBJECT_ID": Need(f, 1); t = SqlType.Int; return "(SELECT object_id FROM \"sys.objects\" WHERE name = ts_objname(" + a[0] + "))";
				// Returns 0 for any property name, whereas SQL Server looks up the requested
				// full-text property.
				case "FULLTEXTSERVICEPROPERTY": t = SqlType.Int; return "0";
				// DB_NAME gives the current database whatever argument is passed, whereas SQL
				// Server looks the database up by its id.
				case "DB_NAME": t = SqlType.NVarChar; return Str(currentDb);
				case "SCOPE_IDENTITY":
				// IDENT_CURRENT ignores its table argument and, like SCOPE_IDENTITY, returns
				// SQLite's last inserted rowid on this connection, whereas SQL Server gives the
				// last identity value of the named table from any session.
				case "IDENT_CURRENT": t = SqlType.Decimal; return "last_insert_rowid()";
				case "USER_NAME":
				case "SUSER_NAME":
				case "SUSER_SNAME":
				// These functions always give 'dbo' rather than the caller's actual login or user
				// name.
				case "SYSTEM_USER": t = SqlType.NVarChar; return "'dbo'";
			}
			throw new SqlError(195, "'" + f.Name + "' is not a recognized built-in function name.");
		}

		static void Need(Func f, int n)
		{
			if (f.Args.Count != n) throw new SqlError(174, "The " + f.Name.ToLowerInvariant() + " function requires " + n + " argument(s).");
		}
	}
}

// Stand-in for Microsoft SQL Server, written for this project's tests and start; not the real server.
// Tokenizer, syntax tree and parser for the part of T-SQL that the project sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SqlServerStandIn
{
	public enum TK { Ident, QIdent, Number, String, Param, Op, End }

	public class Token
	{
		public TK Kind;
		public string Text;
		public bool National;
		public int Pos;

		public bool Is(string keyword)
		{
			return Kind == TK.Ident && string.Equals(Text, keyword, StringComparison.OrdinalIgnoreCase);
		}

		public bool IsOp(string op)
		{
			return Kind == TK.Op && Text == op;
		}
	}

	public class SqlError : Exception
	{
		public int Number;

		public SqlError(int number, string message) : base(message)
		{
			Number = number;
		}
	}

	public static class Lexer
	{
		public static List<Token> Lex(string s)
		{
			var list = new List<Token>();
			int i = 0;
			while (true)
			{
				while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
				if (i >= s.Length) break;
				char c = s[i];
				int start = i;
				if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
				{
					while (i < s.Length && s[i] != '\n') i++;
					continue;
				}
				if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
				{
					int depth = 0;
					do
					{
						if (i + 1 < s.Length && s[i] == '/' && s[i + 1] == '*') { depth++; i += 2; }
						else if (i + 1 < s.Length && s[i] == '*' && s[i + 1] == '/') { depth--; i += 2; }
						else i++;
					} while (depth > 0 && i < s.Length);
					continue;
				}
				var t = new Token { Pos = start };
				if ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\'')
				{
					t.National = true;
					i++;
					c = '\'';
				}
				if (c == '\'' || c == '[' || c == '"')
				{
					char close = c == '[' ? ']' : c;
					var sb = new StringBuilder();
					i++;
					while (true)
					{
						if (i >= s.Length) throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.");
						if (s[i] == close)
						{
							if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
							i++;
							break;
						}
						sb.Append(s[i++]);
					}
					t.Kind = c == '\'' ? TK.String : TK.QIdent;
					t.Text = sb.ToString();
				}
				else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
				{
					while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
					if (i < s.Length && (s[i] == 'e' || s[i] == 'E'))
					{
						i++;
						if (i < s.Length && (s[i] == '+' || s[i] == '-')) i++;
						while (i < s.Length && char.IsDigit(s[i])) i++;
					}
					t.Kind = TK.Number;
					t.Text = s.Substring(start, i - start);
				}
				else if (c == '@' || c == '#' || c == '_' || char.IsLetter(c))
				{
					i++;
					while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
					t.Kind = c == '@' ? TK.Param : TK.Ident;
					t.Text = s.Substring(start, i - start);
				}
				else
				{
					string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
					if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>") { t.Text = two; i += 2; }
					else if ("=<>+-*/%(),.;&|^~".IndexOf(c) >= 0) { t.Text = c.ToString(); i++; }
					else throw new SqlError(102, "Incorrect syntax near '" + c + "'.");
					t.Kind = TK.Op;
				}
				list.Add(t);
			}
			list.Add(new Token { Kind = TK.End, Text = "", Pos = s.Length });
			return list;
		}
	}

	// ---------- syntax tree ----------

	public abstract class Expr { }
	public class Lit : Expr { public string Text; public bool IsString, IsNull, National; }
	public class ColRef : Expr { public string Qual, Name; }
	public class Star : Expr { public string Qual; }
	public class ParamRef : Expr { public string Name; }
	public class Func : Expr { public string Name; public List<Expr> Args = new List<Expr>(); public bool StarArg, Distinct; }
	public class CastE : Expr { public Expr E; public TypeSpec Type; public Expr Style; }
	public class CaseE : Expr { public Expr Operand, Else; public List<Expr[]> Whens = new List<Expr[]>(); }
	public class Bin : Expr { public string Op; public Expr L, R; public Expr Escape; }
	public class Unary : Expr { public string Op; public Expr E; }
	public class IsNullE : Expr { public Expr E; public bool Not; }
	public class InE : Expr { public Expr E; public List<Expr> List; public Query Sub; public bool Not; }
	public class BetweenE : Expr { public Expr E, Lo, Hi; public bool Not; }
	public class ExistsE : Expr { public Query Sub; }
	public class SubQ : Expr { public Query Q; }

	public class TypeSpec
	{
		public string Name;
		public int? Len, Scale;
		public bool Max;

		public override string ToString()
		{
			if (Max) return Name + "(max)";
			if (Len == null) return Name;
			return Name + "(" + Len + (Scale != null ? "," + Scale : "") + ")";
		}
	}

	public class Item { public Expr E; public string Alias; }
	public class OrderItem { public Expr E; public bool Desc; }
	public class Join { public string Kind; public Source Right; public Expr On; }

	public class Source
	{
		public string[] Name;
		public Query Sub;
		public string Alias;
		public List<Join> Joins = new List<Join>();
	}

	public class Core
	{
		public Expr Top;
		public bool Distinct;
		public List<Item> Items = new List<Item>();
		public List<Source> From = new List<Source>();
		public Expr Where, Having;
		public List<Expr> GroupBy = new List<Expr>();
	}

	public class Query
	{
		public List<Core> Cores = new List<Core>();
		public List<string> Ops = new List<string>();
		public List<OrderItem> OrderBy = new List<OrderItem>();
	}

	public abstract class Stmt { }
	public class SelectStmt : Stmt { public Query Q; }
	public class InsertStmt : Stmt { public string[] Table; public List<string> Cols; public List<List<Expr>> Rows; public Query Q; }
	public class UpdateStmt : Stmt { public string[] Table; public List<KeyValuePair<string, Expr>> Sets = new List<KeyValuePair<string, Expr>>(); public Expr Where; }
	public class DeleteStmt : Stmt { public string[] Table; public Expr Where; }
	public class IfStmt : Stmt { public Expr Cond; public Stmt Then, Else; }
	public class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
	public class ColumnDef { public string Name; public TypeSpec Type; public bool Identity, NotNull, PrimaryKey; public Expr Default; }
	public class CreateTableStmt : Stmt { public string[] Name; public List<ColumnDef> Cols = new List<ColumnDef>(); public List<string> PrimaryKey; }
	public class AlterTableStmt : Stmt { public string[] Name; public List<ColumnDef> Add = new List<ColumnDef>(); public List<string> Drop = new List<string>(); }
	public class DropStmt : Stmt { public string Kind; public List<string[]> Names = new List<string[]>(); public bool IfExists; }
	public class CreateViewStmt : Stmt { public string[] Name; public Query Q; public string Text; public bool Alter; }
	public class CreateRoutineStmt : Stmt { public string[] Name; public string Type; public string Text; public bool Alter; }
	public class UseStmt : Stmt { public string Db; }
	public class CreateDatabaseStmt : Stmt { public string Name; }
	public class NoopStmt : Stmt { public string What; }

	// ---------- parser ----------

	public class Parser
	{
		readonly List<Token> t;
		readonly string src;
		int p;

		static readonly HashSet<string> StatementStart = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"SELECT", "INSERT", "UPDATE", "DELETE", "IF", "BEGIN", "END", "CREATE", "ALTER", "DROP", "USE", "SET", "EXEC",
			"EXECUTE", "DECLARE", "PRINT", "COMMIT", "ROLLBACK", "TRUNCATE", "WHILE", "RETURN", "ELSE", "GRANT", "DENY", "REVOKE"
		};

		static readonly HashSet<string> Reserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"FROM", "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "EXCEPT", "INTERSECT", "JOIN", "LEFT", "RIGHT", "INNER", "OUTER",
			"FULL", "CROSS", "ON", "AS", "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "VALUES", "INTO", "IF", "ELSE", "BEGIN",
			"END", "CREATE", "ALTER", "DROP", "USE", "EXEC", "EXECUTE", "DECLARE", "AND", "OR", "NOT", "WHEN", "THEN", "CASE", "IS",
			"NULL", "IN", "LIKE", "BETWEEN", "WITH", "PRINT", "COMMIT", "ROLLBACK", "TRUNCATE", "RETURN", "WHILE", "OPTION", "FOR",
			"APPLY", "TOP", "DISTINCT", "ALL", "BY", "EXISTS", "GRANT", "OFFSET", "COLLATE"
		};

		public Parser(List<Token> tokens, string source)
		{
			t = tokens;
			src = source;
		}

		Token Peek(int k = 0) { return t[Math.Min(p + k, t.Count - 1)]; }
		Token Next() { var x = t[p]; if (p < t.Count - 1) p++; return x; }
		bool Kw(string k) { return Peek().Is(k); }
		bool Op(string o) { return Peek().IsOp(o); }
		bool AcceptKw(string k) { if (Kw(k)) { p++; return true; } return false; }
		bool AcceptOp(string o) { if (Op(o)) { p++; return true; } return false; }

		SqlError Fail()
		{
			var x = Peek();
			return new SqlError(102, x.Kind == TK.End ? "Incorrect syntax near the end of the batch." : "Incorrect syntax near '" + x.Text + "'.");
		}

		void ExpectKw(string k) { if (!AcceptKw(k)) throw Fail(); }
		void ExpectOp(string o) { if (!AcceptOp(o)) throw Fail(); }

		string Ident()
		{
			var x = Peek();
			if (x.Kind == TK.QIdent || (x.Kind == TK.Ident && !Reserved.Contains(x.Text))) { p++; return x.Text; }
			throw Fail();
		}

		string[] Name()
		{
			var parts = new List<string> { Ident() };
			while (Op("."))
			{
				p++;
				if (Op(".")) { parts.Add(""); continue; }
				parts.Add(Ident());
			}
			return parts.ToArray();
		}

		bool AtStatementEnd()
		{
			var x = Peek();
			return x.Kind == TK.End || x.IsOp(";") || (x.Kind == TK.Ident && StatementStart.Contains(x.Text));
		}

		void SkipToStatementEnd()
		{
			int depth = 0;
			while (Peek().Kind != TK.End)
			{
				if (depth == 0 && AtStatementEnd()) break;
				if (Op("(")) depth++;
				if (Op(")")) depth--;
				p++;
			}
		}

		void SkipParens()
		{
			ExpectOp("(");
			int depth = 1;
			while (depth > 0 && Peek().Kind != TK.End)
			{
				if (Op("(")) depth++;
				if (Op(")")) depth--;
				p++;
			}
		}

		public List<Stmt> ParseBatch()
		{
			var list = new List<Stmt>();
			while (true)
			{
				while (AcceptOp(";")) { }
				if (Peek().Kind == TK.End) return list;
				list.Add(Statement());
			}
		}

		Stmt Statement()
		{
			var x = Peek();
			if (x.Is("SELECT")) return new SelectStmt { Q = ParseQuery() };
			if (x.Kind != TK.Ident) throw Fail();
			string k = x.Text.ToUpperInvariant();
			switch (k)
			{
				case "INSERT": return Insert();
				case "UPDATE": return Update();
				case "DELETE": return Delete();
				case "IF": return If();
				case "BEGIN":
					p++;
					if (AcceptKw("TRAN") || AcceptKw("TRANSACTION")) { SkipToStatementEnd(); return new NoopStmt { What = "BEGIN TRAN" }; }
					var block = new BlockStmt();
					while (!Kw("END"))
					{
						if (Peek().Kind == TK.End) throw Fail();
						if (AcceptOp(";")) continue;
						block.Body.Add(Statement());
					}
					p++;
					return block;
				case "CREATE": return Create(false);
				case "ALTER": return Alter();
				case "DROP": return Drop();
				case "USE": p++; return new UseStmt { Db = Ident() };
				case "TRUNCATE": p++; ExpectKw("TABLE"); return new DeleteStmt { Table = Name() };
				case "SET":
				case "EXEC":
				case "EXECUTE":
				case "PRINT":
				case "COMMIT":
				case "ROLLBACK":
				case "GRANT":
				case "DENY":
				case "REVOKE":
					p++;
					SkipToStatementEnd();
					return new NoopStmt { What = src.Substring(x.Pos, Peek().Pos - x.Pos).Trim() };
			}
			// DECLARE, WHILE and RETURN are listed as statement starts but reach this line and
			// fail with error 102, though SQL Server runs them.
			throw Fail();
		}

		Stmt If()
		{
			ExpectKw("IF");
			var s = new IfStmt { Cond = ParseExpr() };
			s.Then = Statement();
			while (AcceptOp(";")) { }
			if (AcceptKw("ELSE")) s.Else = Statement();
			return s;
		}

		Stmt Insert()
		{
			ExpectKw("INSERT");
			AcceptKw("INTO");
			var s = new InsertStmt { Table = Name() };
			if (Op("(") && !(Peek(1).Is("SELECT")))
			{
				p++;
				s.Cols = new List<string>();
				do { s.Cols.Add(Ident()); } while (AcceptOp(","));
				ExpectOp(")");
			}
			if (AcceptKw("VALUES"))
			{
				s.Rows = new List<List<Expr>>();
				do
				{
					ExpectOp("(");
					var row = new List<Expr>();
					do { row.Add(ParseExpr()); } while (AcceptOp(","));
					ExpectOp(")");
					s.Rows.Add(row);
				} while (AcceptOp(","));
			}
			else if (AcceptKw("DEFAULT")) { ExpectKw("VALUES"); s.Rows = new List<List<Expr>>(); }
			else s.Q = ParseQuery();
			return s;
		}

		Stmt Update()
		{
			ExpectKw("UPDATE");
			var s = new UpdateStmt { Table = Name() };
			ExpectKw("SET");
			do
			{
				var col = Name();
				ExpectOp("=");
				s.Sets.Add(new KeyValuePair<string, Expr>(col[col.Length - 1], ParseExpr()));
			} while (AcceptOp(","));
			// SQL Server accepts UPDATE with a FROM clause; this stub rejects it with error 50000.
			if (Kw("FROM")) throw new SqlError(50000, "UPDATE ... FROM is not supported by the SQL Server stand-in.");
			if (AcceptKw("WHERE")) s.Where = ParseExpr();
			return s;
		}

		Stmt Delete()
		{
			ExpectKw("DELETE");
			AcceptKw("FROM");
			var s = new DeleteStmt { Table = Name() };
			// Likewise a second FROM after DELETE, which SQL Server allows, is rejected here.
			if (Kw("FROM")) throw new SqlError(50000, "DELETE ... FROM ... JOIN is not supported by the SQL Server stand-in.");
			if (AcceptKw("WHERE")) s.Where = ParseExpr();
			return s;
		}

		Stmt Create(bool alter)
		{
			int start = Peek().Pos;
			p++;
			if (AcceptKw("TABLE") && !alter) return CreateTable();
			if (Kw("VIEW"))
			{
				p++;
				var v = new CreateViewStmt { Name = Name(), Alter = alter };
				if (Op("(")) SkipParens();
				if (AcceptKw("WITH")) { do { Ident(); } while (AcceptOp(",")); }
				ExpectKw("AS");
				int qs = Peek().Pos;
				v.Q = ParseQuery();
				v.Text = src.Substring(qs, Peek().Pos - qs).Trim();
				return v;
			}
			if (Kw("PROCEDURE") || Kw("PROC") || Kw("FUNCTION"))
			{
				bool fn = Kw("FUNCTION");
				p++;
				var r = new CreateRoutineStmt { Name = Name(), Alter = alter, Text = src.Substring(start) };
				r.Type = "P";
				if (fn)
				{
					int depth = 0;
					while (Peek().Kind != TK.End && !(depth == 0 && Kw("RETURNS")))
					{
						if (Op("(")) depth++;
						if (Op(")")) depth--;
						p++;
					}
					p++;
					r.Type = Peek().Kind == TK.Param ? "TF" : Kw("TABLE") ? "IF" : "FN";
				}
				p = t.Count - 1;
				return r;
			}
			if (AcceptKw("DATABASE") && !alter)
			{
				var d = new CreateDatabaseStmt { Name = Ident() };
				SkipToStatementEnd();
				return d;
			}
			// CREATE INDEX, UNIQUE or CLUSTERED index, STATISTICS, SCHEMA, LOGIN and USER keep
			// neither name nor columns here, so a unique index made this way enforces no
			// uniqueness, whereas SQL Server enforces it.
			if (Kw("INDEX") || Kw("UNIQUE") || Kw("NONCLUSTERED") || Kw("CLUSTERED") || Kw("STATISTICS") || Kw("SCHEMA") || Kw("LOGIN") || Kw("USER"))
			{
				SkipToStatementEnd();
				return new NoopStmt { What = "CREATE" };
			}
			throw Fail();
		}

		Stmt Alter()
		{
			ExpectKw("ALTER");
			if (Kw("VIEW") || Kw("PROCEDURE") || Kw("PROC") || Kw("FUNCTION")) { p--; return Create(true); }
			if (AcceptKw("DATABASE"))
			{
				Ident();
				AcceptKw("SET");
				SkipToStatementEnd();
				return new NoopStmt { What = "ALTER DATABASE" };
			}
			ExpectKw("TABLE");
			var s = new AlterTableStmt { Name = Name() };
			// Only ADD of column definitions and DROP COLUMN are parsed; ALTER COLUMN, which SQL
			// Server accepts, ends in error 50000 here.
			if (AcceptKw("ADD"))
			{
				do { AcceptKw("COLUMN"); s.Add.Add(ColumnDefinition()); } while (AcceptOp(","));
			}
			else if (AcceptKw("DROP"))
			{
				AcceptKw("COLUMN");
				do { AcceptKw("COLUMN"); s.Drop.Add(Ident()); } while (AcceptOp(","));
			}
			else throw new SqlError(50000, "This form of ALTER TABLE is not supported by the SQL Server stand-in.");
			return s;
		}

		Stmt Drop()
		{
			ExpectKw("DROP");
			var s = new DropStmt();
			var k = Next();
			s.Kind = k.Text.ToUpperInvariant();
			if (s.Kind == "PROC") s.Kind = "PROCEDURE";
			if (s.Kind != "TABLE" && s.Kind != "VIEW" && s.Kind != "PROCEDURE" && s.Kind != "FUNCTION" && s.Kind != "DATABASE")
			{
				SkipToStatementEnd();
				return new NoopStmt { What = "DROP " + s.Kind };
			}
			if (Kw("IF") && Peek(1).Is("EXISTS")) { p += 2; s.IfExists = true; }
			do { s.Names.Add(Name()); } while (AcceptOp(","));
			return s;
		}

		Stmt CreateTable()
		{
			var s = new CreateTableStmt { Name = Name() };
			ExpectOp("(");
			do
			{
				if (Op(")")) break;
				if (AcceptKw("CONSTRAINT")) Ident();
				// Table-level UNIQUE, FOREIGN KEY and CHECK constraints are skipped and leave
				// nothing in the statement, so unlike in SQL Server they cannot be enforced; only
				// a PRIMARY KEY column list is kept.
				if (Kw("PRIMARY") || Kw("UNIQUE") || Kw("FOREIGN") || Kw("CHECK"))
				{
					bool pk = Kw("PRIMARY");
					SkipConstraint(pk ? s : null);
				}
				else s.Cols.Add(ColumnDefinition());
			} while (AcceptOp(","));
			ExpectOp(")");
			SkipTableOptions();
			return s;
		}

		void SkipConstraint(CreateTableStmt pkOwner)
		{
			p++;
			AcceptKw("KEY");
			AcceptKw("CLUSTERED");
			AcceptKw("NONCLUSTERED");
			if (pkOwner != null && Op("("))
			{
				p++;
				pkOwner.PrimaryKey = new List<string>();
				do { pkOwner.PrimaryKey.Add(Ident()); if (!AcceptKw("ASC")) AcceptKw("DESC"); } while (AcceptOp(","));
				ExpectOp(")");
			}
			int depth = 0;
			while (Peek().Kind != TK.End && !(depth == 0 && (Op(",") || Op(")"))))
			{
				if (Op("(")) depth++;
				if (Op(")")) depth--;
				p++;
			}
		}

		void SkipTableOptions()
		{
			while (true)
			{
				if (AcceptKw("ON") || AcceptKw("TEXTIMAGE_ON")) { Ident(); continue; }
				if (AcceptKw("WITH") && Op("(")) { SkipParens(); continue; }
				return;
			}
		}

		ColumnDef ColumnDefinition()
		{
			var c = new ColumnDef { Name = Ident(), Type = TypeName() };
			while (true)
			{
				if (AcceptKw("IDENTITY")) { c.Identity = true; if (Op("(")) SkipParens(); }
				else if (AcceptKw("NULL")) { }
				else if (Kw("NOT") && Peek(1).Is("NULL")) { p += 2; c.NotNull = true; }
				else if (AcceptKw("PRIMARY")) { AcceptKw("KEY"); c.PrimaryKey = true; AcceptKw("CLUSTERED"); AcceptKw("NONCLUSTERED"); }
				else if (AcceptKw("UNIQUE")) { AcceptKw("CLUSTERED"); AcceptKw("NONCLUSTERED"); }
				else if (AcceptKw("CONSTRAINT")) Ident();
				else if (AcceptKw("DEFAULT")) c.Default = Primary();
				else if (AcceptKw("COLLATE")) Ident();
				else if (AcceptKw("ROWGUIDCOL") || AcceptKw("SPARSE")) { }
				else if (Kw("CHECK") || Kw("REFERENCES") || Kw("FOREIGN")) { p++; while (!Op(",") && !Op(")") && Peek().Kind != TK.End) { if (Op("(")) SkipParens(); else p++; } }
				else return c;
			}
		}

		TypeSpec TypeName()
		{
			var ts = new TypeSpec { Name = Ident().ToLowerInvariant() };
			if (Op("."))
			{
				p++;
				ts.Name = Ident().ToLowerInvariant();
			}
			if (ts.Name == "double" && AcceptKw("PRECISION")) ts.Name = "float";
			if (Op("("))
			{
				p++;
				if (AcceptKw("MAX")) ts.Max = true;
				else
				{
					// A length that is not a number throws FormatException from int.Parse here
					// rather than the syntax error SQL Server reports.
					ts.Len = int.Parse(Next().Text, CultureInfo.InvariantCulture);
					if (AcceptOp(",")) ts.Scale = int.Parse(Next().Text, CultureInfo.InvariantCulture);
				}
				ExpectOp(")");
			}
			return ts;
		}

		// ---------- queries ----------

		public Query ParseQuery()
		{
			var q = new Query();
			q.Cores.Add(ParseCore());
			while (true)
			{
				string op;
				if (AcceptKw("UNION")) op = AcceptKw("ALL") ? "UNION ALL" : "UNION";
				else if (AcceptKw("EXCEPT")) op = "EXCEPT";
				else if (AcceptKw("INTERSECT")) op = "INTERSECT";
				else break;
				q.Ops.Add(op);
				q.Cores.Add(ParseCore());
			}
			if (Kw("ORDER") && Peek(1).Is("BY"))
			{
				p += 2;
				do
				{
					var o = new OrderItem { E = ParseExpr() };
					if (AcceptKw("DESC")) o.Desc = true; else AcceptKw("ASC");
					q.OrderBy.Add(o);
				} while (AcceptOp(","));
			}
			// Query hints in OPTION (...) are read past and discarded, while SQL Server applies
			// them.
			if (Kw("OPTION")) { p++; SkipParens(); }
			return q;
		}

		Core ParseCore()
		{
			var c = new Core();
			ExpectKw("SELECT");
			if (AcceptKw("DISTINCT")) c.Distinct = true; else AcceptKw("ALL");
			if (AcceptKw("TOP"))
			{
				if (AcceptOp("(")) { c.Top = ParseExpr(); ExpectOp(")"); }
				else c.Top = Primary();
				if (Kw("PERCENT")) throw new SqlError(50000, "TOP ... PERCENT is not supported by the SQL Server stand-in.");
				// WITH TIES is consumed and not recorded in Core, so the tied rows SQL Server adds
				// cannot be returned.
				if (Kw("WITH") && Peek(1).Is("TIES")) p += 2;
			}
			do { c.Items.Add(SelectItem()); } while (AcceptOp(","));
			if (Kw("INTO")) throw new SqlError(50000, "SELECT ... INTO is not supported by the SQL Server stand-in.");
			if (AcceptKw("FROM"))
			{
				do { c.From.Add(TableRef()); } while (AcceptOp(","));
			}
			if (AcceptKw("WHERE")) c.Where = ParseExpr();
			if (Kw("GROUP") && Peek(1).Is("BY"))
			{
				p += 2;
				do { c.GroupBy.Add(ParseExpr()); } while (AcceptOp(","));
			}
			if (AcceptKw("HAVING")) c.Having = ParseExpr();
			return c;
		}

		Item SelectItem()
		{
			var x = Peek();
			if ((x.Kind == TK.Ident || x.Kind == TK.QIdent) && Peek(1).IsOp("=") && !Reserved.Contains(x.Text))
			{
				p += 2;
				return new Item { Alias = x.Text, E = ParseExpr() };
			}
			var it = new Item { E = ParseExpr() };
			if (AcceptKw("AS"))
			{
				if (Peek().Kind == TK.String) it.Alias = Next().Text; else it.Alias = Ident();
			}
			else if (Peek().Kind == TK.QIdent || (Peek().Kind == TK.Ident && !Reserved.Contains(Peek().Text)) || Peek().Kind == TK.String)
			{
				it.Alias = Next().Text;
			}
			return it;
		}

		Source TableRef()
		{
			var s = PrimarySource();
			while (true)
			{
				string kind = null;
				if (AcceptKw("JOIN")) kind = "INNER";
				else if (Kw("INNER") && Peek(1).Is("JOIN")) { p += 2; kind = "INNER"; }
				else if ((Kw("LEFT") || Kw("RIGHT") || Kw("FULL")) && (Peek(1).Is("JOIN") || Peek(1).Is("OUTER")))
				{
					kind = Next().Text.ToUpperInvariant();
					AcceptKw("OUTER");
					ExpectKw("JOIN");
				}
				else if (Kw("CROSS") && Peek(1).Is("JOIN")) { p += 2; kind = "CROSS"; }
				else return s;
				var j = new Join { Kind = kind, Right = PrimarySource() };
				if (kind != "CROSS") { ExpectKw("ON"); j.On = ParseExpr(); }
				s.Joins.Add(j);
			}
		}

		Source PrimarySource()
		{
			var s = new Source();
			if (AcceptOp("("))
			{
				if (!Kw("SELECT")) throw Fail();
				s.Sub = ParseQuery();
				ExpectOp(")");
			}
			else s.Name = Name();
			if (AcceptKw("AS")) s.Alias = Ident();
			else if (Peek().Kind == TK.QIdent || (Peek().Kind == TK.Ident && !Reserved.Contains(Peek().Text))) s.Alias = Ident();
			// Table hints such as WITH (NOLOCK) are discarded; SQL Server applies them to locking
			// and access.
			if (Kw("WITH") && Peek(1).IsOp("(")) { p++; SkipParens(); }
			if (s.Sub != null && s.Alias == null) throw Fail();
			return s;
		}

		// ---------- expressions ----------

		public Expr ParseExpr()
		{
			var e = And();
			while (AcceptKw("OR")) e = new Bin { Op = "OR", L = e, R = And() };
			return e;
		}

		Expr And()
		{
			var e = NotE();
			while (AcceptKw("AND")) e = new Bin { Op = "AND", L = e, R = NotE() };
			return e;
		}

		Expr NotE()
		{
			if (AcceptKw("NOT")) return new Unary { Op = "NOT", E = NotE() };
			return Predicate();
		}

		Expr Predicate()
		{
			var e = Additive();
			while (true)
			{
				var x = Peek();
				if (x.Kind == TK.Op && (x.Text == "=" || x.Text == "<" || x.Text == ">" || x.Text == "<=" || x.Text == ">=" || x.Text == "<>" || x.Text == "!=" || x.Text == "!<" || x.Text == "!>"))
				{
					p++;
					string op = x.Text == "!=" ? "<>" : x.Text == "!<" ? ">=" : x.Text == "!>" ? "<=" : x.Text;
					e = new Bin { Op = op, L = e, R = Additive() };
					continue;
				}
				bool not = false;
				if (Kw("NOT") && (Peek(1).Is("LIKE") || Peek(1).Is("IN") || Peek(1).Is("BETWEEN"))) { p++; not = true; }
				if (AcceptKw("LIKE"))
				{
					var b = new Bin { Op = not ? "NOT LIKE" : "LIKE", L = e, R = Additive() };
					if (AcceptKw("ESCAPE")) b.Escape = Additive();
					e = b;
				}
				else if (AcceptKw("IN"))
				{
					var ie = new InE { E = e, Not = not };
					ExpectOp("(");
					if (Kw("SELECT")) ie.Sub = ParseQuery();
					else { ie.List = new List<Expr>(); do { ie.List.Add(ParseExpr()); } while (AcceptOp(",")); }
					ExpectOp(")");
					e = ie;
				}
				else if (AcceptKw("BETWEEN"))
				{
					var be = new BetweenE { E = e, Not = not, Lo = Additive() };
					ExpectKw("AND");
					be.Hi = Additive();
					e = be;
				}
				else if (Kw("IS"))
				{
					p++;
					bool n = AcceptKw("NOT");
					ExpectKw("NULL");
					e = new IsNullE { E = e, Not = n };
				}
				else return e;
			}
		}

		Expr Additive()
		{
			var e = Multiplicative();
			while (Op("+") || Op("-") || Op("&") || Op("|") || Op("^"))
			{
				string op = Next().Text;
				e = new Bin { Op = op, L = e, R = Multiplicative() };
			}
			return e;
		}

		Expr Multiplicative()
		{
			var e = UnaryE();
			while (Op("*") || Op("/") || Op("%"))
			{
				string op = Next().Text;
				e = new Bin { Op = op, L = e, R = UnaryE() };
			}
			return e;
		}

		Expr UnaryE()
		{
			if (Op("-") || Op("+") || Op("~"))
			{
				string op = Next().Text;
				var inner = UnaryE();
				if (op == "-" && inner is Lit l && !l.IsString && !l.IsNull) { l.Text = "-" + l.Text; return l; }
				return new Unary { Op = op, E = inner };
			}
			var e = Primary();
			// COLLATE and its name are read and dropped, so the expression keeps no collation of
			// its own as it would in SQL Server.
			if (AcceptKw("COLLATE")) Ident();
			return e;
		}

		Expr Primary()
		{
			var x = Peek();
			switch (x.Kind)
			{
				case TK.Number: p++; return new Lit { Text = x.Text };
				case TK.String: p++; return new Lit { Text = x.Text, IsString = true, National = x.National };
				case TK.Param: p++; return new ParamRef { Name = x.Text };
				case TK.Op:
					if (x.Text == "(")
					{
						p++;
						Expr e;
						if (Kw("SELECT")) e = new SubQ { Q = ParseQuery() };
						else e = ParseExpr();
						ExpectOp(")");
						return e;
					}
					if (x.Text == "*") { p++; return new Star(); }
					throw Fail();
				case TK.End: throw Fail();
			}
			if (x.Kind == TK.Ident)
			{
				string k = x.Text.ToUpperInvariant();
				if (k == "NULL") { p++; return new Lit { IsNull = true, Text = "NULL" }; }
				if (k == "CASE") return Case();
				if (k == "EXISTS") { p++; ExpectOp("("); var q = ParseQuery(); ExpectOp(")"); return new ExistsE { Sub = q }; }
				if ((k == "CAST" || k == "TRY_CAST") && Peek(1).IsOp("("))
				{
					p += 2;
					var c = new CastE { E = ParseExpr() };
					ExpectKw("AS");
					c.Type = TypeName();
					ExpectOp(")");
					return c;
				}
				if ((k == "CONVERT" || k == "TRY_CONVERT") && Peek(1).IsOp("("))
				{
					p += 2;
					var c = new CastE { Type = TypeName() };
					ExpectOp(",");
					c.E = ParseExpr();
					if (AcceptOp(",")) c.Style = ParseExpr();
					ExpectOp(")");
					return c;
				}
				if (k == "CURRENT_TIMESTAMP") { p++; return new Func { Name = "GETDATE" }; }
				if ((k == "LEFT" || k == "RIGHT") && Peek(1).IsOp("(")) { p++; return Call(k); }
				if (Reserved.Contains(k)) throw Fail();
			}
			var parts = new List<string> { Next().Text };
			while (Op("."))
			{
				p++;
				if (Op("*")) { p++; return new Star { Qual = parts[parts.Count - 1] }; }
				if (Op(".")) { parts.Add(""); continue; }
				parts.Add(Ident());
			}
			if (Op("(")) return Call(parts[parts.Count - 1].ToUpperInvariant());
			if (parts.Count == 1) return new ColRef { Name = parts[0] };
			return new ColRef { Qual = parts[parts.Count - 2], Name = parts[parts.Count - 1] };
		}

		Expr Call(string name)
		{
			ExpectOp("(");
			var f = new Func { Name = name };
			if (AcceptOp(")")) return f;
			if (Op("*")) { p++; f.StarArg = true; ExpectOp(")"); return f; }
			if (AcceptKw("DISTINCT")) f.Distinct = true; else AcceptKw("ALL");
			do { f.Args.Add(ParseExpr()); } while (AcceptOp(","));
			ExpectOp(")");
			if (Kw("OVER")) throw new SqlError(50000, "Window functions (OVER) are not supported by the SQL Server stand-in.");
			if (name == "DATEPART" && f.Args.Count > 0 && f.Args[0] is ColRef cr && cr.Qual == null)
			{
				f.Args[0] = new Lit { Text = cr.Name, IsString = true };
			}
			return f;
		}

		Expr Case()
		{
			ExpectKw("CASE");
			var c = new CaseE();
			if (!Kw("WHEN")) c.Operand = ParseExpr();
			while (AcceptKw("WHEN"))
			{
				var w = ParseExpr();
				ExpectKw("THEN");
				c.Whens.Add(new[] { w, ParseExpr() });
			}
			if (AcceptKw("ELSE")) c.Else = ParseExpr();
			ExpectKw("END");
			return c;
		}
	}
}

// Stand-in for Microsoft SQL Server, written for this project's tests and start; not the real server.
// Start: SqlServerStandIn [--port N] [--data DIR]            listens on 127.0.0.1 (default port 1433, data folder ./data)
//        SqlServerStandIn [--data DIR] --exec DB "T-SQL"     runs T-SQL directly on the data folder and prints the results
//                                                            ("-" reads it from stdin; lines with GO separate batches)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port = 1433;
			string data = "data", execDb = null, execSql = null;
			for (int i = 0; i < args.Length; i++)
			{
				switch (args[i])
				{
					case "--port" when i + 1 < args.Length: port = int.Parse(args[++i], CultureInfo.InvariantCulture); break;
					case "--data" when i + 1 < args.Length: data = args[++i]; break;
					case "--exec" when i + 2 < args.Length: execDb = args[++i]; execSql = args[++i]; break;
					default:
						Console.Error.WriteLine("usage: SqlServerStandIn [--port N] [--data DIR] [--exec DB \"T-SQL\"|-]");
						return 2;
				}
			}
			var server = new Server(data);
			if (execDb != null) return Exec(server, execDb, execSql == "-" ? Console.In.ReadToEnd() : execSql);

			var listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("listening on 127.0.0.1:" + port + " (data: " + server.DataDir + ")");
			while (true)
			{
				var client = listener.AcceptTcpClient();
				client.NoDelay = true;
				new Thread(() => new TdsConnection(client, server).Run()) { IsBackground = true }.Start();
			}
		}

		static int Exec(Server server, string db, string sql)
		{
			Session session;
			try { session = new Session(server, db); }
			catch (SqlError e) { Console.Error.WriteLine("Msg " + e.Number + ": " + e.Message); return 1; }
			using (session)
			{
				var results = new List<Result>();
				foreach (var batch in Regex.Split(sql, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
					if (batch.Trim() != "") results.AddRange(session.Execute(batch, null));
				foreach (var r in results)
				{
					if (r.ErrNo != 0) { Console.Error.WriteLine("Msg " + r.ErrNo + ": " + r.ErrMsg); return 1; }
					if (r.NewDb != null) Console.WriteLine("Changed database context to '" + r.NewDb + "'.");
					if (r.Cols != null)
					{
						Console.WriteLine(string.Join("\t", r.Cols.ConvertAll(c => c.Name)));
						foreach (var row in r.Rows) Console.WriteLine(string.Join("\t", Array.ConvertAll(row, Text)));
					}
					if (r.Count >= 0) Console.WriteLine("(" + r.Count + " row" + (r.Count == 1 ? "" : "s") + " affected)");
				}
			}
			return 0;
		}

		static string Text(object v)
		{
			switch (v)
			{
				case null: return "NULL";
				case bool b: return b ? "1" : "0";
				case DateTime d: return Values.DateText(d);
				case double x: return Values.FloatText(x);
			}
			return v.ToString();
		}
	}
}

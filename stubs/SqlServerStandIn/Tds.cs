// Stand-in for Microsoft SQL Server, written for this project's tests and start; not the real server.
// The TDS 7.4 wire protocol as SqlClient speaks it: PRELOGIN, LOGIN7, SQL batches, RPC (sp_executesql), attention.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
	class TokenWriter
	{
		public readonly MemoryStream M = new MemoryStream();

		public void B(int b) { M.WriteByte((byte)b); }
		public void U16(int v) { B(v); B(v >> 8); }
		public void I32(int v) { M.Write(BitConverter.GetBytes(v), 0, 4); }
		public void I64(long v) { M.Write(BitConverter.GetBytes(v), 0, 8); }
		public void Bytes(byte[] b) { M.Write(b, 0, b.Length); }

		public void BVar(string s)
		{
			s = s ?? "";
			if (s.Length > 255) s = s.Substring(0, 255);
			B(s.Length);
			Bytes(Encoding.Unicode.GetBytes(s));
		}

		public void UsVar(string s)
		{
			s = s ?? "";
			U16(s.Length);
			Bytes(Encoding.Unicode.GetBytes(s));
		}

		// Writes a token whose body starts with a USHORT length.
		public void Sized(int token, Action<TokenWriter> body)
		{
			var inner = new TokenWriter();
			body(inner);
			B(token);
			U16((int)inner.M.Length);
			inner.M.WriteTo(M);
		}
	}

	public class TdsConnection
	{
		static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
		static readonly DateTime Epoch = new DateTime(1900, 1, 1);

		readonly TcpClient client;
		readonly NetworkStream stream;
		readonly Server server;
		Session session;
		int packetSize = 4096;
		byte packetId;

		public TdsConnection(TcpClient client, Server server)
		{
			this.client = client;
			this.server = server;
			stream = client.GetStream();
		}

		public void Run()
		{
			try
			{
				while (true)
				{
					var msg = Read(out byte type, out byte status);
					if (msg == null) return;
					if ((status & 0x18) != 0 && session != null) session.Reset();
					switch (type)
					{
						case 18: PreLogin(); break;
						case 16: if (!Login(msg)) return; break;
						case 1: Batch(msg); break;
						case 3: Rpc(msg); break;
						// An attention gets a DONE with the attention flag, but nothing is
						// cancelled: each request runs to completion before the next message is
						// read, whereas SQL Server stops the running batch.
						case 6: Send(w => Done(w, 0xFD, 0x20, 0, 0)); break;
						// Transaction manager requests get a bare DONE here, whereas SQL Server
						// actually begins, commits or rolls back the transaction and reports it
						// with an ENVCHANGE token.
						case 14: Send(w => Done(w, 0xFD, 0, 0, 0)); break;
					}
				}
			}
			catch (IOException) { }
			catch (SocketException) { }
			catch (ObjectDisposedException) { }
			catch (KillConnection) { }
			catch (Exception e) { Console.Error.WriteLine("connection error: " + e); }
			finally
			{
				session?.Dispose();
				client.Close();
			}
		}

		// ---------- packets ----------

		byte[] ReadExact(int n, bool eofOk)
		{
			var buf = new byte[n];
			int got = 0;
			while (got < n)
			{
				int k = stream.Read(buf, got, n - got);
				if (k == 0)
				{
					if (got == 0 && eofOk) return null;
					throw new IOException("connection closed");
				}
				got += k;
			}
			return buf;
		}

		byte[] Read(out byte type, out byte status)
		{
			var ms = new MemoryStream();
			type = 0;
			status = 0;
			bool first = true;
			while (true)
			{
				var h = ReadExact(8, first);
				if (h == null) return null;
				if (first) { type = h[0]; status = h[1]; first = false; }
				int len = (h[2] << 8) | h[3];
				if (len < 8) throw new IOException("bad packet");
				ms.Write(ReadExact(len - 8, false), 0, len - 8);
				if ((h[1] & 1) != 0) return ms.ToArray();
			}
		}

		void Send(Action<TokenWriter> write)
		{
			var w = new TokenWriter();
			write(w);
			var data = w.M.ToArray();
			int chunk = packetSize - 8, off = 0;
			var outBuf = new MemoryStream();
			do
			{
				int n = Math.Min(chunk, data.Length - off);
				bool last = off + n >= data.Length;
				outBuf.WriteByte(4);
				outBuf.WriteByte((byte)(last ? 1 : 0));
				outBuf.WriteByte((byte)((n + 8) >> 8));
				outBuf.WriteByte((byte)(n + 8));
				outBuf.WriteByte(0);
				outBuf.WriteByte(51);
				outBuf.WriteByte(++packetId);
				outBuf.WriteByte(0);
				outBuf.Write(data, off, n);
				off += n;
			} while (off < data.Length);
			outBuf.WriteTo(stream);
			stream.Flush();
		}

		// ---------- login ----------

		void PreLogin()
		{
			Send(w =>
			{
				var opts = new[] { new[] { 0, 6 }, new[] { 1, 1 }, new[] { 2, 1 }, new[] { 4, 1 } };
				int off = opts.Length * 5 + 1;
				foreach (var o in opts)
				{
					w.B(o[0]);
					w.B(off >> 8); w.B(off);
					w.B(o[1] >> 8); w.B(o[1]);
					off += o[1];
				}
				w.B(0xFF);
				w.Bytes(new byte[] { 16, 0, 0x07, 0xD0, 0, 0 });
				// Encryption is always declined, so a client that insists on TLS cannot connect,
				// whereas SQL Server can negotiate TLS during the login.
				w.B(2); // ENCRYPT_NOT_SUP
				w.B(0);
				w.B(0);
			});
		}

		static int U16(byte[] d, int o) { return d[o] | (d[o + 1] << 8); }

		static string LoginString(byte[] d, int o)
		{
			int ib = U16(d, o), cch = U16(d, o + 2);
			if (cch == 0 || ib + cch * 2 > d.Length) return "";
			return Encoding.Unicode.GetString(d, ib, cch * 2);
		}

		bool Login(byte[] d)
		{
			// No user name or password is read or checked, so any login succeeds as long as the
			// database opens, unlike SQL Server, which authenticates the login.
			int requested = BitConverter.ToInt32(d, 8);
			string db = LoginString(d, 68).Trim();
			try
			{
				session = new Session(server, db);
			}
			catch (SqlError e)
			{
				Send(w =>
				{
					Error(w, e.Number, e.Message, 11);
					Done(w, 0xFD, 0x02, 0, 0);
				});
				return false;
			}
			Send(w =>
			{
				EnvChange(w, 1, session.Database, "master");
				w.Sized(0xE3, x => { x.B(7); x.B(Collation.Length); x.Bytes(Collation); x.B(0); });
				EnvChange(w, 2, "us_english", "");
				w.Sized(0xAD, x =>
				{
					x.B(1);
					x.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
					x.BVar("Microsoft SQL Server");
					x.Bytes(new byte[] { 16, 0, 0x07, 0xD0 });
				});
				int size = requested <= 0 ? 4096 : Math.Max(512, Math.Min(32767, requested));
				EnvChange(w, 4, size.ToString(), "4096");
				Done(w, 0xFD, 0, 0, 0);
			});
			packetSize = requested <= 0 ? 4096 : Math.Max(512, Math.Min(32767, requested));
			return true;
		}

		static void EnvChange(TokenWriter w, int type, string now, string old)
		{
			w.Sized(0xE3, x => { x.B(type); x.BVar(now); x.BVar(old); });
		}

		static void Error(TokenWriter w, int number, string message, int cls)
		{
			w.Sized(0xAA, x =>
			{
				x.I32(number);
				x.B(1);
				x.B(cls);
				x.UsVar(message);
				x.BVar(Environment.MachineName);
				x.BVar("");
				// The line number is always 1 and the procedure name is empty, whereas SQL Server
				// reports the line of the failing statement.
				x.I32(1);
			});
		}

		static void Done(TokenWriter w, int token, int status, int curCmd, long count)
		{
			w.B(token);
			w.U16(status);
			w.U16(curCmd);
			w.I64(count);
		}

		// ---------- requests ----------

		static int SkipHeaders(byte[] d)
		{
			if (d.Length < 4) return 0;
			int total = BitConverter.ToInt32(d, 0);
			return total >= 4 && total <= d.Length && total < 1024 ? total : 0;
		}

		void Batch(byte[] d)
		{
			int pos = SkipHeaders(d);
			string sql = Encoding.Unicode.GetString(d, pos, d.Length - pos);
			var res = session.Execute(sql, null);
			Send(w => WriteResults(w, res, false, true));
		}

		void Rpc(byte[] d)
		{
			int pos = SkipHeaders(d);
			var all = new List<KeyValuePair<List<Result>, bool>>();
			while (pos < d.Length)
			{
				int nameLen = U16(d, pos);
				pos += 2;
				string proc;
				if (nameLen == 0xFFFF) { int id = U16(d, pos); pos += 2; proc = id == 10 ? "sp_executesql" : "procedure #" + id; }
				else { proc = Encoding.Unicode.GetString(d, pos, nameLen * 2); pos += nameLen * 2; }
				pos += 2;
				var pars = new List<Param>();
				while (pos < d.Length && d[pos] != 0x80 && d[pos] != 0xFF && d[pos] != 0xFE)
				{
					int nl = d[pos++];
					string name = Encoding.Unicode.GetString(d, pos, nl * 2);
					pos += nl * 2 + 1;
					var p = ReadParam(d, ref pos);
					p.Name = name;
					pars.Add(p);
				}
				List<Result> res;
				string pn = proc.ToLowerInvariant();
				// Only sp_executesql is run, and any other procedure call gets error 2812, whereas
				// SQL Server executes stored procedures. No output parameter values are ever sent
				// back.
				if ((pn == "sp_executesql" || pn.EndsWith(".sp_executesql")) && pars.Count > 0 && pars[0].Value is string sql)
					res = session.Execute(sql, pars.Skip(2).Where(p => p.Name.StartsWith("@")).ToList());
				else
					res = new List<Result> { new Result { ErrNo = 2812, ErrMsg = "Could not find stored procedure '" + proc + "'." } };
				if (pos < d.Length) pos++;
				all.Add(new KeyValuePair<List<Result>, bool>(res, pos >= d.Length));
			}
			Send(w => { foreach (var r in all) WriteResults(w, r.Key, true, r.Value); });
		}

		// Reads one RPC parameter value (the types SqlParameterCollection.AddWithValue sends) into a SQLite-ready value.
		static Param ReadParam(byte[] d, ref int p)
		{
			int type = d[p++];
			var r = new Param();
			switch (type)
			{
				case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: // INTN, BITN, FLTN, DATETIMN, GUID
					{
						p++;
						int n = d[p++];
						r.Type = type == 0x26 ? (n == 8 ? SqlType.BigInt : SqlType.Int) : type == 0x68 ? SqlType.Bit : type == 0x6D ? SqlType.Float : type == 0x6F ? SqlType.DateTime : SqlType.NVarChar;
						if (n == 0) break;
						if (type == 0x26) r.Value = n == 1 ? d[p] : n == 2 ? BitConverter.ToInt16(d, p) : n == 4 ? BitConverter.ToInt32(d, p) : BitConverter.ToInt64(d, p);
						else if (type == 0x68) r.Value = d[p] != 0 ? 1L : 0L;
						else if (type == 0x6D) r.Value = n == 4 ? BitConverter.ToSingle(d, p) : BitConverter.ToDouble(d, p);
						else if (type == 0x24) r.Value = new Guid(d.AsSpan(p, 16)).ToString().ToUpperInvariant();
						else if (n == 8) r.Value = Values.DateText(Epoch.AddDays(BitConverter.ToInt32(d, p)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, p + 4) * 10 / 3.0)));
						else r.Value = Values.DateText(Epoch.AddDays(U16(d, p)).AddMinutes(U16(d, p + 2)));
						p += n;
						break;
					}
				case 0x6A: case 0x6C: // DECIMALN, NUMERICN
					{
						int scale = d[p + 2];
						int n = d[p + 3];
						p += 4;
						r.Type = SqlType.Decimal;
						if (n == 0) break;
						decimal m = 0;
						for (int i = n - 1; i >= 1; i--) m = m * 256 + d[p + i];
						for (int i = 0; i < scale; i++) m /= 10;
						r.Value = (double)(d[p] == 1 ? m : -m);
						p += n;
						break;
					}
				case 0x28: case 0x29: case 0x2A: case 0x2B: // DATEN, TIMEN, DATETIME2N, DATETIMEOFFSETN
					{
						int scale = type == 0x28 ? 0 : d[p++];
						int n = d[p++];
						r.Type = SqlType.DateTime;
						if (n == 0) break;
						int tl = type == 0x28 ? 0 : scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
						long ticks = 0;
						for (int i = tl - 1; i >= 0; i--) ticks = (ticks << 8) | d[p + i];
						for (int i = scale; i < 7 && tl > 0; i++) ticks *= 10;
						var date = type == 0x29 ? Epoch : new DateTime(1, 1, 1).AddDays(d[p + tl] | (d[p + tl + 1] << 8) | (d[p + tl + 2] << 16));
						r.Value = Values.DateText(date.AddTicks(ticks));
						p += n;
						break;
					}
				case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD: // NVARCHAR, VARCHAR, NCHAR, CHAR, VARBINARY, BINARY
					{
						int max = U16(d, p);
						bool binary = type == 0xA5 || type == 0xAD, unicode = type == 0xE7 || type == 0xEF;
						p += binary ? 2 : 7;
						byte[] b = null;
						if (max != 0xFFFF)
						{
							int n = U16(d, p);
							p += 2;
							if (n != 0xFFFF) { b = d.AsSpan(p, n).ToArray(); p += n; }
						}
						else if (BitConverter.ToUInt64(d, p) == ulong.MaxValue) p += 8;
						else
						{
							var ms = new MemoryStream();
							for (p += 8; BitConverter.ToInt32(d, p) > 0; p += 4 + BitConverter.ToInt32(d, p)) ms.Write(d, p + 4, BitConverter.ToInt32(d, p));
							p += 4;
							b = ms.ToArray();
						}
						r.Type = binary ? SqlType.Unknown : unicode ? SqlType.NVarChar : SqlType.VarChar;
						if (b != null) r.Value = binary ? b : unicode ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
						break;
					}
				default:
					throw new IOException("unsupported parameter type 0x" + type.ToString("X2"));
			}
			if (r.Value is byte || r.Value is short || r.Value is int) r.Value = Convert.ToInt64(r.Value);
			if (r.Value is float f) r.Value = (double)f;
			return r;
		}

		// ---------- results ----------

		static void WriteResults(TokenWriter w, List<Result> res, bool rpc, bool last)
		{
			int doneToken = rpc ? 0xFF : 0xFD;
			bool error = false;
			for (int i = 0; i < res.Count; i++)
			{
				var r = res[i];
				int more = rpc || i < res.Count - 1 ? 1 : 0;
				if (r.NewDb != null) EnvChange(w, 1, r.NewDb, r.OldDb);
				if (r.ErrNo != 0)
				{
					Error(w, r.ErrNo, r.ErrMsg, 16);
					Done(w, doneToken, 0x02 | more, 0, 0);
					error = true;
					continue;
				}
				if (r.Cols != null) Rows(w, r);
				Done(w, doneToken, more | (r.Count >= 0 ? 0x10 : 0), r.CurCmd, Math.Max(0, r.Count));
			}
			if (!rpc && res.Count == 0) Done(w, 0xFD, 0, 0, 0);
			if (rpc)
			{
				w.B(0x79);
				w.I32(error ? -6 : 0);
				Done(w, 0xFE, (error ? 0x02 : 0) | (last ? 0 : 1), 0xE0, 0);
			}
		}

		static void Rows(TokenWriter w, Result r)
		{
			int n = r.Cols.Count;
			var big = new bool[n];
			for (int i = 0; i < n; i++)
				big[i] = r.Rows.Any(row => row[i] is string s && s.Length > 4000);
			w.B(0x81);
			w.U16(n);
			for (int i = 0; i < n; i++)
			{
				w.I32(0);
				w.U16(0x0001);
				switch (r.Cols[i].Type)
				{
					case SqlType.Int: w.B(0x26); w.B(4); break;
					case SqlType.BigInt: w.B(0x26); w.B(8); break;
					// Decimal columns go out as 8-byte floats, so clients read double rather than
					// decimal values and lose exactness, whereas SQL Server sends DECIMALN with
					// precision and scale.
					case SqlType.Decimal:
					case SqlType.Float: w.B(0x6D); w.B(8); break;
					case SqlType.Bit: w.B(0x68); w.B(1); break;
					case SqlType.DateTime: w.B(0x6F); w.B(8); break;
					default: w.B(0xE7); w.U16(big[i] ? 0xFFFF : 8000); w.Bytes(Collation); break;
				}
				w.BVar(r.Cols[i].Name);
			}
			foreach (var row in r.Rows)
			{
				w.B(0xD1);
				for (int i = 0; i < n; i++)
				{
					object v = row[i];
					switch (r.Cols[i].Type)
					{
						case SqlType.Int: if (v == null) w.B(0); else { w.B(4); w.I32((int)v); } break;
						case SqlType.BigInt: if (v == null) w.B(0); else { w.B(8); w.I64((long)v); } break;
						case SqlType.Decimal:
						case SqlType.Float: if (v == null) w.B(0); else { w.B(8); w.I64(BitConverter.DoubleToInt64Bits((double)v)); } break;
						case SqlType.Bit: if (v == null) w.B(0); else { w.B(1); w.B((bool)v ? 1 : 0); } break;
						case SqlType.DateTime:
							if (v == null) w.B(0);
							else
							{
								var dt = (DateTime)v;
								int days = (dt.Date - Epoch).Days;
								long t = (long)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
								if (t >= 25920000) { days++; t = 0; }
								w.B(8);
								w.I32(days);
								w.I32((int)t);
							}
							break;
						default:
							{
								var b = v == null ? null : Encoding.Unicode.GetBytes((string)v);
								if (big[i])
								{
									if (b == null) { w.I64(-1); break; }
									w.I64(b.Length);
									if (b.Length > 0) { w.I32(b.Length); w.Bytes(b); }
									w.I32(0);
								}
								else if (b == null) w.U16(0xFFFF);
								else { w.U16(b.Length); w.Bytes(b); }
								break;
							}
					}
				}
			}
		}
	}
}

// Stand-in for the web services agenda2 calls: the RIS sign-in service (LogInService), the RIS ESB
// (BRESBExtern) with the registry's B2B calls behind it, and the plain HTTP services (culture and
// education vouchers, RIS collection, maturita portal, version check, crash reports, www publishing,
// registration request, the school's CymeZa page with its SRS messages, founder's data and backups, the
// ISIC/ITIC card service). One HttpListener bound to 127.0.0.1; agenda2 reaches it through the
// WebServicesBaseUrl setting or the AGENDA2_WEBSERVICES variable (agenda2.WebSluzby).
//
//   mono WebServices.exe [port] [--data DIR] [--user LOGIN:PASSWORD]...
//
// port defaults to 8731; DIR (default ./webservices-data) holds the RIS employee register, the voucher
// registrations, the maturita registrations, received crash reports and uploads. Only the --user
// accounts can sign in (RIS and the maturita portal); without any, every sign-in is refused.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace WebServices
{
	public class Program
	{
		public static string DataDir = "webservices-data";

		public static int Main(string[] args)
		{
			int port = 8731;
			Dictionary<string, string> users = new Dictionary<string, string>();
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--data" && i + 1 < args.Length)
					DataDir = args[++i];
				else if (args[i] == "--user" && i + 1 < args.Length)
				{
					string u = args[++i];
					int d = u.IndexOf(':');
					if (d <= 0)
					{
						Console.Error.WriteLine("--user expects LOGIN:PASSWORD");
						return 2;
					}
					users[u.Substring(0, d)] = u.Substring(d + 1);
				}
				else if (!int.TryParse(args[i], out port) || port <= 0 || port > 65535)
				{
					Console.Error.WriteLine("usage: WebServices.exe [port] [--data DIR] [--user LOGIN:PASSWORD]...");
					return 2;
				}
			}
			Directory.CreateDirectory(DataDir);

			Router router = new Router(users);
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("WebServices stand-in listening on http://127.0.0.1:" + port + "/ (data in " + Path.GetFullPath(DataDir) + ")");
			while (listener.IsListening)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = listener.GetContext();
				}
				catch (HttpListenerException)
				{
					break;
				}
				ThreadPool.QueueUserWorkItem(delegate { router.Handle(ctx); });
			}
			return 0;
		}
	}

	/// <summary>
	/// A request as the handlers see it: path without the host segment, query and form fields, raw body.
	/// </summary>
	public class Request
	{
		public HttpListenerRequest Http;
		public string Host;          // first path segment when the address was rewritten from a full URL
		public string Path;          // rest of the path, starting with '/'
		public byte[] Body;
		public Dictionary<string, string> Fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public Dictionary<string, byte[]> Raw = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

		public string Field(string name)
		{
			string v;
			return Fields.TryGetValue(name, out v) ? v : null;
		}

		public string BodyText
		{
			get { return Encoding.UTF8.GetString(Body); }
		}
	}

	public class Response
	{
		public int Status = 200;
		public string ContentType = "text/plain; charset=utf-8";
		public byte[] Body = new byte[0];
		public Dictionary<string, string> Headers = new Dictionary<string, string>();

		// codepage: the program reads the answer of www publishing as windows-1250
		public static Response Text(string text, int codepage = 65001)
		{
			Response r = new Response();
			Encoding kodovanie = Encoding.GetEncoding(codepage);
			r.ContentType = "text/plain; charset=" + kodovanie.WebName;
			r.Body = kodovanie.GetBytes(text);
			return r;
		}

		public static Response Status404(string path)
		{
			Response r = Text("Not found: " + path);
			r.Status = 404;
			return r;
		}
	}

	public class Router
	{
		RisLogin m_login;
		RisEsb m_esb;
		HttpServices m_http;

		public Router(Dictionary<string, string> users)
		{
			m_login = new RisLogin(users);
			m_esb = new RisEsb(m_login, new RisRegister(System.IO.Path.Combine(Program.DataDir, "ris-register.txt")));
			m_http = new HttpServices(users);
		}

		public void Handle(HttpListenerContext ctx)
		{
			Response resp;
			Request req = null;
			try
			{
				req = Read(ctx.Request);
				string p = req.Path.ToLowerInvariant();
				if (p.EndsWith("/loginservice.svc"))
					resp = m_login.Handle(req);
				else if (p.EndsWith("/bresbextern.svc"))
					resp = m_esb.Handle(req);
				else
					resp = m_http.Handle(req);
			}
			catch (Exception ex)
			{
				resp = Response.Text("Internal error: " + ex.Message);
				resp.Status = 500;
				Console.Error.WriteLine(ex);
			}
			Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + ctx.Request.HttpMethod + " " + ctx.Request.RawUrl + " -> " + resp.Status);
			try
			{
				ctx.Response.StatusCode = resp.Status;
				ctx.Response.ContentType = resp.ContentType;
				foreach (KeyValuePair<string, string> h in resp.Headers)
					ctx.Response.AddHeader(h.Key, h.Value);
				ctx.Response.ContentLength64 = resp.Body.Length;
				ctx.Response.OutputStream.Write(resp.Body, 0, resp.Body.Length);
				ctx.Response.Close();
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("Answer not sent: " + ex.Message);
			}
		}

		static Request Read(HttpListenerRequest http)
		{
			Request req = new Request();
			req.Http = http;
			MemoryStream ms = new MemoryStream();
			if (http.HasEntityBody)
				http.InputStream.CopyTo(ms);
			req.Body = ms.ToArray();

			// A full address rewritten by agenda2.WebSluzby.Adresa keeps its server as the first path segment.
			string path = http.Url.AbsolutePath;
			string[] parts = path.TrimStart('/').Split(new char[] { '/' }, 2);
			if (parts.Length == 2 && parts[0].Contains("."))
			{
				req.Host = parts[0].ToLowerInvariant();
				req.Path = "/" + parts[1];
			}
			else
			{
				req.Host = "";
				req.Path = path;
			}

			foreach (string k in http.QueryString.AllKeys)
				if (k == null)
					foreach (string bez in http.QueryString.GetValues(null) ?? new string[0])
						req.Fields[bez] = "";
			foreach (string k in http.QueryString.AllKeys)
				if (k != null)
					req.Fields[k] = http.QueryString[k];
			string ct = http.ContentType ?? "";
			if (ct.StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
				Form.ParseUrlEncoded(Encoding.ASCII.GetString(req.Body), Form.Charset(ct), req.Fields);
			else if (ct.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
				Form.ParseMultipart(req.Body, ct, Form.Charset(ct), req.Fields, req.Raw);
			return req;
		}
	}
}

// Stand-in for the RIS sign-in service (LogInService, binding BasicHttpBinding_ILogInWithoutCredentials):
// LogIn checks the HTTP Basic credentials the proxy sends against the --user accounts and hands out a
// token pair (TokenId, TokenCheck) that the ESB stand-in then requires in the cookies; anyone else is
// refused with 401. LogOut drops the caller's tokens.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Xml;

namespace WebServices
{
	public class RisLogin
	{
		public const string Ns = "http://lorbenia/2011/11/iam/authorization";

		Dictionary<string, string> m_users;
		// TokenId -> (login, TokenCheck)
		Dictionary<string, KeyValuePair<string, string>> m_tokens = new Dictionary<string, KeyValuePair<string, string>>();

		public RisLogin(Dictionary<string, string> users)
		{
			m_users = users;
		}

		public Response Handle(Request req)
		{
			string login = BasicLogin(req.Http);
			if (login == null)
			{
				Response r = Response.Text("Prihlásenie bolo odmietnuté.");
				r.Status = 401;
				r.Headers["WWW-Authenticate"] = "Basic realm=\"RIS\"";
				return r;
			}
			XmlElement op = Soap.Operation(req);
			if (op == null)
				return Soap.Fault("Client", "Chýba SOAP správa.");
			string applicationId = Soap.StringParam(op, "applicationId");
			switch (op.LocalName)
			{
				case "LogIn":
					if (String.IsNullOrEmpty(applicationId))
						return Soap.Fault("Client", "Aplikácia nie je identifikovaná (applicationId).");
					LogInService.TokenDescriptor td = new LogInService.TokenDescriptor();
					td.TokenId = Guid.NewGuid().ToString();
					td.TokenCheck = Guid.NewGuid().ToString("N");
					lock (m_tokens)
						m_tokens[td.TokenId] = new KeyValuePair<string, string>(login, td.TokenCheck);
					Console.WriteLine("  RIS LogIn: " + login + " (" + applicationId + ")");
					return Soap.Result("LogIn", Ns, td);
				case "LogOut":
					lock (m_tokens)
					{
						List<string> jeho = new List<string>();
						foreach (KeyValuePair<string, KeyValuePair<string, string>> t in m_tokens)
							if (t.Value.Key == login)
								jeho.Add(t.Key);
						foreach (string t in jeho)
							m_tokens.Remove(t);
					}
					return Soap.Result<object>("LogOut", Ns, null);
				default:
					return Soap.Fault("Client", "Neznáma operácia " + op.LocalName + ".");
			}
		}

		/// <summary>
		/// Login of a valid Basic Authorization header, else null.
		/// </summary>
		string BasicLogin(HttpListenerRequest http)
		{
			string auth = http.Headers["Authorization"];
			if (auth == null || !auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
				return null;
			string pair;
			try
			{
				pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6).Trim()));
			}
			catch (FormatException)
			{
				return null;
			}
			int d = pair.IndexOf(':');
			if (d <= 0)
				return null;
			string login = pair.Substring(0, d);
			string heslo;
			if (!m_users.TryGetValue(login, out heslo) || heslo != pair.Substring(d + 1))
				return null;
			return login;
		}

		/// <summary>
		/// Login of the caller whose cookies carry a token pair given out by LogIn, else null.
		/// </summary>
		public string TokenLogin(HttpListenerRequest http)
		{
			List<string> hodnoty = new List<string>();
			string header = http.Headers["Cookie"];
			if (header != null)
				foreach (string c in header.Split(';', ','))
				{
					int eq = c.IndexOf('=');
					if (eq > 0)
						hodnoty.Add(c.Substring(eq + 1).Trim().Trim('"'));
				}
			lock (m_tokens)
				foreach (string v in hodnoty)
				{
					KeyValuePair<string, string> t;
					if (m_tokens.TryGetValue(v, out t) && hodnoty.Contains(t.Value))
						return t.Key;
				}
			return null;
		}
	}
}

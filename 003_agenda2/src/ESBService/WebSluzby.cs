using System;
using System.Configuration;

namespace agenda2
{
	/// <summary>
	/// Základ adries webových služieb (RIS prihlásenie, ESB, poukazy, maturity, kontrola verzie, hlásenie chýb,
	/// publikovanie na www). Jedno nastavenie: premenná prostredia AGENDA2_WEBSERVICES, inak kľúč WebServicesBaseUrl
	/// v appSettings, inak lokálny zástupca služieb (stubs/WebServices) na http://127.0.0.1:8731/.
	/// </summary>
	public static class WebSluzby
	{
		public const string PREDVOLENY_ZAKLAD = "http://127.0.0.1:8731/";

		public static string Zaklad
		{
			get
			{
				string zaklad = Environment.GetEnvironmentVariable("AGENDA2_WEBSERVICES");
				if (String.IsNullOrEmpty(zaklad))
					zaklad = ConfigurationManager.AppSettings["WebServicesBaseUrl"];
				if (String.IsNullOrEmpty(zaklad))
					zaklad = PREDVOLENY_ZAKLAD;
				if (!zaklad.EndsWith("/"))
					zaklad += "/";
				return zaklad;
			}
		}

		/// <summary>
		/// Adresa služby pod základom: relatívna cesta sa pripojí k základu, plná adresa inde sa prepíše na
		/// základ + jej server + cesta (https://server/a/b.php -> základ/server/a/b.php). Null ostáva null.
		/// </summary>
		public static string Adresa(string adresa)
		{
			if (adresa == null)
				return null;
			string zaklad = Zaklad;
			if (adresa.StartsWith(zaklad, StringComparison.OrdinalIgnoreCase))
				return adresa;
			Uri uri;
			if (Uri.TryCreate(adresa, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
				adresa = uri.Host + uri.PathAndQuery;
			return zaklad + adresa.TrimStart('/');
		}
	}
}

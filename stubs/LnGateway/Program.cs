// Console program of the LonWorks gateway stand-in (see Gateway.cs).
//   LnGateway.exe [ip:port]      default: OBRIVEX_LNGATEWAY, else 127.0.0.1:7679
// Lines typed on the input:
//   karta <door> <number>        chip card <number> at door <door>, e.g. "karta 01 123456"
//   <anything else>              sent to the clients as it is, e.g. "C0140E20100"
//   koniec                       stops the gateway (at the end of the input it keeps running)
namespace LnGateway
{
	using System;
	using System.Globalization;
	using System.Net;

	public static class Program
	{
		public static int Main(string[] args)
		{
			string adresa = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("OBRIVEX_LNGATEWAY");
			if (string.IsNullOrEmpty(adresa))
				adresa = "127.0.0.1:7679";
			int i = adresa.LastIndexOf(':');
			IPAddress ip;
			int port;
			if (i <= 0 || !IPAddress.TryParse(adresa.Substring(0, i), out ip) || !int.TryParse(adresa.Substring(i + 1), out port))
			{
				Console.Error.WriteLine("Zla adresa: " + adresa + " (ip:port)");
				return 2;
			}

			using (Gateway gateway = new Gateway())
			{
				gateway.CommandReceived += line => Console.WriteLine("<- " + line);
				gateway.Start(ip, port);
				Console.WriteLine("LnGateway pocuva na " + ip + ":" + gateway.Port);
				string input;
				bool koniec = false;
				while ((input = Console.ReadLine()) != null)
				{
					input = input.Trim();
					if (input == "")
						continue;
					if (input == "koniec")
					{
						koniec = true;
						break;
					}
					string[] w = input.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
					ulong number;
					string msg = input;
					if (w.Length == 3 && w[0] == "karta" && ulong.TryParse(w[2], NumberStyles.None, CultureInfo.InvariantCulture, out number))
						msg = Gateway.CardMessage(w[1], number);
					gateway.Send(msg);
					Console.WriteLine("-> " + msg + " (" + gateway.ClientCount + " klient)");
				}
				// bez vstupu (spusteny na pozadi) bezi, kym ho niekto neukonci
				if (!koniec)
					System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
			}
			return 0;
		}
	}
}

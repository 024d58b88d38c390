using System;
using System.Net;

namespace MainTools
{
	/// <summary>
	/// WebClient s dlhším časovým limitom požiadavky (posielanie väčších formulárov a súborov).
	/// </summary>
	public class WebClientEx : WebClient
	{
		// limit v milisekundach, predvolene 10 minut
		public int Timeout = 10 * 60 * 1000;

		protected override WebRequest GetWebRequest(Uri address)
		{
			WebRequest request = base.GetWebRequest(address);
			if (request != null)
				request.Timeout = Timeout;
			return request;
		}
	}
}

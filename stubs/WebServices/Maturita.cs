// Stand-in for the maturita portal (filled in below).
using System.Collections.Generic;

namespace WebServices
{
	public class Maturita
	{
		public Maturita(Dictionary<string, string> users)
		{
		}

		public bool JeMaturita(Request req)
		{
			return false;
		}

		public Response Handle(Request req)
		{
			return Response.Status404(req.Path);
		}
	}
}

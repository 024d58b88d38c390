// Plain HTTP services agenda2 posts forms to (filled in below).
namespace WebServices
{
	public class HttpServices
	{
		public Response Handle(Request req)
		{
			return Response.Status404(req.Host + req.Path);
		}
	}
}

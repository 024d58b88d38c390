// Stand-in for the fastJSON library (class JSON): only the getter delegate that the shipped
// src/fastJSON/Getters.cs names.
namespace fastJSON
{
	public class JSON
	{
		/// <summary>
		/// Vrati hodnotu clena z objektu.
		/// </summary>
		public delegate object GenericGetter(object obj);
	}
}

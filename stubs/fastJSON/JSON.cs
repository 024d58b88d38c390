// Stand-in for fastJSON (vendored open-source JSON library): the JSON class as far as
// src/fastJSON/Getters.cs names it (its member-getter delegate).
namespace fastJSON
{
	public class JSON
	{
		public delegate object GenericGetter(object obj);
	}
}

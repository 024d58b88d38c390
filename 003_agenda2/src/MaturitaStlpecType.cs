/*
 * Five column kinds coded 0 to 4, where the zero default is Komisia.
 */
using Janus.Data;
using ICSharpCode.SharpZipLib.Zip;

namespace agenda2
{
	public enum MaturitaStlpecType
	{
		Komisia = 0,
		Predmet = 1,
		ZnamkaNaVysved = 2,
		DBStlpec = 3,
		Ine = 4
	}
}

/*
 * Declares a query interface whose implementers supply a string-to-int map, a string-to-string
 * map, four yes-or-no flags and four integer values for callers to read.
 */
using System.Collections.Generic;
using Janus.Data;

namespace agenda2
{
	#region Interface

	public interface DokumentVysvedceniePredpis
	{
		Dictionary<string,int> GetPredtlacenePredmety();

		int KolkoPredmetovSaZmesti();

		bool ExistujeSekciaVolitelnePredmety();

		bool ExistujeSekciaNepovinnePredmety();

		bool MedziPredmetyNadRamecDatAjNepovinne();

		bool PoznaVysvedcenieVzdelavacieOblasti();

		int GetNajmensieCisloVzdOblasti();

		int GetNajmensieCisloSkolskyVzdProg();

		Dictionary<string,string> GetPredmet2VzdOblast();

		int GetPovinnyPredmetCount();
	}

	#endregion
}

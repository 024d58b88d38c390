namespace agenda2
{
	/// <summary>
	/// Ciselniky hodnot ulozenych v databaze, ako ich pomenuva tlac (DataProp).
	/// </summary>
	public class DBConvertor
	{
		/// <summary>
		/// Stupen studia ZUS v stlpci p_zus_stupen (rovnake cisla ako Const.ZUS_STUPEN):
		/// "Hudobne" je zakladne, "Tanecne" rozsirene studium, "Veda" studium od 2009 rozdelene
		/// na 1. a 2. cast ("C2").
		/// </summary>
		public enum ENUM_ZUS_STUDIA
		{
			ZakladneHudobne = (int)Const.ZUS_STUPEN.I_ZAKLADNE_2008,
			RozsirneHudobneVeda = (int)Const.ZUS_STUPEN.II_ZAKLADNE,
			ZakladneTanecne = (int)Const.ZUS_STUPEN.I_ROZSIRENE_2008,
			RozsirneTanecneVeda = (int)Const.ZUS_STUPEN.II_ROZSIRENE,
			PripravneStudium = (int)Const.ZUS_STUPEN.PRIPRAVNE,
			StudiumProDospele = (int)Const.ZUS_STUPEN.SPD,
			ZakladneHudobneVeda = (int)Const.ZUS_STUPEN.I_ZAKLADNE_1_2009,
			ZakladneHudobneVedaC2 = (int)Const.ZUS_STUPEN.I_ZAKLADNE_2_2009,
			ZakladneTanecneVeda = (int)Const.ZUS_STUPEN.I_ROZSIRENE_1_2009,
			ZakladneTanecneVedaC2 = (int)Const.ZUS_STUPEN.I_ROZSIRENE_2_2009,
			ZakladneHudobneSkrateneForma = (int)Const.ZUS_STUPEN.SKRATENE,
			PripravneStudium2 = (int)Const.ZUS_STUPEN.PRIPRAVNE_II
		}
	}
}

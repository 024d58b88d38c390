namespace agenda2
{
	/// <summary>
	/// Stupen studia ZUS ziaka (Student.p_zus_stupen) pre statistiku: rovnake cisla ako Const.ZUS_STUPEN.
	/// I a II su zakladne stupne; III1, IV1, NS1, U1, UV1 patria do I. stupna, IV2 do II. stupna.
	/// </summary>
	public enum ZUS_Stupen_ZS
	{
		I = Const.ZUS_STUPEN.I_ZAKLADNE_2008,
		II = Const.ZUS_STUPEN.II_ZAKLADNE,
		III1 = Const.ZUS_STUPEN.I_ROZSIRENE_2008,
		IV2 = Const.ZUS_STUPEN.II_ROZSIRENE,
		PS = Const.ZUS_STUPEN.PRIPRAVNE,
		SPD = Const.ZUS_STUPEN.SPD,
		IV1 = Const.ZUS_STUPEN.I_ZAKLADNE_1_2009,
		NS1 = Const.ZUS_STUPEN.I_ZAKLADNE_2_2009,
		U1 = Const.ZUS_STUPEN.I_ROZSIRENE_1_2009,
		UV1 = Const.ZUS_STUPEN.I_ROZSIRENE_2_2009,
		SKR = Const.ZUS_STUPEN.SKRATENE,
		PS2 = Const.ZUS_STUPEN.PRIPRAVNE_II
	}
}

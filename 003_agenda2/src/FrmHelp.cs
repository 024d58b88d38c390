namespace agenda2
{
	/// <summary>
	/// Stranky pomoci na webe skoly.org, na ktore odkazuje QuickRIS (Tools.UkazStrankuPomocSkolyOrg,
	/// MsgHelp). Cisla tychto stranok v zdrojoch nie su, preto enum cisluje stranky po poradi.
	/// </summary>
	public enum FrmHelp
	{
		RISZber,
		KartaUcitela_ZamestnanostAKonVzdelavanie
	}
}

using System;

namespace agenda2
{
	/// <summary>
	/// Typ firmy (stĺpec Firma.p_typ), hodnoty podľa Const.FIRMA_TYP_* a frmFirma.GetFirmatTyp2Text.
	/// </summary>
	public enum FirmaTyp
	{
		Firma = Const.FIRMA_TYP_FIRMA,
		LekarPoradna = Const.FIRMA_TYP_LEKAR_PORADNA,
		Internat = Const.FIRMA_TYP_INTERNAT,
		// školiace stredisko sa eviduje ako firma (frmFirma iný typ neponúka)
		SkolialneStredisko = Firma
	}
}

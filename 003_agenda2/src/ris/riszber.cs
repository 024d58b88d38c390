// Datove kontrakty zberu udajov RIS (riszber), ktore volajuci kod pouziva.
namespace riszber {
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Typ vzdelania zamestnanca (SkolenieUcitel.p_typ_vzdelania), rovnake cisla ako frmSkolenieUcitel.TypVzdelania.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VzdelavanieMajstrovstvo", Namespace="http://schemas.datacontract.org/2004/07/riszber")]
    public enum VzdelavanieMajstrovstvo : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOSIAHNUTE_VZDELANIE = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ROZSIRENIE_VZDELANIA = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KONTINUALNY_KREDIT = 3,
    }
}

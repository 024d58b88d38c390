// Datove kontrakty aktualizacie osob v RIS (INTRFO.AktualizaciaOsob), ktore volajuci kod pouziva.
namespace INTRFO.AktualizaciaOsob {
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Rodinny stav osoby (UcitelRIS.p_rodinny_stav). Ciselnik nie je v tejto casti, uvedene su
    /// len polozky, ktore program pouziva.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RodinnyStav", Namespace="http://schemas.datacontract.org/2004/07/INTRFO.AktualizaciaOsob")]
    public enum RodinnyStav : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OVDOVENA_A_NEKONTRAH,
    }
}

using System.Xml.Serialization;

namespace risdzp {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/REGDZPB2BSvc/IREGDZPB2BSvc")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/REGDZPB2BSvc/IREGDZPB2BSvc", IsNullable=false)]
    public class B2BEvidenciaDzpNaSaszResponse {
        
        private TransEnv1 transEnvField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_out.xsd")]
        public TransEnv1 TransEnv {
            get {
                return this.transEnvField;
            }
            set {
                this.transEnvField = value;
            }
        }
    }
}

namespace risdzp
{
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/REGDZPB2BSvc/IREGDZPB2BSvc")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/REGDZPB2BSvc/IREGDZPB2BSvc", IsNullable=false)]
	public class B2BEvidenciaDzpNaSasz {
		
		private TransEnv transEnvField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_in.xsd")]
		public TransEnv TransEnv {
			get {
				return this.transEnvField;
			}
			set {
				this.transEnvField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_in.xsd")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_in.xsd", IsNullable=false)]
	public class TransEnv {
		
		private TB2bEvidenciaDzpIn tB2bEvidenciaDzpInField;
		
		private string clientCallIdField;
		
		private System.DateTime clientTransactionDateField;
		
		/// <remarks/>
		public TB2bEvidenciaDzpIn TB2bEvidenciaDzpIn {
			get {
				return this.tB2bEvidenciaDzpInField;
			}
			set {
				this.tB2bEvidenciaDzpInField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ClientCallId {
			get {
				return this.clientCallIdField;
			}
			set {
				this.clientCallIdField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.DateTime ClientTransactionDate {
			get {
				return this.clientTransactionDateField;
			}
			set {
				this.clientTransactionDateField = value;
			}
		}
	}
}

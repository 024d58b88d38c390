namespace ESBService
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
	public delegate void AsyGetResponseCompletedEventHandler(object sender, AsyGetResponseCompletedEventArgs e);

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
	public delegate void AsyRequestCompletedEventHandler(object sender, AsyRequestCompletedEventArgs e);

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Lorbenia.RIS.ESB.BusFac")]
	public enum RequestState {

		/// <remarks/>
		ErrorByReqProcessing,

		/// <remarks/>
		ReqProcessed,

		/// <remarks/>
		ReqProcessing,

		/// <remarks/>
		ReqReceived,

		/// <remarks/>
		ReqTypeErr,

		/// <remarks/>
		ReqValidationErr,

		/// <remarks/>
		ResponseDelivered,

		/// <remarks/>
		ResponseDenied,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
	public delegate void SynRequestCompletedEventHandler(object sender, SynRequestCompletedEventArgs e);
}

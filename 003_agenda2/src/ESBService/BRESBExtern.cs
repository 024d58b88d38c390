namespace ESBService
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IBRESBExtern", Namespace="http://lorbenia/2011/11/ris/esb")]
	public partial class BRESBExtern : System.Web.Services.Protocols.SoapHttpClientProtocol {

		private System.Threading.SendOrPostCallback SynRequestOperationCompleted;

		private System.Threading.SendOrPostCallback AsyRequestOperationCompleted;

		private System.Threading.SendOrPostCallback AsyGetResponseOperationCompleted;

		/// <remarks/>
		public BRESBExtern() {
			this.Url = agenda2.WebSluzby.Adresa(System.Configuration.ConfigurationManager.AppSettings["ESBService_BRESBExtern"]);
		}

		/// <remarks/>
		public event SynRequestCompletedEventHandler SynRequestCompleted;

		/// <remarks/>
		public event AsyRequestCompletedEventHandler AsyRequestCompleted;

		/// <remarks/>
		public event AsyGetResponseCompletedEventHandler AsyGetResponseCompleted;

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lorbenia/2011/11/ris/esb/IBRESBExtern/SynRequest", RequestNamespace="http://lorbenia/2011/11/ris/esb", ResponseNamespace="http://lorbenia/2011/11/ris/esb", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public ResponseParameter SynRequest([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] RequestParameter requestParameter) {
			object[] results = this.Invoke("SynRequest", new object[] {
						requestParameter});
			return ((ResponseParameter)(results[0]));
		}

		/// <remarks/>
		public void SynRequestAsync(RequestParameter requestParameter) {
			this.SynRequestAsync(requestParameter, null);
		}

		/// <remarks/>
		public void SynRequestAsync(RequestParameter requestParameter, object userState) {
			if ((this.SynRequestOperationCompleted == null)) {
				this.SynRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynRequestOperationCompleted);
			}
			this.InvokeAsync("SynRequest", new object[] {
						requestParameter}, this.SynRequestOperationCompleted, userState);
		}

		private void OnSynRequestOperationCompleted(object arg) {
			if ((this.SynRequestCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.SynRequestCompleted(this, new SynRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lorbenia/2011/11/ris/esb/IBRESBExtern/AsyRequest", RequestNamespace="http://lorbenia/2011/11/ris/esb", ResponseNamespace="http://lorbenia/2011/11/ris/esb", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public ResponseParameter AsyRequest([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] RequestParameter requestParameter) {
			object[] results = this.Invoke("AsyRequest", new object[] {
						requestParameter});
			return ((ResponseParameter)(results[0]));
		}

		/// <remarks/>
		public void AsyRequestAsync(RequestParameter requestParameter) {
			this.AsyRequestAsync(requestParameter, null);
		}

		/// <remarks/>
		public void AsyRequestAsync(RequestParameter requestParameter, object userState) {
			if ((this.AsyRequestOperationCompleted == null)) {
				this.AsyRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAsyRequestOperationCompleted);
			}
			this.InvokeAsync("AsyRequest", new object[] {
						requestParameter}, this.AsyRequestOperationCompleted, userState);
		}

		private void OnAsyRequestOperationCompleted(object arg) {
			if ((this.AsyRequestCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.AsyRequestCompleted(this, new AsyRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lorbenia/2011/11/ris/esb/IBRESBExtern/AsyGetResponse", RequestNamespace="http://lorbenia/2011/11/ris/esb", ResponseNamespace="http://lorbenia/2011/11/ris/esb", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public ResponseParameter AsyGetResponse([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string registryID) {
			object[] results = this.Invoke("AsyGetResponse", new object[] {
						registryID});
			return ((ResponseParameter)(results[0]));
		}

		/// <remarks/>
		public void AsyGetResponseAsync(string registryID) {
			this.AsyGetResponseAsync(registryID, null);
		}

		/// <remarks/>
		public void AsyGetResponseAsync(string registryID, object userState) {
			if ((this.AsyGetResponseOperationCompleted == null)) {
				this.AsyGetResponseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAsyGetResponseOperationCompleted);
			}
			this.InvokeAsync("AsyGetResponse", new object[] {
						registryID}, this.AsyGetResponseOperationCompleted, userState);
		}

		private void OnAsyGetResponseOperationCompleted(object arg) {
			if ((this.AsyGetResponseCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.AsyGetResponseCompleted(this, new AsyGetResponseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		public new void CancelAsync(object userState) {
			base.CancelAsync(userState);
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Lorbenia.RIS.ESB.BusFac")]
	public partial class RequestParameter {

		private string requestParametersBase64Field;

		private string requestTypeField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public string RequestParametersBase64 {
			get {
				return this.requestParametersBase64Field;
			}
			set {
				this.requestParametersBase64Field = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public string RequestType {
			get {
				return this.requestTypeField;
			}
			set {
				this.requestTypeField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Lorbenia.RIS.ESB.BusFac")]
	public partial class ResponseParameter {

		private string registryIDField;

		private string responseBase64Field;

		private RequestState stateField;

		private bool stateFieldSpecified;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public string RegistryID {
			get {
				return this.registryIDField;
			}
			set {
				this.registryIDField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public string ResponseBase64 {
			get {
				return this.responseBase64Field;
			}
			set {
				this.responseBase64Field = value;
			}
		}

		/// <remarks/>
		public RequestState State {
			get {
				return this.stateField;
			}
			set {
				this.stateField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool StateSpecified {
			get {
				return this.stateFieldSpecified;
			}
			set {
				this.stateFieldSpecified = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class SynRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		private object[] results;

		internal SynRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
				base(exception, cancelled, userState) {
			this.results = results;
		}

		/// <remarks/>
		public ResponseParameter Result {
			get {
				this.RaiseExceptionIfNecessary();
				return ((ResponseParameter)(this.results[0]));
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class AsyRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		private object[] results;

		internal AsyRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
				base(exception, cancelled, userState) {
			this.results = results;
		}

		/// <remarks/>
		public ResponseParameter Result {
			get {
				this.RaiseExceptionIfNecessary();
				return ((ResponseParameter)(this.results[0]));
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class AsyGetResponseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		private object[] results;

		internal AsyGetResponseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
				base(exception, cancelled, userState) {
			this.results = results;
		}

		/// <remarks/>
		public ResponseParameter Result {
			get {
				this.RaiseExceptionIfNecessary();
				return ((ResponseParameter)(this.results[0]));
			}
		}
	}
}

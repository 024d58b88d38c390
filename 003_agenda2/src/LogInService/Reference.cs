namespace LogInService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name = "BasicHttpBinding_ILogInWithoutCredentials", Namespace = "http://lorbenia/2011/11/iam/authorization")]
    public class LogInService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        private System.Threading.SendOrPostCallback LogInOperationCompleted;

        private System.Threading.SendOrPostCallback LogOutOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public LogInService()
        {
            this.Url = agenda2.WebSluzby.Adresa(System.Configuration.ConfigurationManager.AppSettings["LogInService_LogInService"]);
            if (this.IsLocalFileSystemWebService(this.Url))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                if (this.IsLocalFileSystemWebService(base.Url)
                            && !this.useDefaultCredentialsSetExplicitly
                            && !this.IsLocalFileSystemWebService(value))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials
        {
            get
            {
                return base.UseDefaultCredentials;
            }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public event LogInCompletedEventHandler LogInCompleted;

        public event LogOutCompletedEventHandler LogOutCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lorbenia/2011/11/iam/authorization/ILogInWithoutCredentials/LogIn", RequestNamespace = "http://lorbenia/2011/11/iam/authorization", ResponseNamespace = "http://lorbenia/2011/11/iam/authorization", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public TokenDescriptor LogIn([System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string applicationId)
        {
            object[] results = this.Invoke("LogIn", new object[] {
                        applicationId});
            return ((TokenDescriptor)(results[0]));
        }

        public void LogInAsync(string applicationId)
        {
            this.LogInAsync(applicationId, null);
        }

        public void LogInAsync(string applicationId, object userState)
        {
            if (this.LogInOperationCompleted == null)
            {
                this.LogInOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogInOperationCompleted);
            }
            this.InvokeAsync("LogIn", new object[] {
                        applicationId}, this.LogInOperationCompleted, userState);
        }

        private void OnLogInOperationCompleted(object arg)
        {
            if (this.LogInCompleted != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogInCompleted(this, new LogInCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lorbenia/2011/11/iam/authorization/ILogInWithoutCredentials/LogOut", RequestNamespace = "http://lorbenia/2011/11/iam/authorization", ResponseNamespace = "http://lorbenia/2011/11/iam/authorization", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogOut([System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string applicationId)
        {
            this.Invoke("LogOut", new object[] {
                        applicationId});
        }

        public void LogOutAsync(string applicationId)
        {
            this.LogOutAsync(applicationId, null);
        }

        public void LogOutAsync(string applicationId, object userState)
        {
            if (this.LogOutOperationCompleted == null)
            {
                this.LogOutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogOutOperationCompleted);
            }
            this.InvokeAsync("LogOut", new object[] {
                        applicationId}, this.LogOutOperationCompleted, userState);
        }

        private void OnLogOutOperationCompleted(object arg)
        {
            if (this.LogOutCompleted != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogOutCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url)
        {
            if (url == null || url == string.Empty)
            {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (wsUri.Port >= 1024
                        && string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }
            return false;
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://lorbenia/2011/11/iam/authorization")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public class TokenDescriptor
    {
        private string tokenCheckField;

        private string tokenIdField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string TokenCheck
        {
            get
            {
                return this.tokenCheckField;
            }
            set
            {
                this.tokenCheckField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string TokenId
        {
            get
            {
                return this.tokenIdField;
            }
            set
            {
                this.tokenIdField = value;
            }
        }
    }
}

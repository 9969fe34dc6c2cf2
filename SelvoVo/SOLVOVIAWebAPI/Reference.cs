namespace SelvoVo.SOLVOVIAWebAPI {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebAPISoap", Namespace="http://www.mojadobrafirma.pl/WebAPI/")]
    public class WebAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SOLVOVIADajKontrahentaOperationCompleted;

        private System.Threading.SendOrPostCallback SOLVOVIADajKontrahentowOperationCompleted;

        private System.Threading.SendOrPostCallback SOLVOVIADopiszModyfikujKontrahentaOperationCompleted;

        private System.Threading.SendOrPostCallback SOLVOVIAUsunKontrahentaOperationCompleted;

        private System.Threading.SendOrPostCallback SOLVOVIADajRejestryFakturOperationCompleted;

        private System.Threading.SendOrPostCallback SOLVOVIADajFakturyWystawioneWMiesiacuOperationCompleted;

        private System.Threading.SendOrPostCallback SOLVOVIAZapamietajFaktureOperationCompleted;

        private System.Threading.SendOrPostCallback SOLVOVIAZapamietajKorekteOperationCompleted;

        private System.Threading.SendOrPostCallback SOLVOVIAUsunFaktureOperationCompleted;

        private System.Threading.SendOrPostCallback SOLVOVIARodzajeZdarzenVATOperationCompleted;

        private System.Threading.SendOrPostCallback SOLVOVIAZapiszWierszPkPiROperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WebAPI() {
            this.Url = global::SelvoVo.Properties.Settings.Default.SelvoVo_SOLVOVIAWebAPI_WebAPI;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event SOLVOVIADajKontrahentaCompletedEventHandler SOLVOVIADajKontrahentaCompleted;
        
        /// <remarks/>
        public event SOLVOVIADajKontrahentowCompletedEventHandler SOLVOVIADajKontrahentowCompleted;
        
        /// <remarks/>
        public event SOLVOVIADopiszModyfikujKontrahentaCompletedEventHandler SOLVOVIADopiszModyfikujKontrahentaCompleted;
        
        /// <remarks/>
        public event SOLVOVIAUsunKontrahentaCompletedEventHandler SOLVOVIAUsunKontrahentaCompleted;
        
        /// <remarks/>
        public event SOLVOVIADajRejestryFakturCompletedEventHandler SOLVOVIADajRejestryFakturCompleted;
        
        /// <remarks/>
        public event SOLVOVIADajFakturyWystawioneWMiesiacuCompletedEventHandler SOLVOVIADajFakturyWystawioneWMiesiacuCompleted;
        
        /// <remarks/>
        public event SOLVOVIAZapamietajFaktureCompletedEventHandler SOLVOVIAZapamietajFaktureCompleted;
        
        /// <remarks/>
        public event SOLVOVIAZapamietajKorekteCompletedEventHandler SOLVOVIAZapamietajKorekteCompleted;
        
        /// <remarks/>
        public event SOLVOVIAUsunFaktureCompletedEventHandler SOLVOVIAUsunFaktureCompleted;
        
        /// <remarks/>
        public event SOLVOVIARodzajeZdarzenVATCompletedEventHandler SOLVOVIARodzajeZdarzenVATCompleted;
        
        /// <remarks/>
        public event SOLVOVIAZapiszWierszPkPiRCompletedEventHandler SOLVOVIAZapiszWierszPkPiRCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.mojadobrafirma.pl/WebAPI/SOLVOVIADajKontrahenta", RequestNamespace="http://www.mojadobrafirma.pl/WebAPI/", ResponseNamespace="http://www.mojadobrafirma.pl/WebAPI/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLVOVIAKontrahent SOLVOVIADajKontrahenta(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, string KontrahentIdentyfikator) {
            object[] results = this.Invoke("SOLVOVIADajKontrahenta", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI,
                        KontrahentIdentyfikator});
            return ((SOLVOVIAKontrahent)(results[0]));
        }
        
        /// <remarks/>
        public void SOLVOVIADajKontrahentaAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, string KontrahentIdentyfikator) {
            this.SOLVOVIADajKontrahentaAsync(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, KontrahentIdentyfikator, null);
        }
        
        /// <remarks/>
        public void SOLVOVIADajKontrahentaAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, string KontrahentIdentyfikator, object userState) {
            if ((this.SOLVOVIADajKontrahentaOperationCompleted == null)) {
                this.SOLVOVIADajKontrahentaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOLVOVIADajKontrahentaOperationCompleted);
            }
            this.InvokeAsync("SOLVOVIADajKontrahenta", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI,
                        KontrahentIdentyfikator}, this.SOLVOVIADajKontrahentaOperationCompleted, userState);
        }
        
        private void OnSOLVOVIADajKontrahentaOperationCompleted(object arg) {
            if ((this.SOLVOVIADajKontrahentaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOLVOVIADajKontrahentaCompleted(this, new SOLVOVIADajKontrahentaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.mojadobrafirma.pl/WebAPI/SOLVOVIADajKontrahentow", RequestNamespace="http://www.mojadobrafirma.pl/WebAPI/", ResponseNamespace="http://www.mojadobrafirma.pl/WebAPI/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLVOVIAKontrahent[] SOLVOVIADajKontrahentow(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI) {
            object[] results = this.Invoke("SOLVOVIADajKontrahentow", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI});
            return ((SOLVOVIAKontrahent[])(results[0]));
        }
        
        /// <remarks/>
        public void SOLVOVIADajKontrahentowAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI) {
            this.SOLVOVIADajKontrahentowAsync(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, null);
        }
        
        /// <remarks/>
        public void SOLVOVIADajKontrahentowAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, object userState) {
            if ((this.SOLVOVIADajKontrahentowOperationCompleted == null)) {
                this.SOLVOVIADajKontrahentowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOLVOVIADajKontrahentowOperationCompleted);
            }
            this.InvokeAsync("SOLVOVIADajKontrahentow", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI}, this.SOLVOVIADajKontrahentowOperationCompleted, userState);
        }
        
        private void OnSOLVOVIADajKontrahentowOperationCompleted(object arg) {
            if ((this.SOLVOVIADajKontrahentowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOLVOVIADajKontrahentowCompleted(this, new SOLVOVIADajKontrahentowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.mojadobrafirma.pl/WebAPI/SOLVOVIADopiszModyfikujKontrahenta", RequestNamespace="http://www.mojadobrafirma.pl/WebAPI/", ResponseNamespace="http://www.mojadobrafirma.pl/WebAPI/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SOLVOVIADopiszModyfikujKontrahenta(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, SOLVOVIAKontrahent kontrahent) {
            object[] results = this.Invoke("SOLVOVIADopiszModyfikujKontrahenta", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI,
                        kontrahent});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SOLVOVIADopiszModyfikujKontrahentaAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, SOLVOVIAKontrahent kontrahent) {
            this.SOLVOVIADopiszModyfikujKontrahentaAsync(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, kontrahent, null);
        }
        
        /// <remarks/>
        public void SOLVOVIADopiszModyfikujKontrahentaAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, SOLVOVIAKontrahent kontrahent, object userState) {
            if ((this.SOLVOVIADopiszModyfikujKontrahentaOperationCompleted == null)) {
                this.SOLVOVIADopiszModyfikujKontrahentaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOLVOVIADopiszModyfikujKontrahentaOperationCompleted);
            }
            this.InvokeAsync("SOLVOVIADopiszModyfikujKontrahenta", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI,
                        kontrahent}, this.SOLVOVIADopiszModyfikujKontrahentaOperationCompleted, userState);
        }
        
        private void OnSOLVOVIADopiszModyfikujKontrahentaOperationCompleted(object arg) {
            if ((this.SOLVOVIADopiszModyfikujKontrahentaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOLVOVIADopiszModyfikujKontrahentaCompleted(this, new SOLVOVIADopiszModyfikujKontrahentaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.mojadobrafirma.pl/WebAPI/SOLVOVIAUsunKontrahenta", RequestNamespace="http://www.mojadobrafirma.pl/WebAPI/", ResponseNamespace="http://www.mojadobrafirma.pl/WebAPI/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SOLVOVIAUsunKontrahenta(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, string KontrahentIdentyfikator) {
            object[] results = this.Invoke("SOLVOVIAUsunKontrahenta", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI,
                        KontrahentIdentyfikator});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SOLVOVIAUsunKontrahentaAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, string KontrahentIdentyfikator) {
            this.SOLVOVIAUsunKontrahentaAsync(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, KontrahentIdentyfikator, null);
        }
        
        /// <remarks/>
        public void SOLVOVIAUsunKontrahentaAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, string KontrahentIdentyfikator, object userState) {
            if ((this.SOLVOVIAUsunKontrahentaOperationCompleted == null)) {
                this.SOLVOVIAUsunKontrahentaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOLVOVIAUsunKontrahentaOperationCompleted);
            }
            this.InvokeAsync("SOLVOVIAUsunKontrahenta", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI,
                        KontrahentIdentyfikator}, this.SOLVOVIAUsunKontrahentaOperationCompleted, userState);
        }
        
        private void OnSOLVOVIAUsunKontrahentaOperationCompleted(object arg) {
            if ((this.SOLVOVIAUsunKontrahentaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOLVOVIAUsunKontrahentaCompleted(this, new SOLVOVIAUsunKontrahentaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.mojadobrafirma.pl/WebAPI/SOLVOVIADajRejestryFaktur", RequestNamespace="http://www.mojadobrafirma.pl/WebAPI/", ResponseNamespace="http://www.mojadobrafirma.pl/WebAPI/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLVOVIARejestr[] SOLVOVIADajRejestryFaktur(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI) {
            object[] results = this.Invoke("SOLVOVIADajRejestryFaktur", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI});
            return ((SOLVOVIARejestr[])(results[0]));
        }
        
        /// <remarks/>
        public void SOLVOVIADajRejestryFakturAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI) {
            this.SOLVOVIADajRejestryFakturAsync(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, null);
        }
        
        /// <remarks/>
        public void SOLVOVIADajRejestryFakturAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, object userState) {
            if ((this.SOLVOVIADajRejestryFakturOperationCompleted == null)) {
                this.SOLVOVIADajRejestryFakturOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOLVOVIADajRejestryFakturOperationCompleted);
            }
            this.InvokeAsync("SOLVOVIADajRejestryFaktur", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI}, this.SOLVOVIADajRejestryFakturOperationCompleted, userState);
        }
        
        private void OnSOLVOVIADajRejestryFakturOperationCompleted(object arg) {
            if ((this.SOLVOVIADajRejestryFakturCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOLVOVIADajRejestryFakturCompleted(this, new SOLVOVIADajRejestryFakturCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.mojadobrafirma.pl/WebAPI/SOLVOVIADajFakturyWystawioneWMiesiacu", RequestNamespace="http://www.mojadobrafirma.pl/WebAPI/", ResponseNamespace="http://www.mojadobrafirma.pl/WebAPI/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLVOVIAFaktura[] SOLVOVIADajFakturyWystawioneWMiesiacu(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, int miesiac, int rok, string rejestr) {
            object[] results = this.Invoke("SOLVOVIADajFakturyWystawioneWMiesiacu", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI,
                        miesiac,
                        rok,
                        rejestr});
            return ((SOLVOVIAFaktura[])(results[0]));
        }
        
        /// <remarks/>
        public void SOLVOVIADajFakturyWystawioneWMiesiacuAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, int miesiac, int rok, string rejestr) {
            this.SOLVOVIADajFakturyWystawioneWMiesiacuAsync(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, miesiac, rok, rejestr, null);
        }
        
        /// <remarks/>
        public void SOLVOVIADajFakturyWystawioneWMiesiacuAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, int miesiac, int rok, string rejestr, object userState) {
            if ((this.SOLVOVIADajFakturyWystawioneWMiesiacuOperationCompleted == null)) {
                this.SOLVOVIADajFakturyWystawioneWMiesiacuOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOLVOVIADajFakturyWystawioneWMiesiacuOperationCompleted);
            }
            this.InvokeAsync("SOLVOVIADajFakturyWystawioneWMiesiacu", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI,
                        miesiac,
                        rok,
                        rejestr}, this.SOLVOVIADajFakturyWystawioneWMiesiacuOperationCompleted, userState);
        }
        
        private void OnSOLVOVIADajFakturyWystawioneWMiesiacuOperationCompleted(object arg) {
            if ((this.SOLVOVIADajFakturyWystawioneWMiesiacuCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOLVOVIADajFakturyWystawioneWMiesiacuCompleted(this, new SOLVOVIADajFakturyWystawioneWMiesiacuCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.mojadobrafirma.pl/WebAPI/SOLVOVIAZapamietajFakture", RequestNamespace="http://www.mojadobrafirma.pl/WebAPI/", ResponseNamespace="http://www.mojadobrafirma.pl/WebAPI/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SOLVOVIAZapamietajFakture(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, SOLVOVIAFaktura faktura) {
            object[] results = this.Invoke("SOLVOVIAZapamietajFakture", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI,
                        faktura});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SOLVOVIAZapamietajFaktureAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, SOLVOVIAFaktura faktura) {
            this.SOLVOVIAZapamietajFaktureAsync(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, faktura, null);
        }
        
        /// <remarks/>
        public void SOLVOVIAZapamietajFaktureAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, SOLVOVIAFaktura faktura, object userState) {
            if ((this.SOLVOVIAZapamietajFaktureOperationCompleted == null)) {
                this.SOLVOVIAZapamietajFaktureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOLVOVIAZapamietajFaktureOperationCompleted);
            }
            this.InvokeAsync("SOLVOVIAZapamietajFakture", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI,
                        faktura}, this.SOLVOVIAZapamietajFaktureOperationCompleted, userState);
        }
        
        private void OnSOLVOVIAZapamietajFaktureOperationCompleted(object arg) {
            if ((this.SOLVOVIAZapamietajFaktureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOLVOVIAZapamietajFaktureCompleted(this, new SOLVOVIAZapamietajFaktureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.mojadobrafirma.pl/WebAPI/SOLVOVIAZapamietajKorekte", RequestNamespace="http://www.mojadobrafirma.pl/WebAPI/", ResponseNamespace="http://www.mojadobrafirma.pl/WebAPI/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SOLVOVIAZapamietajKorekte(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, SOLVOVIAKorekta korekta) {
            object[] results = this.Invoke("SOLVOVIAZapamietajKorekte", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI,
                        korekta});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SOLVOVIAZapamietajKorekteAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, SOLVOVIAKorekta korekta) {
            this.SOLVOVIAZapamietajKorekteAsync(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, korekta, null);
        }
        
        /// <remarks/>
        public void SOLVOVIAZapamietajKorekteAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, SOLVOVIAKorekta korekta, object userState) {
            if ((this.SOLVOVIAZapamietajKorekteOperationCompleted == null)) {
                this.SOLVOVIAZapamietajKorekteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOLVOVIAZapamietajKorekteOperationCompleted);
            }
            this.InvokeAsync("SOLVOVIAZapamietajKorekte", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI,
                        korekta}, this.SOLVOVIAZapamietajKorekteOperationCompleted, userState);
        }
        
        private void OnSOLVOVIAZapamietajKorekteOperationCompleted(object arg) {
            if ((this.SOLVOVIAZapamietajKorekteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOLVOVIAZapamietajKorekteCompleted(this, new SOLVOVIAZapamietajKorekteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.mojadobrafirma.pl/WebAPI/SOLVOVIAUsunFakture", RequestNamespace="http://www.mojadobrafirma.pl/WebAPI/", ResponseNamespace="http://www.mojadobrafirma.pl/WebAPI/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SOLVOVIAUsunFakture(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, int miesiac, int rok, string rejestr, int nrFaktury) {
            object[] results = this.Invoke("SOLVOVIAUsunFakture", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI,
                        miesiac,
                        rok,
                        rejestr,
                        nrFaktury});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SOLVOVIAUsunFaktureAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, int miesiac, int rok, string rejestr, int nrFaktury) {
            this.SOLVOVIAUsunFaktureAsync(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, miesiac, rok, rejestr, nrFaktury, null);
        }
        
        /// <remarks/>
        public void SOLVOVIAUsunFaktureAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, int miesiac, int rok, string rejestr, int nrFaktury, object userState) {
            if ((this.SOLVOVIAUsunFaktureOperationCompleted == null)) {
                this.SOLVOVIAUsunFaktureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOLVOVIAUsunFaktureOperationCompleted);
            }
            this.InvokeAsync("SOLVOVIAUsunFakture", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI,
                        miesiac,
                        rok,
                        rejestr,
                        nrFaktury}, this.SOLVOVIAUsunFaktureOperationCompleted, userState);
        }
        
        private void OnSOLVOVIAUsunFaktureOperationCompleted(object arg) {
            if ((this.SOLVOVIAUsunFaktureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOLVOVIAUsunFaktureCompleted(this, new SOLVOVIAUsunFaktureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.mojadobrafirma.pl/WebAPI/SOLVOVIARodzajeZdarzenVAT", RequestNamespace="http://www.mojadobrafirma.pl/WebAPI/", ResponseNamespace="http://www.mojadobrafirma.pl/WebAPI/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLVOVIARodzajZdarzVAT[] SOLVOVIARodzajeZdarzenVAT(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI) {
            object[] results = this.Invoke("SOLVOVIARodzajeZdarzenVAT", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI});
            return ((SOLVOVIARodzajZdarzVAT[])(results[0]));
        }
        
        /// <remarks/>
        public void SOLVOVIARodzajeZdarzenVATAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI) {
            this.SOLVOVIARodzajeZdarzenVATAsync(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, null);
        }
        
        /// <remarks/>
        public void SOLVOVIARodzajeZdarzenVATAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, object userState) {
            if ((this.SOLVOVIARodzajeZdarzenVATOperationCompleted == null)) {
                this.SOLVOVIARodzajeZdarzenVATOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOLVOVIARodzajeZdarzenVATOperationCompleted);
            }
            this.InvokeAsync("SOLVOVIARodzajeZdarzenVAT", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI}, this.SOLVOVIARodzajeZdarzenVATOperationCompleted, userState);
        }
        
        private void OnSOLVOVIARodzajeZdarzenVATOperationCompleted(object arg) {
            if ((this.SOLVOVIARodzajeZdarzenVATCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOLVOVIARodzajeZdarzenVATCompleted(this, new SOLVOVIARodzajeZdarzenVATCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.mojadobrafirma.pl/WebAPI/SOLVOVIAZapiszWierszPkPiR", RequestNamespace="http://www.mojadobrafirma.pl/WebAPI/", ResponseNamespace="http://www.mojadobrafirma.pl/WebAPI/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SOLVOVIAZapiszWierszPkPiR(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, SOLVOVIAWierszPKPiR w) {
            object[] results = this.Invoke("SOLVOVIAZapiszWierszPkPiR", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI,
                        w});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SOLVOVIAZapiszWierszPkPiRAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, SOLVOVIAWierszPKPiR w) {
            this.SOLVOVIAZapiszWierszPkPiRAsync(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, w, null);
        }
        
        /// <remarks/>
        public void SOLVOVIAZapiszWierszPkPiRAsync(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, SOLVOVIAWierszPKPiR w, object userState) {
            if ((this.SOLVOVIAZapiszWierszPkPiROperationCompleted == null)) {
                this.SOLVOVIAZapiszWierszPkPiROperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOLVOVIAZapiszWierszPkPiROperationCompleted);
            }
            this.InvokeAsync("SOLVOVIAZapiszWierszPkPiR", new object[] {
                        UserDoSerwisu,
                        PasswordDoSerwisu,
                        UserAPI,
                        PasswordAPI,
                        w}, this.SOLVOVIAZapiszWierszPkPiROperationCompleted, userState);
        }
        
        private void OnSOLVOVIAZapiszWierszPkPiROperationCompleted(object arg) {
            if ((this.SOLVOVIAZapiszWierszPkPiRCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOLVOVIAZapiszWierszPkPiRCompleted(this, new SOLVOVIAZapiszWierszPkPiRCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mojadobrafirma.pl/WebAPI/")]
    public class SOLVOVIAKontrahent {
        
        private string identyfikatorField;
        
        private string nazwaPelnaField;
        
        private string ulica_NrDomuField;
        
        private string kod_MiejscowoscField;
        
        private string nIPField;
        
        private string emailField;
        
        private string errorField;
        
        /// <remarks/>
        public string Identyfikator {
            get {
                return this.identyfikatorField;
            }
            set {
                this.identyfikatorField = value;
            }
        }
        
        /// <remarks/>
        public string NazwaPelna {
            get {
                return this.nazwaPelnaField;
            }
            set {
                this.nazwaPelnaField = value;
            }
        }
        
        /// <remarks/>
        public string Ulica_NrDomu {
            get {
                return this.ulica_NrDomuField;
            }
            set {
                this.ulica_NrDomuField = value;
            }
        }
        
        /// <remarks/>
        public string Kod_Miejscowosc {
            get {
                return this.kod_MiejscowoscField;
            }
            set {
                this.kod_MiejscowoscField = value;
            }
        }
        
        /// <remarks/>
        public string NIP {
            get {
                return this.nIPField;
            }
            set {
                this.nIPField = value;
            }
        }
        
        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SOLVOVIADajKontrahentaCompletedEventHandler(object sender, SOLVOVIADajKontrahentaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SOLVOVIADajKontrahentaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SOLVOVIADajKontrahentaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SOLVOVIAKontrahent Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SOLVOVIAKontrahent)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SOLVOVIADajKontrahentowCompletedEventHandler(object sender, SOLVOVIADajKontrahentowCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SOLVOVIADajKontrahentowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SOLVOVIADajKontrahentowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SOLVOVIAKontrahent[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SOLVOVIAKontrahent[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SOLVOVIADopiszModyfikujKontrahentaCompletedEventHandler(object sender, SOLVOVIADopiszModyfikujKontrahentaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SOLVOVIADopiszModyfikujKontrahentaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SOLVOVIADopiszModyfikujKontrahentaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SOLVOVIAUsunKontrahentaCompletedEventHandler(object sender, SOLVOVIAUsunKontrahentaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SOLVOVIAUsunKontrahentaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SOLVOVIAUsunKontrahentaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SOLVOVIADajRejestryFakturCompletedEventHandler(object sender, SOLVOVIADajRejestryFakturCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SOLVOVIADajRejestryFakturCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SOLVOVIADajRejestryFakturCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SOLVOVIARejestr[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SOLVOVIARejestr[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SOLVOVIADajFakturyWystawioneWMiesiacuCompletedEventHandler(object sender, SOLVOVIADajFakturyWystawioneWMiesiacuCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SOLVOVIADajFakturyWystawioneWMiesiacuCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SOLVOVIADajFakturyWystawioneWMiesiacuCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SOLVOVIAFaktura[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SOLVOVIAFaktura[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SOLVOVIAZapamietajFaktureCompletedEventHandler(object sender, SOLVOVIAZapamietajFaktureCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SOLVOVIAZapamietajFaktureCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SOLVOVIAZapamietajFaktureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SOLVOVIAZapamietajKorekteCompletedEventHandler(object sender, SOLVOVIAZapamietajKorekteCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SOLVOVIAZapamietajKorekteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SOLVOVIAZapamietajKorekteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SOLVOVIAUsunFaktureCompletedEventHandler(object sender, SOLVOVIAUsunFaktureCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SOLVOVIAUsunFaktureCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SOLVOVIAUsunFaktureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SOLVOVIARodzajeZdarzenVATCompletedEventHandler(object sender, SOLVOVIARodzajeZdarzenVATCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SOLVOVIARodzajeZdarzenVATCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SOLVOVIARodzajeZdarzenVATCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SOLVOVIARodzajZdarzVAT[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SOLVOVIARodzajZdarzVAT[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SOLVOVIAZapiszWierszPkPiRCompletedEventHandler(object sender, SOLVOVIAZapiszWierszPkPiRCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SOLVOVIAZapiszWierszPkPiRCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SOLVOVIAZapiszWierszPkPiRCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}

/*
 * SOAP 1.1 client for the online service, built on SoapHttpClientProtocol, plus the data types its
 * messages carry. Each web method passes its arguments to Invoke, which sends them as
 * document/literal wrapped XML in the service namespace. Invoke returns the response's members in
 * order: the method's result first, then its out parameters. A session Guid from LogIn or
 * LogInAnonymous is what SendComment and SearchSubtitles pass back to the same service.
 */
namespace WinUI.WS {
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Client of the online service: sign-in, comments and the search for subtitles by video hash.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://www.caption-service.example/")]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Service() {
            // The URL is read once, here, so a later change to the setting reaches only Services
            // created after it.
            this.Url = global::WinUI.Properties.Settings.Default.WS_Service;
        }
        
        /// <remarks>
        /// Wrong credentials give false with no error; a client that is too old gets
        /// WS_Errors.NewVersionRequired.
        /// </remarks>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.caption-service.example/LogIn", RequestNamespace="http://www.caption-service.example/", ResponseNamespace="http://www.caption-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LogIn(string username, string password, string version, out System.Guid session, out string error) {
            // Invoke blocks until the answer arrives. A SOAP fault or an HTTP failure is thrown as
            // an exception rather than reported through the error out parameter.
            object[] results = this.Invoke("LogIn", new object[] {
                        username,
                        password,
                        version});
            // The indexes follow the response order: 0 is the bool result, 1 the session, 2 the
            // error. An element the answer leaves out comes back as its default, for example null
            // for error after a successful sign-in.
            session = ((System.Guid)(results[1]));
            error = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.caption-service.example/LogInAnonymous", RequestNamespace="http://www.caption-service.example/", ResponseNamespace="http://www.caption-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LogInAnonymous(string version, out System.Guid session, out string error) {
            object[] results = this.Invoke("LogInAnonymous", new object[] {
                        version});
            session = ((System.Guid)(results[1]));
            error = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.caption-service.example/SendComment", RequestNamespace="http://www.caption-service.example/", ResponseNamespace="http://www.caption-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SendComment(System.Guid session, string subject, string email, string message, out string error) {
            object[] results = this.Invoke("SendComment", new object[] {
                        session,
                        subject,
                        email,
                        message});
            // With only one out parameter, error sits right after the result.
            error = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.caption-service.example/SearchSubtitles", RequestNamespace="http://www.caption-service.example/", ResponseNamespace="http://www.caption-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SearchSubtitles(System.Guid session, string videoHash, out Subtitle[] subtitles, out string error) {
            object[] results = this.Invoke("SearchSubtitles", new object[] {
                        session,
                        videoHash});
            // Cast from whatever the answer held. Callers tell a failed search from one that found
            // nothing by the bool result and error, not by this array.
            subtitles = ((Subtitle[])(results[1]));
            error = ((string)(results[2]));
            return ((bool)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.caption-service.example/")]
    public class Subtitle {
        public string Title { get; set; }
        public int Year { get; set; }
        /// <summary>
        /// A byte, so a count above 255 cannot be carried.
        /// </summary>
        public byte NumberOfDiscs { get; set; }
        public MediaType MediaType { get; set; }
        public SubtitleLanguage Language { get; set; }
        public SubtitleType SubtitleType { get; set; }
        public int Size { get; set; }
        public int Downloads { get; set; }
        public int Votes { get; set; }
        public float Rate { get; set; }
        public string Publisher { get; set; }
        public System.DateTime Created { get; set; }
        /// <summary>
        /// IsNullable lets Season and Episode travel as nil elements, so a subtitle without them
        /// deserializes as null rather than 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? Season { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? Episode { get; set; }
        public bool IsLinked { get; set; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.caption-service.example/")]
    public enum MediaType {
        /// <summary>
        /// Enum members travel as their names. Text that matches no member makes deserialization of
        /// the whole answer fail.
        /// </summary>
        CD,
        DVD,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.caption-service.example/")]
    public enum SubtitleLanguage {
        Slovenian,
        English,
        Croatian,
        Serbian,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.caption-service.example/")]
    public enum SubtitleType {
        Srt,
        Sub,
        Ssa,
    }
}

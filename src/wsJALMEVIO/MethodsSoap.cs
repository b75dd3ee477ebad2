#pragma warning disable 1591

namespace Zaltelin.wsJALMEVIO {
    using System.Data;
    
    
    /// <summary>
    /// ConfigurationName is the name that an endpoint's contract setting in the application
    /// configuration must match. Namespace is the contract's XML namespace, which the Action URIs
    /// below repeat as their prefix.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.eventservice.example/", ConfigurationName="wsJALMEVIO.MethodsSoap")]
    public interface MethodsSoap {
        
        /// <summary>
        /// Sends two strings and gets one string back. The layout of that string is set by the
        /// service, and nothing in this contract checks its content.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getEventos", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getEventos(string user, string pass);
        
        /// <summary>
        /// The Async twins carry only an OperationContract with the same Action as their blocking
        /// partner. WCF treats each pair as one operation, and the Task completes with the reply
        /// value.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getEventos", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getEventosAsync(string user, string pass);
        
        /// <summary>
        /// Takes the same credential pair as getEventos plus an integer idEvento. Because idEvento
        /// is a non-nullable int, it is always serialized, zero included.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getEventosDashboardID", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getEventosDashboardID(string user, string pass, int idEvento);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getEventosDashboardID", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getEventosDashboardIDAsync(string user, string pass, int idEvento);
        
        /// <summary>
        /// Differs from getEventosDashboardID only in taking a string databaseNome where that
        /// operation takes the integer, so picking the wrong one sends a different message.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getEventosDashboardDB", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getEventosDashboardDB(string user, string pass, string databaseNome);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getEventosDashboardDB", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getEventosDashboardDBAsync(string user, string pass, string databaseNome);
        
        /// <summary>
        /// getChatBot, getChatBot2 and getChatBot3 take identical arguments; only the Action tells
        /// them apart, and getChatBot3 also returns a DataTable.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getChatBot", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getChatBot(string user, string pass, string feira, string dado);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getChatBot", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getChatBotAsync(string user, string pass, string feira, string dado);
        
        /// <summary>
        /// Has exactly the same parameter list as getChatBot. Sharing it does not link them, so a
        /// parameter change on either operation must be mirrored in its own method here.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getChatBot2", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getChatBot2(string user, string pass, string feira, string dado);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getChatBot2", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getChatBot2Async(string user, string pass, string feira, string dado);
        
        /// <summary>
        /// The DataTable result is read through the table's own XML serialization. The reply
        /// carries the schema alongside the rows, so the table arrives with its columns defined,
        /// which is why System.Data is imported.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getChatBot3", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable getChatBot3(string user, string pass, string feira, string dado);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getChatBot3", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> getChatBot3Async(string user, string pass, string feira, string dado);
        
        /// <summary>
        /// Takes a databaseName plus cpf and email strings. getPassword below takes exactly the
        /// same parameters and is told apart from this call only by its Action.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getVisitante", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getVisitante(string user, string pass, string databaseName, string cpf, string email);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getVisitante", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getVisitanteAsync(string user, string pass, string databaseName, string cpf, string email);
        
        /// <summary>
        /// Has the same parameters as getVisitante plus a sixth string, senha. That argument sits
        /// apart from the leading pass argument, so the two must not be swapped.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getUserValid", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getUserValid(string user, string pass, string databaseName, string cpf, string email, string senha);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getUserValid", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getUserValidAsync(string user, string pass, string databaseName, string cpf, string email, string senha);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getPassword", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getPassword(string user, string pass, string databaseName, string cpf, string email);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getPassword", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getPasswordAsync(string user, string pass, string databaseName, string cpf, string email);
        
        /// <summary>
        /// Unlike the flat operations, this one passes a single request object and receives a
        /// single response object that carry the parameters and result. ServiceKnownType adds
        /// MarshalByRefObject to the types the serializer accepts for this operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/imageToByteArray", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [global::System.ServiceModel.ServiceKnownType(typeof(System.MarshalByRefObject))]
        Zaltelin.wsJALMEVIO.imageToByteArrayResponse imageToByteArray(Zaltelin.wsJALMEVIO.imageToByteArrayRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/imageToByteArray", ReplyAction="*")]
        System.Threading.Tasks.Task<Zaltelin.wsJALMEVIO.imageToByteArrayResponse> imageToByteArrayAsync(Zaltelin.wsJALMEVIO.imageToByteArrayRequest request);
        
        /// <summary>
        /// The byteArrayToImageRequest and byteArrayToImageResponse types belong to this operation
        /// only, so imageToByteArray's pair does not fit this Action.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/byteArrayToImage", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [global::System.ServiceModel.ServiceKnownType(typeof(System.MarshalByRefObject))]
        Zaltelin.wsJALMEVIO.byteArrayToImageResponse byteArrayToImage(Zaltelin.wsJALMEVIO.byteArrayToImageRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/byteArrayToImage", ReplyAction="*")]
        System.Threading.Tasks.Task<Zaltelin.wsJALMEVIO.byteArrayToImageResponse> byteArrayToImageAsync(Zaltelin.wsJALMEVIO.byteArrayToImageRequest request);
        
        /// <summary>
        /// Texto and the integer Type are sent as they are. Nothing here limits Type to particular
        /// values, so any int reaches the service.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/CryptoString", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [global::System.ServiceModel.ServiceKnownType(typeof(System.MarshalByRefObject))]
        string CryptoString(string user, string pass, string Texto, int Type);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/CryptoString", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CryptoStringAsync(string user, string pass, string Texto, int Type);
        
        /// <summary>
        /// Carries two secrets: the leading user and pass pair used by the other flat operations,
        /// and a separate password next to cnpj and the integer idEvento.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/LoginExpositor", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [global::System.ServiceModel.ServiceKnownType(typeof(System.MarshalByRefObject))]
        string LoginExpositor(string user, string pass, int idEvento, string cnpj, string password);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/LoginExpositor", ReplyAction="*")]
        System.Threading.Tasks.Task<string> LoginExpositorAsync(string user, string pass, int idEvento, string cnpj, string password);
        
        /// <summary>
        /// Returns a bool. The data argument is sent as a plain string with no format imposed here,
        /// and IdExpositor and IdVisitante go as unchecked ints.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/setVisitantesBeacons", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [global::System.ServiceModel.ServiceKnownType(typeof(System.MarshalByRefObject))]
        bool setVisitantesBeacons(string user, string pass, string databaseName, int IdExpositor, int IdVisitante, string data);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/setVisitantesBeacons", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> setVisitantesBeaconsAsync(string user, string pass, string databaseName, int IdExpositor, int IdVisitante, string data);
        
        /// <summary>
        /// Returns a bool. IdVisitante and Impresora are plain ints, so zero or negative values are
        /// sent without any check on this side.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/setImpresao", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [global::System.ServiceModel.ServiceKnownType(typeof(System.MarshalByRefObject))]
        bool setImpresao(string user, string pass, string databaseName, int IdVisitante, int Impresora);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/setImpresao", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> setImpresaoAsync(string user, string pass, string databaseName, int IdVisitante, int Impresora);
        
        /// <summary>
        /// Takes only the credential pair and databaseName and returns the service's string
        /// unchanged.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getExpositores", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [global::System.ServiceModel.ServiceKnownType(typeof(System.MarshalByRefObject))]
        string getExpositores(string user, string pass, string databaseName);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/getExpositores", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getExpositoresAsync(string user, string pass, string databaseName);
        
        /// <summary>
        /// Breaks the user and pass convention: _server comes first and _user and _pass follow it,
        /// so positional calls copied from other operations would shift every argument. _file is a
        /// plain string with no meaning fixed by this contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/SendMail", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [global::System.ServiceModel.ServiceKnownType(typeof(System.MarshalByRefObject))]
        bool SendMail(string _server, string _user, string _pass, string _subject, string _to, string _from, string _file);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/SendMail", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> SendMailAsync(string _server, string _user, string _pass, string _subject, string _to, string _from, string _file);
        
        /// <summary>
        /// Unlike SendMail, takes a single SendMail2Request and returns a SendMail2Response. Its
        /// parameters cannot be compared with SendMail's list from this signature alone.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/SendMail2", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [global::System.ServiceModel.ServiceKnownType(typeof(System.MarshalByRefObject))]
        Zaltelin.wsJALMEVIO.SendMail2Response SendMail2(Zaltelin.wsJALMEVIO.SendMail2Request request);
        
        /// <summary>
        /// Awaiting the Task yields the same SendMail2Response that the blocking SendMail2 returns,
        /// since both share the Action.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.eventservice.example/SendMail2", ReplyAction="*")]
        System.Threading.Tasks.Task<Zaltelin.wsJALMEVIO.SendMail2Response> SendMail2Async(Zaltelin.wsJALMEVIO.SendMail2Request request);
    }
}

#pragma warning restore 1591

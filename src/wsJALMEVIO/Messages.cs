/*
 * Defines the request and response messages of three wrapped SOAP operations: turning an image
 * into bytes, turning bytes back into an image, and sending a mail. The body of each request sits
 * inside an element named after its operation, and the body of each response sits inside an
 * element with Response appended to that name, all in one namespace. Callers build a request with
 * its value constructor and read the single result field of the matching response.
 */
#pragma warning disable 1591

namespace Zaltelin.wsJALMEVIO {
    using System.ServiceModel;
    using System.Xml.Serialization;

    // Mensajes de las operaciones envueltas de MethodsSoap, como los genera la referencia de servicio.
    [MessageContract(WrapperName="imageToByteArray", WrapperNamespace="http://www.eventservice.example/", IsWrapped=true)]
    public partial class imageToByteArrayRequest {
        [MessageBodyMember(Namespace="http://www.eventservice.example/", Order=0)]
        public System.Drawing.Image imageIn;

        /// <summary>
        /// The empty constructor lets the serializer create the message first and fill its fields
        /// afterwards when reading.
        /// </summary>
        public imageToByteArrayRequest() { }
        public imageToByteArrayRequest(System.Drawing.Image imageIn) { this.imageIn = imageIn; }
    }

    [MessageContract(WrapperName="imageToByteArrayResponse", WrapperNamespace="http://www.eventservice.example/", IsWrapped=true)]
    public partial class imageToByteArrayResponse {
        /// <summary>
        /// The base64Binary data type makes the bytes travel as base64 text inside the element.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.eventservice.example/", Order=0)]
        [XmlElement(DataType="base64Binary")]
        public byte[] imageToByteArrayResult;

        public imageToByteArrayResponse() { }
        public imageToByteArrayResponse(byte[] imageToByteArrayResult) { this.imageToByteArrayResult = imageToByteArrayResult; }
    }

    [MessageContract(WrapperName="byteArrayToImage", WrapperNamespace="http://www.eventservice.example/", IsWrapped=true)]
    public partial class byteArrayToImageRequest {
        /// <summary>
        /// The incoming bytes use the same base64 encoding.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.eventservice.example/", Order=0)]
        [XmlElement(DataType="base64Binary")]
        public byte[] byteArrayIn;

        public byteArrayToImageRequest() { }
        public byteArrayToImageRequest(byte[] byteArrayIn) { this.byteArrayIn = byteArrayIn; }
    }

    [MessageContract(WrapperName="byteArrayToImageResponse", WrapperNamespace="http://www.eventservice.example/", IsWrapped=true)]
    public partial class byteArrayToImageResponse {
        [MessageBodyMember(Namespace="http://www.eventservice.example/", Order=0)]
        public System.Drawing.Image byteArrayToImageResult;

        public byteArrayToImageResponse() { }
        public byteArrayToImageResponse(System.Drawing.Image byteArrayToImageResult) { this.byteArrayToImageResult = byteArrayToImageResult; }
    }

    [MessageContract(WrapperName="SendMail2", WrapperNamespace="http://www.eventservice.example/", IsWrapped=true)]
    public partial class SendMail2Request {
        /// <summary>
        /// Orders 0 to 6 fix the element order inside the SendMail2 wrapper, and the value
        /// constructor takes the same seven strings in that order.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.eventservice.example/", Order=0)]
        public string _server;
        [MessageBodyMember(Namespace="http://www.eventservice.example/", Order=1)]
        public string _user;
        [MessageBodyMember(Namespace="http://www.eventservice.example/", Order=2)]
        public string _pass;
        [MessageBodyMember(Namespace="http://www.eventservice.example/", Order=3)]
        public string _subject;
        [MessageBodyMember(Namespace="http://www.eventservice.example/", Order=4)]
        public string _to;
        [MessageBodyMember(Namespace="http://www.eventservice.example/", Order=5)]
        public string _from;
        [MessageBodyMember(Namespace="http://www.eventservice.example/", Order=6)]
        public string _file;

        public SendMail2Request() { }
        public SendMail2Request(string _server, string _user, string _pass, string _subject, string _to, string _from, string _file) {
            this._server = _server; this._user = _user; this._pass = _pass; this._subject = _subject;
            this._to = _to; this._from = _from; this._file = _file;
        }
    }

    [MessageContract(WrapperName="SendMail2Response", WrapperNamespace="http://www.eventservice.example/", IsWrapped=true)]
    public partial class SendMail2Response {
        [MessageBodyMember(Namespace="http://www.eventservice.example/", Order=0)]
        public bool SendMail2Result;

        public SendMail2Response() { }
        public SendMail2Response(bool SendMail2Result) { this.SendMail2Result = SendMail2Result; }
    }
}

#pragma warning restore 1591

namespace EltaDor.UI.Controllers
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Web;

    [ServiceContract]
    public interface IATControllerService
    {
        /// <summary>
        /// Answers an HTTP GET with the raw string as JSON; all input arrives in the single query
        /// value param.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json, UriTemplate = "ATControllerService/AddOrder?param={param}")]
        string AddOrder(string param);

        /// <summary>
        /// Answers an HTTP GET as AddOrder does, for an order request made by speech recognition.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json, UriTemplate = "ATControllerService/SpeechRecognizationCall?param={param}")]
        string SpeechRecognizationCall(string param);
    }

}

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
        /// Carries no OperationContract attribute, so WCF does not expose it as an operation of
        /// this contract.
        /// </summary>
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json, UriTemplate = "ATControllerService/SpeechRecognizationCall?param={param}")]
        string SpeechRecognizationCall(string param);
    }

}

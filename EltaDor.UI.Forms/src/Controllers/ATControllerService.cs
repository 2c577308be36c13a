/*
 * Declares the WCF web contract and a set of delegate types for UI callbacks. The contract has two
 * GET operations that each take one query parameter and answer in JSON. The delegates cover
 * messages, progress bar updates, opening chart forms and closing a splash form.
 */
using System;
using System.Web;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Web;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Windows.Forms;
using System.Threading;
using EltaDor.Framework.Services;
using Newtonsoft.Json;
using System.Net.Sockets;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility;
using EltaDor.DataFeed;

namespace EltaDor.UI.Controllers
{
    public delegate void DisplayMessageDelegate(string message, bool showInMessageBox, bool isOrderTypeMessage);

    [ServiceContract]
    public interface IATControllerService
    {
        /// <summary>
        /// Mapped to ATControllerService/AddOrder?param=...; with Bare style the returned string is
        /// written as the JSON reply itself, with no wrapper around it.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "ATControllerService/AddOrder?param={param}"
          , BodyStyle = WebMessageBodyStyle.Bare
          , ResponseFormat = WebMessageFormat.Json)]
        string AddOrder(string param);

        /// <summary>
        /// Same shape as AddOrder: one param value read from the query string and a bare JSON
        /// string returned.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "ATControllerService/SpeechRecognizationCall?param={param}"
         , BodyStyle = WebMessageBodyStyle.Bare
         , ResponseFormat = WebMessageFormat.Json)]
        string SpeechRecognizationCall(string param);
    }

    public delegate void IncrementProgressBarValue();

    public delegate void SetPrograssBarMaximumValue(int maxValue);

    public delegate void dlOpenChartForm(Form form, QuotePacket qp, string chartType, bool isAdvance);

    public delegate void splashFormClose(Thread workerThread);
}

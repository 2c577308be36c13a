/*
 * Carries a client code and a report name as two settable string properties, with no logic.
 */
using EltaDor.DAL;
using System.Windows.Forms;
using EltaDor.Utility;
using EltaDor.Framework.Services;
using EltaDor.UI.Controllers;
using Newtonsoft.Json;
using System.IO;

namespace EltaDor.UI.Forms.File
{
    public class CIPReport
    {
        public string ClientCode { get; set; }
        public string ReportName { get; set; }
    }
}

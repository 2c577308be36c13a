/*
 * Holds one CIP record as plain settable properties and has no logic of its own. It carries a
 * session number, a client code, a numeric Source, string fields named Q1A through Q6D2, three
 * option strings and an IP address.
 */
using EltaDor.DAL;
using System.Windows.Forms;
using EltaDor.Utility;
using EltaDor.Framework.Services;
using EltaDor.UI.Controllers;
using Newtonsoft.Json;
using System.IO;
using System.Net;

namespace EltaDor.UI.Forms.File
{
    /// <summary>
    /// Every member is a public auto-property, so Newtonsoft.Json or any caller can read and set
    /// each one by name.
    /// </summary>
    public class CIP
    {
        public string SessionNo { get; set; }
        public string ClientCode { get; set; }
        public int Source { get; set; }
        public string Q1A { get; set; }
        public string Q1B { get; set; }
        public string Q1C { get; set; }
        public string Q2A { get; set; }
        public string Q2B1 { get; set; }
        public string Q2B2 { get; set; }
        public string Q2B3 { get; set; }
        public string Q2B4 { get; set; }
        public string Q2B5 { get; set; }
        public string Q2C { get; set; }
        public string Q2D { get; set; }
        public string Q3 { get; set; }
        public string Q4 { get; set; }
        public string Q5 { get; set; }
        public string Q6A1 { get; set; }
        public string Q6A2 { get; set; }
        public string Q6B1 { get; set; }
        public string Q6B2 { get; set; }
        public string Q6C1 { get; set; }
        public string Q6C2 { get; set; }
        public string Q6D1 { get; set; }
        public string Q6D2 { get; set; }
        public string Opt1 { get; set; }
        public string Opt2 { get; set; }
        public string Opt3 { get; set; }
        public string IPAddress { get; set; }

        /// <summary>
        /// Sets every string property to an empty string and Source to 0. Code that reads any field
        /// of a new instance therefore gets an empty string rather than null, including fields that
        /// a later fill leaves unset.
        /// </summary>
        public CIP()
        {
            SessionNo = string.Empty;
            ClientCode = string.Empty;
            Source = 0;
            Q1A = string.Empty;
            Q1B = string.Empty;
            Q1C = string.Empty;
            Q2A = string.Empty;
            Q2B1 = string.Empty;
            Q2B2 = string.Empty;
            Q2B3 = string.Empty;
            Q2B4 = string.Empty;
            Q2B5 = string.Empty;
            Q2C = string.Empty;
            Q2D = string.Empty;
            Q3 = string.Empty;
            Q4 = string.Empty;
            Q5 = string.Empty;
            Q6A1 = string.Empty;
            Q6A2 = string.Empty;
            Q6B1 = string.Empty;
            Q6B2 = string.Empty;
            Q6C1 = string.Empty;
            Q6C2 = string.Empty;
            Q6D1 = string.Empty;
            Q6D2 = string.Empty;
            Opt1 = string.Empty;
            Opt2 = string.Empty;
            Opt3 = string.Empty;
            IPAddress = string.Empty;
        }


    }
}

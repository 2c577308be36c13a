/*
 * Holds one record of string values for a client and session, plus an integer Source and an IP
 * address, as plain settable properties with no logic of their own. The constructor gives every
 * field a non-null starting value.
 */
namespace EltaDor.UI.Forms.File
{
    public class CIP
    {
        public string SessionNo { get; set; }
        public string ClientCode { get; set; }
        /// <summary>
        /// Source is the only non-string field here, and the constructor starts it at zero.
        /// </summary>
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
        /// <summary>
        /// Stored as a plain string, so nothing here parses it or checks its format.
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// Starts every string property at an empty string and Source at zero, so a new instance
        /// has no null fields. A caller can still assign null later, because the setters do not
        /// check values.
        /// </summary>
        public CIP()
        {
            SessionNo=string.Empty;
            ClientCode=string.Empty;
            Source = 0;
            Q1A=string.Empty;
            Q1B=string.Empty;
            Q1C=string.Empty;
            Q2A=string.Empty;
            Q2B1=string.Empty;
            Q2B2=string.Empty;
            Q2B3=string.Empty;
            Q2B4=string.Empty;
            Q2B5=string.Empty;
            Q2C=string.Empty;
            Q2D=string.Empty;
            Q3=string.Empty;
            Q4=string.Empty;
            Q5=string.Empty;
            Q6A1=string.Empty;
            Q6A2=string.Empty;
            Q6B1=string.Empty;
            Q6B2=string.Empty;
            Q6C1=string.Empty;
            Q6C2=string.Empty;
            Q6D1=string.Empty;
            Q6D2=string.Empty;
            Opt1=string.Empty;
            Opt2=string.Empty;
            Opt3=string.Empty;
            IPAddress=string.Empty;
        }
    }

}

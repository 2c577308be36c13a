/*
 * Pairs a client code with a report name; both stay null until set.
 */
namespace EltaDor.UI.Forms.File
{
    public class CIPReport
    {
        public string ClientCode { get; set; }
        public string ReportName { get; set; }
    }
}

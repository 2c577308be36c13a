namespace EltaDor.UI.Controllers
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Open chart form
    /// </summary>
    /// <param name="objFrm">formIn the form</param>
    /// <param name="objQp">quotePacketIn the ft quote</param>
    /// <param name="str">stringIn the string</param>
    /// <param name="bln">processBooleanIn to process</param>              
    public delegate void dlOpenChartForm(Form objFrm, EltaDor.DataFeed.QuotePacket objQp, string str, Boolean bln);
}

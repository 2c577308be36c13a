namespace EltaDor.UI.CustomControls.SecurityToolbar
{
    /// <summary>
    /// BindData Delegate for R &amp; D Response of Security Tool Bar
    /// </summary>
    public delegate void BindData(string DfcScipcode, string exchange, string scripCode, string Umc, string ISINNo, string shortName, string longName, string InstrumentType,string series);
    /// <summary>
    /// Caption parts for the chosen instrument; expiry date and strike price arrive as strings, not
    /// parsed values.
    /// </summary>
    public delegate void SetCaption(string exchange, string InstrumentType, string InstrumentName, string ISINNo, string Symbol, string Series, string ExpiryDate, string StrikePrice, string OptionType);


    
    


}

using System;

namespace EltaDor.TradeAPI.Entity
{
    /// <summary>
    /// Message identifier type MSG_LOGIN, MSG_ORDER...
    /// </summary>
    public enum MessageIdentifier
    {
        Login = 1000,
        TradePasswordRequired = 2000,
        Order = 1010,
        Report = 1020,
        TradingMessage = 1030,
        FAReports = 1050,
        LiveChat = 2010,
        SquareOffPosition = 1090,
        RMSREQUEST = 1070,
    }
    /// <summary>
    /// Trading type Login, ChangePassword,Logout
    /// </summary>
    public enum TradingType
    {
        Login = 1,
        ChangePassword = 2,
        Logout = 3,
        PlaceOrder = 4,
        ReportRequest = 5,
        TradingMessage = 6,
        FARequest = 7,
        TradePassword = 8,
        LoginWithTradePassword = 9,
        GeneratePassword = 10,
        LiveChatOn = 11,
        RMSRequest = 12,
    }

    /// <summary>
    /// Message Types for trading Servers
    /// </summary>
    public enum MessageType
    {
        Order = 21,
        AssetInfo = 25,
        Trade = 26,
        ProductConversion = 29,
        UpdationInfo = 31,
        ExerciseOrder = 36,
        SpreadOrder = 34,
        Message = 33,
        SaveReport = 32,
        DeliveryReport = 35,
        TradeModify = 38,
        TradeModifyOrder = 23,
        OrderInstructionFA = 51,
        DealerPoolDelete = 52,
        OrderInstructionPickFA = 53,
        OrderInstructionUnPickFA = 54,
        OrderInstructionModifyPickFA = 55,
        OrderInstructionModifyUnPickFA = 56,
        OrderInstructionCancelPickFA = 57,
        OrderInstructionRejectPick = 58,
        TradeInProductConversion = 39,
        MultipleTradeModify = 48,
        MultipleTradeConversion = 49,
        DynamicClientAdd = 9,
        DynamicSwapProfile = 11,
        RejectResponse = 19,
        UpdateRemarks = 45
    }

    /// <summary>
    /// Type of Encryption
    /// </summary>
    public enum EncryptionType
    {
        None = 0,
        DES = 1,
        TripleDES = 2
    }

}

/*
 * Gives fixed integer codes to message identifiers, trading request kinds, server message types
 * and encryption kinds. Every member has an explicit value, so reordering members keeps their
 * numbers, while changing a number changes which name a given integer converts to.
 */
using System;

namespace EltaDor.TradeAPI.Entity
{
    /// <summary>
    /// Message identifier type MSG_LOGIN, MSG_ORDER...
    /// </summary>
    public enum MessageIdentifier
    {
        /// <summary>
        /// Values are distinct but not in declaration order; related names sit near each other,
        /// e.g. Login 1000 and ChangePassword 1001, Report 1020 and ReportMessage 1021.
        /// </summary>
        Login = 1000,
        TradePasswordRequired = 2000,
        Order = 1010,
        Report = 1020,
        TradingMessage = 1030,
        FAReports = 1050,
        LiveChat = 2010,
        SquareOffPosition = 1090,
        RMSREQUEST = 1070,
        // Identifiers the callers of this version name.
        ChangePassword = 1001,
        ReportMessage = 1021,
        NodeReportMessage = 1022,
        SIPOrder = 1011,
        CPModifyFailure = 1012,
        TimeOut = 3000,
        LogInDenied = 3001,
        LogoffRequestFailed = 3002,
        OtherError = 3003,
        LoginWithTradePassword = 2001
    }
    /// <summary>
    /// Trading type Login, ChangePassword,Logout
    /// </summary>
    public enum TradingType
    {
        /// <summary>
        /// Values run from 1 to 26 with no gaps or repeats; casting any other integer gives an
        /// unnamed value rather than an exception.
        /// </summary>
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
        // Trading types the callers of this version name.
        DeadlyLogin = 13,
        EmergencyLogin = 14,
        Modify = 15,
        ModifyMF = 16,
        PlaceOrderMF = 17,
        SIP = 18,
        RELOGIN = 19,
        RESETPASSWORD = 20,
        LOGINSTATUS = 21,
        DEALERLOGINFIELDS = 22,
        LoggedIn = 23,
        AdminLogIn = 24,
        Guest = 25,
        GuestLoggedInRelogin = 26,
    }

    /// <summary>
    /// Message Types for trading Servers
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Values are explicit, distinct and unordered, e.g. TradeModifyOrder is 23 while Order is
        /// 21; a new member needs an unused number, since a repeat would make two names share one
        /// value.
        /// </summary>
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
        UpdateRemarks = 45,
        // Message types the callers of this version name.
        RMSRejection = 60,
        ORDERREVERSE = 61,
        Logoff = 62
    }

    /// <summary>
    /// Type of Encryption
    /// </summary>
    public enum EncryptionType
    {
        /// <summary>
        /// None is 0, the default of an unassigned EncryptionType field, so an uninitialized value
        /// reads as None.
        /// </summary>
        None = 0,
        DES = 1,
        TripleDES = 2,
        Aes_512 = 3
    }

}

/*
 * Lists instrument and market kinds as an enum whose members are numbered from zero in declaration
 * order.
 */
using System;

namespace EltaDor.UI.Utility
{
    /// <summary>
    /// Intruments Type
    /// </summary>
    public enum Instrumenttype
    {
        /// <summary>
        /// All is zero, the value an unset field of this type holds.
        /// </summary>
        All,
        NSEEq,
        NSEFut,
        NSEOpt,
        BSEEq,
        BSEFut,
        BSEOpt,
        MCXFut,
        NCDEXFut,
        Futures,
        Options,
        MCX,
        NCDEX,
        CDNSEFut,
        CDNSEOpt,
        ACE,
        MCXSXFut,
        NSELEq,
        MCXSXEQ,
        MCXSXFOFut,
        MCXSXFOOpt,
        MCXSXOpt,
        CDBSEFut,
        CDBSEOpt,
        MCXOpt,
        OFSNSE,
        NCDEXOpt,
        COMNSE,
        COMBSE

        
    }
    
}

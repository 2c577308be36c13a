/*
 * Serializable bag holding a form type string, a Hashtable, a string-to-bool dictionary and a
 * DataTable, each exposed by a plain get/set property with no logic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using EltaDor.Framework.Controllers;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;

namespace EltaDor.UI.Utility
{
    [Serializable]
    public class WorkspaceDetails
    {
        string _formType;
        Hashtable _workspaceTable;
        /// <summary>
        /// Starts as an empty DataTable, while the Hashtable and the dictionary stay null until
        /// assigned; every setter also accepts null.
        /// </summary>
        DataTable _dtTickerTrade = new DataTable();
        Dictionary<string, bool> _istoolstrip;
        public string FormType
        {
            get { return _formType; }
            set { _formType = value; }
        }

        public Hashtable WorkspaceTable
       {
           get {   return _workspaceTable;}
           set {   _workspaceTable = value;}
       }

        public Dictionary<string, bool> IsToolStrip

        {
            get { return _istoolstrip; }
            set { _istoolstrip = value; }
        }
       public DataTable TickertradeTable
        {
            get {  return _dtTickerTrade; }
            set {   _dtTickerTrade = value;}
        }
    }
}

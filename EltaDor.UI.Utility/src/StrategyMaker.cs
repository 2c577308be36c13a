using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using EltaDor.Framework;
using EltaDor.DAL;

namespace EltaDor.UI.Utility
{
    // To store the information of Strategy Information
    public struct Strategy
    {
        string _strategyName;
        ArrayList _columnDef;
        //Set the strategyName and ColumnDef to corresponding variables when object of this structure are initilised
        public Strategy(string strategyName, ArrayList columndef)
        {
            _strategyName = strategyName;
            _columnDef = columndef;
        }
        ///Returns or sets strategy Name attribute
        public string StrategyName
        {
            get
            {
                // Strategy is a struct, so a copy taken from a list holds its own name; changing
                // that copy does not change the list entry.
                return _strategyName;
            }
            set
            {
                _strategyName = value;
            }
        }
        ///Returns or sets Column Def attribute
        public ArrayList Columndef
        {
            get
            {
                return _columnDef;
            }
            set
            {
                _columnDef = value;
            }
        }

        /// ToString method
        public override string ToString()
        {
            return _strategyName;
        }
    }

//To store the information of Strategy sections
    public struct StrategySections
    {
        string _strategyName;
        ArrayList _StrategyCol;
    //Set the strategyName and StrategyCol to corresponding variables when object of this structure are initilised
        public StrategySections(string strategyName, ArrayList strategyCol)
        {
            _strategyName = strategyName;
            _StrategyCol = strategyCol;
        }
        //Returns or sets strategy Name attribute
        public string StrategyName
        {
            get
            {
                return _strategyName;
            }
            set
            {
                _strategyName = value;
            }
        }
        //Returns or sets StrategyCol attribute
        public ArrayList StrategyCol
        {
            get
            {
                return _StrategyCol;
            }
            set
            {
                _StrategyCol = value;
            }
        }
        //ToString Method
        public override string ToString()
        {
            return _strategyName;
        }

    }

  
    /// <summary>
    /// Instance state builds up across calls, so reuse one SpreadStrategy only when earlier results
    /// are meant to carry over.
    /// </summary>
    public class SpreadStrategy
    {

        private ArrayList _listColumns = new ArrayList();

        List<Strategy> _strategyList = new List<Strategy>();
        List<StrategySections> _strategySections = new List<StrategySections>();
        int _sectionID;
        string _selectedSections;
        //Get the Strategies data table

        public DataTable GetStrategies()
        {
            using (StrategyMakerDAL _objStrategy = new StrategyMakerDAL())
            {
                return _objStrategy.GetStrategies();
            }
        }
        //Get the Columns for Strategy

        public List<Strategy> CreateColumnsForStrategy(Int32 strategyID, string strategyName)
        {
            // Replaced by the data layer result; it only matters if that call throws, and then the
            // using block disposes the data layer object first.
            DataTable dtGet = new DataTable();
            ArrayList ar = new ArrayList();

            using (StrategyMakerDAL _objStrategy = new StrategyMakerDAL())
            {
                dtGet = _objStrategy.GetColumnsForStrategy(strategyID);
            }
            foreach (DataRow row in dtGet.Rows)
                ar.Add(row);
            // A strategy is added only when it has at least one column row, and its column list
            // holds those rows; repeated calls add duplicates to the same shared list.
            if (dtGet.Rows.Count > 0)
                _strategyList.Add(new Strategy(strategyName, ar));


            // The shared list is returned, so the caller sees later additions from other calls.
            return _strategyList;
        }

//To Get the Columns for Strategy ID

        public DataTable GetColumnsForStrategy(Int32 strategyID)
        {
            using (StrategyMakerDAL _strategyMakerDAL = new StrategyMakerDAL())
            {
                DataTable dtColumns = _strategyMakerDAL.GetColumnsForStrategy(strategyID);
                DataTable dtSectionColumns = new DataTable();
                if (dtColumns.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(_selectedSections))
                        _selectedSections = _selectedSections + ",";
                    foreach (DataRow dr in dtColumns.Rows)
                    {
                        _sectionID = Convert.ToInt32(dr["SectionID"]);

                        // Section IDs are joined with a trailing comma, e.g. 3, 7 and 9 give
                        // "3,7,9," before trimming. The field is never reset, so a second call
                        // appends to the IDs of the first.
                        _selectedSections = _selectedSections + _sectionID + ",";
                    }
                    // Drops the final comma, turning "3,7,9," into "3,7,9".
                    if (_selectedSections.Length > 0)
                        _selectedSections = _selectedSections.Remove(_selectedSections.Length - 1, 1);

                    if (_selectedSections != string.Empty)
                    {
                        dtSectionColumns = _strategyMakerDAL.GetColumnsForSections(_selectedSections);
                    }
                }
                // An empty table with no columns comes back when the strategy has no column rows.
                return dtSectionColumns;
            }

        }

    }
}

/*
 * Holds the whole-chart display settings (toolbar and legend visibility, background, grid, legend,
 * axis and Y-label styling) plus two maps keyed by plot-area name. Plots holds one
 * PlotAreaPropertiesDTO per area, and PlotAreas maps an area key to the name shown for it.
 * AddPlotArea and RemovePlotArea keep the two maps in step, creating style entries on demand and
 * numbering volume areas. Clone returns an independent copy, duplicating both maps and each plot
 * style, so an edited copy can be dropped without touching the original.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms.Chart;

namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// [Serializable] lets the binary formatter write every field, private ones included; the
    /// PlotAreaPropertiesDTO values held in _plots are marked serializable too, which that
    /// requires.
    /// </summary>
    [Serializable]
    public class GraphItPropertiesDTO:ICloneable
    {
        #region Variables

        private bool _toolBar=true;
        private string _plotArea="";
        private bool _legends=true;
        private System.Drawing.Color _backGroundCol = System.Drawing.Color.FromArgb(255, 190, 125);
        private bool _horiGridLine = true;
        private bool _vertiGridLine = true;
        private Color _gridLineCol = System.Drawing.Color.Black;
        private int _gridStyle = 1;
        private Color _legendsCol = System.Drawing.Color.Blue;
        private Color _legendsBarCol = System.Drawing.Color.FromArgb(192, 192, 192);
        private string _legendsFontName = "Arial";
        private int _legendsFontSize = 10;
        private bool _showLeftAxes = true;
        private bool _showRightAxes = true;
        private string _plotType = "";
        private Color _axesCol = System.Drawing.Color.Black;
        private string _axesFontName = "";
        private int _axesFontSize = 10;
        private Color _plotAreaCol = System.Drawing.Color.Transparent;
        private Color _yAxeslblCol = System.Drawing.Color.Black;
        private int _yAxeslblSize = 10;
        private string _yAxislblPrece = ".0";
        /// <summary>
        /// Keyed by plot-area name; each value carries that area's own line, bar and fill styling,
        /// and AddPlotArea creates a default one the first time a name is registered.
        /// </summary>
        private Dictionary<string, PlotAreaPropertiesDTO> _plots = new Dictionary<string, PlotAreaPropertiesDTO>();
        /// <summary>
        /// Maps a plot-area key to its display name; the constructor replaces this empty map with
        /// one already holding "Plot Area 1".
        /// </summary>
        private Dictionary<string, string> _plotAreas = new Dictionary<string, string>();
        #endregion

        #region  Constructor

        public GraphItPropertiesDTO()
        {
            // A new object starts with exactly one area, "Plot Area 1", whose key and display name
            // are the same string.
            _plotAreas = new Dictionary<string, string>();
            _plotAreas.Add("Plot Area 1", "Plot Area 1");
        }
        #endregion
        #region Properties

        public Color BackGroundCol
        {
            get
            {
                return _backGroundCol;
            }
            set
            {
                _backGroundCol = value;
            }
        }
        public bool HoriGridLine
        {
            get
            {
                return _horiGridLine;
            }
            set
            {
                _horiGridLine = value;
            }
        }
        public bool VertiGridLine
        {
            get
            {
                return _vertiGridLine;
            }
            set
            {
                _vertiGridLine = value;
            }
        }
        public Color GridLineCol
        {
            get
            {
                return _gridLineCol;
            }
            set
            {
                _gridLineCol = value;
            }
        }
        public int GridStyle
        {
            get
            {
                return _gridStyle;
            }
            set
            {
                _gridStyle = value;
            }
        }
        public Color LegendsCol
        {
            get
            {
                return _legendsCol;
            }
            set
            {
                _legendsCol = value;
            }
        }
        public Color LegendsBarCol
        {
            get
            {
                return _legendsBarCol;
            }
            set
            {
                _legendsBarCol = value;
            }
        }
        public string LegendsFontName
        {
            get
            {
                return _legendsFontName;
            }
            set
            {
                _legendsFontName = value;
            }
        }
        public int LegendsFontSize
        {
            get
            {
                return _legendsFontSize;
            }
            set
            {
                _legendsFontSize = value;
            }
        }
        public bool ShowLeftAxes
        {
            get
            {
                return _showLeftAxes;
            }
            set
            {
                _showLeftAxes = value;
            }
        }
        public bool ShowRightAxes
        {
            get
            {
                return _showRightAxes;
            }
            set
            {
                _showRightAxes = value;
            }
        }
        public Color AxesCol
        {
            get
            {
                return _axesCol;
            }
            set
            {
                _axesCol = value;
            }
        }
        public string AxesFontName
        {
            get
            {
                return _axesFontName;
            }
            set
            {
                _axesFontName = value;
            }
        }
        public int AxesFontSize
        {
            get
            {
                return _axesFontSize;
            }
            set
            {
                _axesFontSize = value;
            }
        }
        public Color PlotAreaCol
        {
            get
            {
                return _plotAreaCol;
            }
            set
            {
                _plotAreaCol = value;
            }
        }
        public Color YAxeslblCol
        {
            get
            {
                return _yAxeslblCol;
            }
            set
            {
                _yAxeslblCol = value;
            }
        }
        public int YAxeslblSize
        {
            get
            {
                return _yAxeslblSize;
            }
            set
            {
                _yAxeslblSize = value;
            }
        }
        public string YAxislblPrece
        {
            get
            {
                return _yAxislblPrece;
            }
            set
            {
                _yAxislblPrece = value;
            }
        }
        public string PlotType
        {
            get
            {
                return _plotType;
            }
            set
            {
                _plotType = value;
            }
        }
        public bool Legends
        {
            get
            {
                return _legends;
            }
            set
            {
                _legends = value;
            }
        }
        public bool ToolBar
        {
            get
            {
                return _toolBar;
            }
            set
            {
                _toolBar = value;
            }
        }
        public string PlotArea
        {
            get
            {
                return _plotArea;
            }
            set
            {
                _plotArea = value;
            }
        }

        /// <summary>
        /// There is no setter, so callers can add, change or remove entries but cannot swap the
        /// dictionary; only AddPlotArea (when it is null) and Clone assign a new one.
        /// </summary>
        public Dictionary<string, PlotAreaPropertiesDTO> Plots
        {
            get
            {
                return _plots;
            }
        }

        public Dictionary<string, string> PlotAreas
        {
            get
            {
                return _plotAreas;
            }
        }

        #endregion
        #region Methods
        public void SaveState()
        {
            
        }    
        /// <summary>
        /// Registers a plot area. Volume areas also get a display-name entry numbered from the
        /// current map size, and every new name, volume or not, gets a default style in Plots.
        /// Example: with only "Plot Area 1" present, adding "Price [Vol]" as a volume area stores
        /// "Price [Vol]" -&gt; "Plot Area 2". Names already present are left as they are in both
        /// maps, so repeating a call has no effect.
        /// </summary>
        public void AddPlotArea(string plotAreaName, bool isVolumePlotArea)
        {
            string Name = "Plot Area ";
            // Recreates the default single-entry map when it is null, so the ContainsKey and Count
            // calls below have an object to work on.
            if (_plotAreas == null)
            {
                _plotAreas = new Dictionary<string, string>();
                _plotAreas.Add("Plot Area 1", "Plot Area 1");
            }
            if (isVolumePlotArea && !_plotAreas.ContainsKey(plotAreaName))
            {
                // The number follows Keys.Count at the time of the call, not the numbers already
                // in use, and display names are never checked for uniqueness.
                Name += (_plotAreas.Keys.Count+1).ToString();
                _plotAreas.Add(plotAreaName,Name);
            }
            if (_plots == null)
            {
                _plots = new Dictionary<string,PlotAreaPropertiesDTO>();
            }
            if (!_plots.ContainsKey(plotAreaName))
            {
                _plots.Add(plotAreaName, new PlotAreaPropertiesDTO());
            }
            
        }
        /// <summary>
        /// Drops a plot area's styles along with its " [Vol]" companion. The companion is removed
        /// from Plots only when the base name itself is there, while its PlotAreas entry is removed
        /// either way; the base name's own PlotAreas entry stays. Dictionary.Remove just returns
        /// false for an absent key, so a missing companion does not throw; a null name throws from
        /// ContainsKey.
        /// </summary>
        public void RemovePlotArea(string plotAreaName)
        {
            try
            {
                if (_plots.ContainsKey(plotAreaName))
                {
                    _plots.Remove(plotAreaName);
                    _plots.Remove(plotAreaName + " [Vol]");
                }
                if (_plotAreas.ContainsKey(plotAreaName + " [Vol]"))
                {
                    _plotAreas.Remove(plotAreaName + " [Vol]");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region "ICloneable.Clone implementation"
        /// <summary>
        /// MemberwiseClone copies every scalar field but would share the two dictionaries, so both
        /// are rebuilt. PlotAreas gets a new dictionary with the same string pairs, and Plots gets
        /// each style duplicated through Copy, with null entries kept as null. A null map on the
        /// source stays null on the copy, because MemberwiseClone already copied the null
        /// reference.
        /// </summary>
        public object Clone()
        {
            GraphItPropertiesDTO x = (GraphItPropertiesDTO)MemberwiseClone();
            if (_plotAreas != null)
            {
                x._plotAreas = new Dictionary<string, string>(_plotAreas);
            }
            if (_plots != null)
            {
                x._plots = new Dictionary<string, PlotAreaPropertiesDTO>();
                foreach (KeyValuePair<string, PlotAreaPropertiesDTO> plot in _plots)
                {
                    x._plots.Add(plot.Key, plot.Value == null ? null : plot.Value.Copy());
                }
            }
            return x;
        }
        #endregion
    }
}

/*
 * A plain data holder with no behavior that stores one annotation's geometry and values as
 * strings, its colors as System.Drawing.Color and its editing options as flags.
 */
using System.Drawing;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// One drawn annotation of a chart as the chart layout file keeps it.
    /// </summary>
    public class AnnotationDetails
    {
        public string AnnotationType { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// These size, position and value fields are text, so callers must parse them; nothing here
        /// checks their format.
        /// </summary>
        public string Bottom { get; set; }
        public string Height { get; set; }
        public string LineWidth { get; set; }
        public string Right { get; set; }
        public string Width { get; set; }
        public string X { get; set; }
        public string Y { get; set; }
        public string XValue { get; set; }
        public string YValue { get; set; }
        /// <summary>
        /// Until set, both colors are Color.Empty and every flag below is false.
        /// </summary>
        public Color LineColor { get; set; }
        public Color BackColor { get; set; }
        public bool Visible { get; set; }
        public bool AllowPathEditing { get; set; }
        public bool AllowSelecting { get; set; }
        public bool AllowMoving { get; set; }
        public bool IsSizeAlwaysRelative { get; set; }
        public bool AllowTextEditing { get; set; }
    }
}

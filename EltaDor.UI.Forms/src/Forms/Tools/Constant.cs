namespace EltaDor.UI.Forms
{
    /// <summary>
    /// Names used in the customize XML files (CustomizeColor, CustomizeFont, CustomizeLayout) and in
    /// the keys of CustomizeDO.ViewCustomizeDetails.
    /// </summary>
    public static class Constant
    {
        // Attribute name of a view's own colours.
        public const string VIEW_ATTRIBUTE = "View";
        // Key suffixes ("viewId~Font", "viewId~Layout").
        public const string VIEW_ATTRIBUTE_FONT = "Font";
        public const string VIEW_ATTRIBUTE_LAYOUT = "Layout";
        // Values of an Attribute's "prop": which colours can be edited.
        public const string APPLY_PROP_BACKGROUND = "Background";
        public const string APPLY_PROP_FORGRAUND = "Foreground";
        public const string APPLY_PROP_BOTH = "Both";
    }
}

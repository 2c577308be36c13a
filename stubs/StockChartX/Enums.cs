// Stand-in for the enumerations of the StockChartX ActiveX chart type library (STOCKCHARTXLib),
// which can't be had: only the members the chart forms name. Names that the forms use for the same
// kind of chart object stand for one value.
namespace STOCKCHARTXLib
{
    /// <summary>
    /// Kind of an object on the chart, as GetObjectCount, RemoveObject and the item events give it.
    /// </summary>
    public enum ObjectType
    {
        otIndicator = 1,
        oIndicatorBase = otIndicator,
        objTypeIndicator = otIndicator,
        otTrendLine = 2,
        oTrendLine = otTrendLine,
        USERTRENDLINE = otTrendLine,
        otUserIndicator = 3,
        otUserLine = 4,
        objTypeCompareSeries = otUserLine,
        otUserBars = 5,
        otComparisonLabel = 6,
        objFreeText = 7,
        USERTEXT = objFreeText,
        oUserObject = 8,
        objTypeFibonacciFan = 9,
        objTypeFibonacciRetracement = 10,
        objTypeTickTickerPattern = 11,
        BUSINESSPARSER = 12
    }

    /// <summary>
    /// Price styles in the order EnumPriceStyles reports them; the forms cast a combo index to it.
    /// </summary>
    public enum PriceStyle
    {
        Standard,
        PointAndFigure,
        Renko,
        Kagi,
        ThreeLineBreak,
        Equivolume,
        EquivolumeShadow,
        CandleVolume
    }

    /// <summary>
    /// Index of a price style parameter for set_PriceStyleParam.
    /// </summary>
    public enum PriceStyleParamType
    {
        psReversalAmount = 1,
        psReversalPercent = 2
    }

    public enum Indicator
    {
        iCustom = 1
    }

    /// <summary>
    /// Index of an indicator property for get_IndPropInt: the period is property 2, and for a few
    /// indicators property 3.
    /// </summary>
    public enum StockChartIndicatorPropertyType
    {
        ipPeriod = 2,
        pPeriodDiv = 3
    }

    /// <summary>
    /// Property of a custom indicator set through AddCustomIndDlgIndProp*; pNumeric is the period.
    /// </summary>
    public enum ParamType
    {
        pDlgCaption = 1,
        pNumeric = 2,
        pRightShifts = 4,
        pRange = 5
    }

    /// <summary>
    /// Drawing style of a price series; a series never given one is drawn as a line (0).
    /// </summary>
    public enum SeriesType
    {
        BarCHart = 1,
        CandleStick = 2
    }

    /// <summary>
    /// Line studies DrawLineStudy draws; the forms use two names for the Fibonacci retracement and
    /// the quadrant lines.
    /// </summary>
    public enum StudyType
    {
        stEllipse = 1,
        stRectangle,
        stSpeedLines,
        stGannFan,
        stFibonacciArcs,
        stFibonacciFan,
        stFibonacciRetrace,
        stFibonacciRetracements = stFibonacciRetrace,
        stFibonacciTimeZone,
        stTironeLevels,
        stQuadLines,
        stQuadrantLines = stQuadLines,
        stRaffRegression,
        stErrorChannels
    }
}

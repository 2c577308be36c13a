// Stand-in for the event argument classes and handler delegates of the StockChartX ActiveX wrapper
// (AxSTOCKCHARTXLib), which can't be had: only the fields the chart forms read.
using STOCKCHARTXLib;

namespace AxSTOCKCHARTXLib
{
    public delegate void _DStockChartXEvents_SelectSeriesEventHandler(object sender, _DStockChartXEvents_SelectSeriesEvent e);
    public delegate void _DStockChartXEvents_EnumPriceStyleEventHandler(object sender, _DStockChartXEvents_EnumPriceStyleEvent e);
    public delegate void _DStockChartXEvents_EnumSeriesEventHandler(object sender, _DStockChartXEvents_EnumSeriesEvent e);
    public delegate void _DStockChartXEvents_MouseMoveEventHandler(object sender, _DStockChartXEvents_MouseMoveEvent e);
    public delegate void _DStockChartXEvents_ItemLeftClickEventHandler(object sender, _DStockChartXEvents_ItemLeftClickEvent e);
    public delegate void _DStockChartXEvents_ItemRightClickEventHandler(object sender, _DStockChartXEvents_ItemRightClickEvent e);
    public delegate void _DStockChartXEvents_ItemMouseMoveEventHandler(object sender, _DStockChartXEvents_ItemMouseMoveEvent e);
    public delegate void _DStockChartXEvents_PaintEventHandler(object sender, _DStockChartXEvents_PaintEvent e);
    public delegate void _DStockChartXEvents_UserDrawingCompleteEventHandler(object sender, _DStockChartXEvents_UserDrawingCompleteEvent e);
    public delegate void _DStockChartXEvents_DeleteSeriesEventHandler(object sender, _DStockChartXEvents_DeleteSeriesEvent e);
    public delegate void _DStockChartXEvents_OnKeyUpEventHandler(object sender, _DStockChartXEvents_OnKeyUpEvent e);

    public class _DStockChartXEvents_SelectSeriesEvent
    {
        public string name;

        public _DStockChartXEvents_SelectSeriesEvent(string name)
        {
            this.name = name;
        }
    }

    public class _DStockChartXEvents_EnumPriceStyleEvent
    {
        public string priceStyleName;

        public _DStockChartXEvents_EnumPriceStyleEvent(string priceStyleName)
        {
            this.priceStyleName = priceStyleName;
        }
    }

    public class _DStockChartXEvents_EnumSeriesEvent
    {
        public string name;
        public int panel;
        public int typeOfSeries;

        public _DStockChartXEvents_EnumSeriesEvent(string name, int panel, int typeOfSeries)
        {
            this.name = name;
            this.panel = panel;
            this.typeOfSeries = typeOfSeries;
        }
    }

    /// <summary>
    /// The mouse position: pixel row y and the record under the pointer.
    /// </summary>
    public class _DStockChartXEvents_MouseMoveEvent
    {
        public int y;
        public int record;

        public _DStockChartXEvents_MouseMoveEvent(int y, int record)
        {
            this.y = y;
            this.record = record;
        }
    }

    public class _DStockChartXEvents_ItemLeftClickEvent
    {
        public ObjectType objectType;
        public string name;

        public _DStockChartXEvents_ItemLeftClickEvent(ObjectType objectType, string name)
        {
            this.objectType = objectType;
            this.name = name;
        }
    }

    public class _DStockChartXEvents_ItemRightClickEvent
    {
        public ObjectType objectType;
        public string name;

        public _DStockChartXEvents_ItemRightClickEvent(ObjectType objectType, string name)
        {
            this.objectType = objectType;
            this.name = name;
        }
    }

    public class _DStockChartXEvents_ItemMouseMoveEvent
    {
    }

    public class _DStockChartXEvents_PaintEvent
    {
        public int panel;

        public _DStockChartXEvents_PaintEvent(int panel)
        {
            this.panel = panel;
        }
    }

    public class _DStockChartXEvents_UserDrawingCompleteEvent
    {
    }

    public class _DStockChartXEvents_DeleteSeriesEvent
    {
    }

    public class _DStockChartXEvents_OnKeyUpEvent
    {
    }
}

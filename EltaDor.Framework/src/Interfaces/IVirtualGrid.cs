/*
 * Contract for a virtual grid built on the Syncfusion grid. InitializeGrid returns a Form for a
 * given background color and selection mode. Other members set column widths, frozen regions,
 * colors, row height, context menu and border style. RefreshGrid redraws either the whole grid or
 * one row, and can also select that row.
 */
namespace EltaDor.Framework.Interfaces
{
    using Syncfusion.Windows.Forms.Grid;
    using System.Drawing;
    using System.Windows.Forms;

    public interface IVirtualGrid
    {
        Form InitializeGrid(Color _backGroundColor, bool multipleRowSelection);
        void FreezeColumnTill(int tillColIndex);
        void FreezeRegion(int rowIndex, int colIndex);
        int GetFrozenColumnCount();
        int GetSelectedcolumnIndexOnClick();
        void RefreshGrid();
        void RefreshGrid(int rowIndex, bool fullGrid, bool selectRow);
        void SelectRow(int rowIndex);
        void ReSetColumnWidths();
        void SetBackColor(Color color);
        void SetColumnWidth(int colIndex);
        void SetColumnWidth(int colIndex, int width);
        /// <summary>
        /// This overload differs from SetColumnWidth(int, int) only by its bool parameter, so the
        /// type of the argument picks the overload.
        /// </summary>
        void SetColumnWidth(int colIndex, bool isHeaderSize);
        void SetForeColor(Color color);
        void SetContextMenu(object contextMenu);
        void SetRowsHeight(string ViewName);
        void UpdateScrollBar();

        GridBorderStyle VirtualGridBorderStyle { get; set; }
    }

}

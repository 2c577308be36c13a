/*
 * Extends IBaseView with settable column lists, a read-only ColumnProfile, and a selected-item
 * lookup.
 */
namespace EltaDor.Framework.Interfaces
{
    using EltaDor.Framework.Services;
    using System.Collections;

    public interface IView : IBaseView
    {
        ArrayList AvailableColumns { get; set; }
        ColumnProfile ViewColumnProfile { get; }
        ArrayList SelectedColumns { get; set; }
        object GetSelectedItem();

    }
}

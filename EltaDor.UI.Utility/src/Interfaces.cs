/*
 * Declares print and workspace save and restore contracts, the latter passing state as a
 * Hashtable.
 */
using System.Collections;
using System.Windows.Forms;

namespace EltaDor.UI.Utility
{
    public interface IPrintable
    {
        void Print();
        void PrintPreview();
    }
    public interface IWorkspace
    {
        Hashtable SaveWorkspaceDetails();
        void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance);
    }
}

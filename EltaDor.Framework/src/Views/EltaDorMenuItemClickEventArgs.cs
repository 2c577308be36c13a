/*
 * Carries a menu click to its handlers: the view, the menu item description and the form that
 * raised it. All three are fixed in the constructor and exposed read-only. The type does not
 * derive from EventArgs.
 */
using EltaDor.Framework.Interfaces;
using System.Windows.Forms;

namespace EltaDor.Framework.Views
{
    public class EltaDorMenuItemClickEventArgs
    {
        private IView _view;
        private MenuItemDescription _mnuDesc;
        private Form _callingform;
        public EltaDorMenuItemClickEventArgs(IView view, MenuItemDescription mnuDesc, Form Callingform)
        {
            _view = view;
            _mnuDesc = mnuDesc;
            _callingform = Callingform;
        }

        public IView View
        {
            get { return _view; }
        }

        public MenuItemDescription MnuDesc
        {
            get { return _mnuDesc; }
        }

        public Form CallingForm
        {
            get
            {
                return _callingform;
            }
        }

    }
}

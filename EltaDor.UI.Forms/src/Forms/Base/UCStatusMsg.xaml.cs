/*
 * A WPF user control whose constructor only loads its XAML-defined layout.
 */
using System.Windows.Controls;
namespace EltaDor.UI.Forms.Base
{
    public partial class UCStatusMsg : UserControl
    {
        public UCStatusMsg()
        {
            InitializeComponent();
        }
    }
}

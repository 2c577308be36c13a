using System.Windows.Forms;

using EltaDor.Framework.Interfaces;

namespace EltaDor.Framework.Services
{
	/// <summary>
    /// This class is used in cases where a specific behavior(in terms of context menu) is expected from forms.
	/// Hence this defines base methods that need to be overridden.
	/// </summary>
	public class BaseContextMenuMapper
	{
		/// <summary>
		/// This method gets the context menu items for a particular context menu available in the form.
		/// This method needs to be implemented in the derived classes.
		/// </summary>
		/// <param name="requestingForm">This gives the requested form</param>
		/// <param name="requestingView">This gives the view of the result form</param>
		public virtual void GetMenus( Form requestingForm,IBaseView requestingView)
		{
		}			
	}
}

using EltaDor.Framework.Services;

namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// Context Menu mapping class
    /// </summary>
    internal partial class ContextMenuMapper : BaseContextMenuMapper
    {
    }
}

namespace EltaDor.UI.CustomControls
{
    public partial class SecurityToolBar
    {
    }
}

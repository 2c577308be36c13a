/*
 * Declares two delegate signatures: one passes a scrip's source, codes and names, and the other
 * takes no arguments.
 */
namespace EltaDor.UI.CustomControls
{
  public delegate void SecurityToolBarDelegate(string srcName, string scripCode,  string umcCode, string shortName, string longName);
  public delegate void SecurityToolBarRefresh();

}

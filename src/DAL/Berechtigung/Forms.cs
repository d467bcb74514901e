/*
 * Shows the Berechtigung table as a printable grid titled "Berechtigungen"; unlike the other
 * tables, its name carries no company prefix.
 */
using DAL.Common.Forms;
using DAL.Firmendaten;

namespace DAL.Berechtigung.Forms
{
  public class BerechtigungenControl : ControlPrint
  {
    public BerechtigungenControl( FirmenDaten FirmenDaten )
      : base( FirmenDaten, "Berechtigung", "Berechtigungen" )
    {
    }
  }
}

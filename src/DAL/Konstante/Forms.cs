/*
 * Provides two grid screens over the company's constants table. KonstanteControl allows edits,
 * while KonstanteDruckControl shows the same table read-only as a printable list.
 */
using DAL.Common.Forms;
using DAL.Firmendaten;

namespace DAL.Konstante.Forms
{
  public class KonstanteControl : ControlPrint
  {
    public KonstanteControl( FirmenDaten FirmenDaten )
      : base( FirmenDaten, FirmenDaten.Tabellennamen.Konstantentabelle, "Konstanten" )
    {
    }
  }

  public class KonstanteDruckControl : ControlPrint
  {
    public KonstanteDruckControl( FirmenDaten FirmenDaten )
      : base( FirmenDaten, FirmenDaten.Tabellennamen.Konstantentabelle, "Konstantenliste" )
    {
      Grid.ReadOnly = true;
    }
  }
}

/*
 * Declares two stock-ledger screens that take a company's FirmenDaten and show their class names
 * as titles.
 */
using ApplicationBase;
using DAL.Firmendaten;

namespace DAL.Lagerbuchhaltung.Forms
{
  public class LagerbewegungsControl : ControlBase
  {
    public LagerbewegungsControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class StücklängenControl : ControlBase
  {
    public StücklängenControl( FirmenDaten FirmenDaten )
    {
    }
  }
}

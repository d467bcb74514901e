/*
 * Declares three ordering screens that take a company's FirmenDaten and keep their class names as
 * titles, adding nothing to ControlBase.
 */
using ApplicationBase;
using DAL.Firmendaten;

namespace DAL.Bestellwesen.Forms
{
  public class ArtikelinfoControl : ControlBase
  {
    public ArtikelinfoControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class BestellListenControl : ControlBase
  {
    public BestellListenControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class BestellvorschlagControl : ControlBase
  {
    public BestellvorschlagControl( FirmenDaten FirmenDaten )
    {
    }
  }
}

/*
 * A ControlBase screen; its constructor takes the company data and keeps nothing.
 */
using ApplicationBase;
using DAL.Firmendaten;

namespace DAL.Vertreterprovision.Forms
{
  public class VertreterprovisionControl : ControlBase
  {
    public VertreterprovisionControl( FirmenDaten FirmenDaten )
    {
    }
  }
}

/*
 * Declares RechnungsanschriftControl, which takes a company's FirmenDaten and keeps its class name
 * as title.
 */
using ApplicationBase;
using DAL.Firmendaten;

namespace DAL.Rechnungsanschrift.Forms
{
  public class RechnungsanschriftControl : ControlBase
  {
    public RechnungsanschriftControl( FirmenDaten FirmenDaten )
    {
    }
  }
}

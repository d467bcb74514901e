/*
 * Declares EinkaufskonditionControl, which takes a company's FirmenDaten and keeps its class name
 * as title.
 */
using ApplicationBase;
using DAL.Firmendaten;

namespace DAL.Einkaufskondition.Forms
{
  public class EinkaufskonditionControl : ControlBase
  {
    public EinkaufskonditionControl( FirmenDaten FirmenDaten )
    {
    }
  }
}

/*
 * A ControlBase screen whose constructor accepts the company data and ignores it.
 */
using ApplicationBase;
using DAL.Firmendaten;

namespace DAL.Verkaufskondition.Forms
{
  public class VerkaufskonditionControl : ControlBase
  {
    public VerkaufskonditionControl( FirmenDaten FirmenDaten )
    {
    }
  }
}

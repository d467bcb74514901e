/*
 * A ControlBase screen whose constructor ignores the company data it receives.
 */
using ApplicationBase;
using DAL.Firmendaten;

namespace DAL.Verwaltung.Forms
{
  public class CheckDatabaseControl : ControlBase
  {
    public CheckDatabaseControl( FirmenDaten FirmenDaten )
    {
    }
  }
}

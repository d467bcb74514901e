/*
 * Declares SicherungControl, built from the database and the master data rather than from one
 * company's data, with its class name as title.
 */
using ApplicationBase;

namespace DAL.Masterdaten.Forms
{
  public class SicherungControl : ControlBase
  {
    public SicherungControl( DBAL.Database Database, MasterDaten MasterDaten )
    {
    }
  }
}

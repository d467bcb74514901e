/*
 * Declares three invoice-journal screens for one company. Each accepts FirmenDaten without storing
 * it and shows its class name as title, adding nothing to ControlBase.
 */
using ApplicationBase;
using DAL.Firmendaten;

namespace DAL.Rechnungsjournal.Forms
{
  public class RechnungsjournalControl : ControlBase
  {
    public RechnungsjournalControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class OffenePostenControl : ControlBase
  {
    public OffenePostenControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class MahnungDruckControl : ControlBase
  {
    public MahnungDruckControl( FirmenDaten FirmenDaten )
    {
    }
  }
}

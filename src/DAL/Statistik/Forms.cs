/*
 * Screen classes for statistics, overviews and lists. Each one is a ControlBase whose constructor
 * takes the company data and does nothing with it. None of the constructors names a base
 * constructor, so C# runs ControlBase's parameterless one. As a result, no class adds controls,
 * data or state beyond what ControlBase sets up. All thirteen have the same shape, so a caller can
 * build any of them the same way from one FirmenDaten.
 */
using ApplicationBase;
using DAL.Firmendaten;

namespace DAL.Statistik.Forms
{
  public class RechnungsjournalÜbersichtControl : ControlBase
  {
    public RechnungsjournalÜbersichtControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class KundenkontenÜbersichtControl : ControlBase
  {
    public KundenkontenÜbersichtControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class OffenePostenÜbersichtControl : ControlBase
  {
    public OffenePostenÜbersichtControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class ProvisionenÜbersichtControl : ControlBase
  {
    public ProvisionenÜbersichtControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class LagerbewegungenÜbersichtControl : ControlBase
  {
    public LagerbewegungenÜbersichtControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class InventurÜbersichtControl : ControlBase
  {
    public InventurÜbersichtControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class ProvisionsabrechnungControl : ControlBase
  {
    public ProvisionsabrechnungControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class CSVExportControl : ControlBase
  {
    public CSVExportControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class Kundenstatistik : ControlBase
  {
    public Kundenstatistik( FirmenDaten FirmenDaten )
    {
    }
  }

  public class Artikelstatistik : ControlBase
  {
    public Artikelstatistik( FirmenDaten FirmenDaten )
    {
    }
  }

  public class LagerlisteControl : ControlBase
  {
    public LagerlisteControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class Lagerbewegungsliste : ControlBase
  {
    public Lagerbewegungsliste( FirmenDaten FirmenDaten )
    {
    }
  }

  public class CocaColaStatistik : ControlBase
  {
    public CocaColaStatistik( FirmenDaten FirmenDaten )
    {
    }
  }
}

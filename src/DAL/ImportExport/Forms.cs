/*
 * Declares the import and export screens for one company. Each takes a company's FirmenDaten
 * without keeping it and has the class name that ControlBase puts in Titel, so the window header
 * reads, for example, "ExportControl".
 */
using ApplicationBase;
using DAL.Firmendaten;

namespace DAL.ImportExport.Forms
{
  public class ExportControl : ControlBase
  {
    public ExportControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class ExportSerienbriefControl : ControlBase
  {
    public ExportSerienbriefControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class ExportAdressendateiControl : ControlBase
  {
    public ExportAdressendateiControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class ExportScannerArtikelstammControl : ControlBase
  {
    public ExportScannerArtikelstammControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class ImportControl : ControlBase
  {
    public ImportControl( FirmenDaten FirmenDaten )
    {
    }
  }
}

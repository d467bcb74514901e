/*
 * Declares three master-data processing screens that accept a company's FirmenDaten and keep their
 * class names as titles; none adds behaviour to ControlBase.
 */
using ApplicationBase;
using DAL.Firmendaten;

namespace DAL.Stammdaten.Forms
{
  public class PreisListenAenderung : ControlBase
  {
    public PreisListenAenderung( FirmenDaten FirmenDaten )
    {
    }
  }

  public class MoosburgerExcelVerarbeitung : ControlBase
  {
    public MoosburgerExcelVerarbeitung( FirmenDaten FirmenDaten )
    {
    }
  }

  public class BarcodeCS1504Einlesen : ControlBase
  {
    public BarcodeCS1504Einlesen( FirmenDaten FirmenDaten )
    {
    }
  }
}

/*
 * Declares the stock and inventory screens for one company. None of them adds content or behaviour
 * to ControlBase. Each accepts FirmenDaten without storing it and shows its class name, such as
 * "InventurControl", as its title.
 */
using ApplicationBase;
using DAL.Firmendaten;

namespace DAL.Inventur.Forms
{
  public class ArtikelbestandControl : ControlBase
  {
    public ArtikelbestandControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class InventurControl : ControlBase
  {
    public InventurControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class NegativBestandNullControl : ControlBase
  {
    public NegativBestandNullControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class ArtikelbestandlisteControl : ControlBase
  {
    public ArtikelbestandlisteControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class InventurlisteControl : ControlBase
  {
    public InventurlisteControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class InventurAbwertungControl : ControlBase
  {
    public InventurAbwertungControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class InventurLöschenControl : ControlBase
  {
    public InventurLöschenControl( FirmenDaten FirmenDaten )
    {
    }
  }
}

/*
 * Declares the configuration screens for one company, each keeping its class name as title.
 * TagesabschlussControl here is a separate class from the one in DAL.Auftrag.Forms, so code that
 * uses both needs the namespace.
 */
using ApplicationBase;
using DAL.Firmendaten;

namespace DAL.Konfiguration.Forms
{
  public class Belegnummern : ControlBase
  {
    public Belegnummern( FirmenDaten FirmenDaten )
    {
    }
  }

  public class Belegdruck : ControlBase
  {
    public Belegdruck( FirmenDaten FirmenDaten )
    {
    }
  }

  public class Auftragsbearbeitung : ControlBase
  {
    public Auftragsbearbeitung( FirmenDaten FirmenDaten )
    {
    }
  }

  public class FormulartexteControl : ControlBase
  {
    public FormulartexteControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class FremdSprachenFormularTexteControl : ControlBase
  {
    public FremdSprachenFormularTexteControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class TagesabschlussControl : ControlBase
  {
    public TagesabschlussControl( FirmenDaten FirmenDaten )
    {
    }
  }
}

/*
 * Declares the order screens, each built from a company's FirmenDaten, which none of them keeps.
 * Only AuftragControl sets its own title, from the Kopfzeilenart passed in. Every other control
 * here keeps the class name that ControlBase puts in Titel and adds no content or behaviour.
 */
using ApplicationBase;
using DAL.Firmendaten;
using DAL.Auftrag;

namespace DAL.Auftrag.Forms
{
  public class AuftragControl : ControlBase
  {
    public AuftragControl( FirmenDaten FirmenDaten, Kopfzeilenart Kopfzeilenart )
    {
      // Uses the Kopfzeilenart's ToString text, so one class shows a different window title for
      // each header kind.
      Titel = Kopfzeilenart.ToString();
    }
  }

  public class RESchnellerfassungControl : ControlBase
  {
    /// <summary>
    /// Titel stays "RESchnellerfassungControl", and that text becomes the window header in
    /// SwitchTo.
    /// </summary>
    public RESchnellerfassungControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class AngebotSchnellerfassungControl : ControlBase
  {
    public AngebotSchnellerfassungControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class AngebotsListenControl : ControlBase
  {
    public AngebotsListenControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class AngebotAuftragserstellungControl : ControlBase
  {
    public AngebotAuftragserstellungControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class FakturierungsfreigabeControl : ControlBase
  {
    public FakturierungsfreigabeControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class MaterialPreiseAktualisierenControl : ControlBase
  {
    public MaterialPreiseAktualisierenControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class MaterialscheinAuftragserstellungControl : ControlBase
  {
    public MaterialscheinAuftragserstellungControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class MaterialListenControl : ControlBase
  {
    public MaterialListenControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class AuftragsListenControl : ControlBase
  {
    public AuftragsListenControl( FirmenDaten FirmenDaten )
    {
    }
  }

  /// <summary>
  /// Shares its name with the class in DAL.Konfiguration.Forms, so code that uses both must qualify
  /// them by namespace.
  /// </summary>
  public class TagesabschlussControl : ControlBase
  {
    public TagesabschlussControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class FibuControl : ControlBase
  {
    public FibuControl( FirmenDaten FirmenDaten )
    {
    }
  }
}

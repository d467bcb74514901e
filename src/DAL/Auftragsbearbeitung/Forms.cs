/*
 * Declares the document-processing screens for one company. The copy and archive controls take
 * their title from the Kopfzeilenart passed in. WiederholungsdruckControl retitles itself on
 * activation from the arguments of the command that opened it.
 */
using System;
using ApplicationBase;
using DAL.Firmendaten;
using DAL.Auftrag;

namespace DAL.Auftragsbearbeitung.Forms
{
  public class KopfzeileKopierenControl : ControlBase
  {
    public KopfzeileKopierenControl( FirmenDaten FirmenDaten, Kopfzeilenart Kopfzeilenart )
    {
      Titel = Kopfzeilenart.ToString();
    }
  }

  public class KopfzeileArchivierenControl : ControlBase
  {
    public KopfzeileArchivierenControl( FirmenDaten FirmenDaten, Kopfzeilenart Kopfzeilenart )
    {
      Titel = Kopfzeilenart.ToString();
    }
  }

  public class WiederholungsdruckControl : ControlBase
  {
    public WiederholungsdruckControl( FirmenDaten FirmenDaten )
    {
    }

    /// <summary>
    /// SwitchTo calls this before reading Titel, so a WiederholungsdruckEventArg with Belegart
    /// "Rechnung" yields the header "Wiederholungsdruck Rechnung". Other EventArgs leave the
    /// previous title in place.
    /// </summary>
    public override void Aktivieren( EventArgs e )
    {
      WiederholungsdruckEventArg w = e as WiederholungsdruckEventArg;
      if ( w != null )
        Titel = "Wiederholungsdruck " + w.Belegart;
    }
  }

  public class StapeldruckControl : ControlBase
  {
    public StapeldruckControl( FirmenDaten FirmenDaten )
    {
    }
  }

  public class ZusammenfassendeRechnungDruckControl : ControlBase
  {
    public ZusammenfassendeRechnungDruckControl( FirmenDaten FirmenDaten )
    {
    }
  }
}

using System;
using System.Windows.Forms;
using DAL.Common.Forms;
using DAL.Firmendaten;

namespace DAL.Kontakt.Forms
{
  public class AktivitätPanel : Panel
  {
    public event EventHandler ForwardActivity, BackwardActivity;
  }

  public class KontakteControl : ControlPrint
  {
    public AktivitätPanel AktivitätenControl = new AktivitätPanel();

    public KontakteControl( FirmenDaten FirmenDaten )
      : base( FirmenDaten, FirmenDaten.Tabellennamen.Adresstabelle, "Adressen" )
    {
    }

    public void AktivitätSelected( object sender, EventArgs e )
    {
    }
  }
}

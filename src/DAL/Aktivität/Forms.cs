using System;
using DAL.Common.Forms;
using DAL.Firmendaten;

namespace DAL.Aktivität.Forms
{
  public class AktivitätenControl : ControlPrint
  {
    public event EventHandler AktivitätSelected;

    public AktivitätenControl( FirmenDaten FirmenDaten )
      : base( FirmenDaten, FirmenDaten.Tabellennamen.Tabelle( "Aktivitaeten" ), "Aktivitäten" )
    {
    }

    public void ExternForwardActivity_Click( object sender, EventArgs e )
    {
    }

    public void ExternBackwardActivity_Click( object sender, EventArgs e )
    {
    }
  }
}

/*
 * Lists a company's activities through ControlPrint. The rows are filtered to those dated from
 * Datenbegrenzung.Datum.Ab on and, unless all users are chosen, to the user filter. The filter is
 * rebuilt on construction, on each activation and whenever the company's user filter changes. Row
 * moves are reported through AktivitätSelected, and the two Extern handlers let another control
 * step through the rows.
 */
using System;
using System.Globalization;
using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.Stammdaten;

namespace DAL.Aktivität.Forms
{
  public class AktivitätenControl : ControlPrint
  {
    public event EventHandler AktivitätSelected;

    /// <summary>
    /// The table name is the company prefix plus "Aktivitaeten"; with the prefix "F1_" it is
    /// "F1_Aktivitaeten".
    /// </summary>
    public AktivitätenControl( FirmenDaten FirmenDaten )
      : base( FirmenDaten, FirmenDaten.Tabellennamen.Tabelle( "Aktivitaeten" ), "Aktivitäten" )
    {
      Quelle.PositionChanged += new EventHandler( QuellePositionChanged );
      FirmenDaten.BenutzerfilterChanged += new EventHandler( Filtern );
      Filtern( this, EventArgs.Empty );
    }

    public override void Aktivieren( EventArgs e )
    {
      Filtern( this, e );
    }

    private void Filtern( object sender, EventArgs e )
    {
      string b = Benutzerzeilen();
      // The invariant MM/dd/yyyy form inside # is the date literal that DataView filters read,
      // whatever the UI culture is.
      Ansicht.RowFilter = "Datum >= #" + Datenbegrenzung.Datum.Ab.ToString( "MM/dd/yyyy", CultureInfo.InvariantCulture ) + "#"
        + ( ( b == "" ) ? "" : " AND " + b );
    }

    private void QuellePositionChanged( object sender, EventArgs e )
    {
      // Nothing is raised while the view is empty; the sender is the current DataRowView.
      if ( AktivitätSelected != null && Quelle.Current != null )
        AktivitätSelected( Quelle.Current, e );
    }

    public void ExternForwardActivity_Click( object sender, EventArgs e )
    {
      Quelle.MoveNext();
    }

    public void ExternBackwardActivity_Click( object sender, EventArgs e )
    {
      Quelle.MovePrevious();
    }
  }
}

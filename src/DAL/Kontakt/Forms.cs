/*
 * Shows the company's address table as a printable grid with a bottom panel for one activity.
 * AktivitätPanel shows an activity's text between back and forward buttons and raises matching
 * events. KontakteControl filters addresses by the user filter and fills in the current user on
 * new rows. On AktivitätSelected it moves to the contact the activity belongs to. The panel's
 * events and AktivitätSelected are public so that an activities list can drive and follow this
 * control.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DAL.Common.Forms;
using DAL.Firmendaten;

namespace DAL.Kontakt.Forms
{
  public class AktivitätPanel : Panel
  {
    public event EventHandler ForwardActivity, BackwardActivity;
    public Label Aktivität = new Label();
    public Button Zurück = new Button(), Vor = new Button();

    public AktivitätPanel()
    {
      Dock = DockStyle.Bottom;
      Height = 24;
      Aktivität.Dock = DockStyle.Fill;
      Zurück.Text = "<";
      Zurück.Dock = DockStyle.Left;
      Zurück.Click += new EventHandler( ButtonClick );
      Vor.Text = ">";
      Vor.Dock = DockStyle.Right;
      Vor.Click += new EventHandler( ButtonClick );
      Controls.AddRange( new Control[] { Aktivität, Zurück, Vor } );
    }

    private void ButtonClick( object sender, EventArgs e )
    {
      // Vor raises ForwardActivity and Zurück raises BackwardActivity; with no subscriber, a click
      // does nothing.
      EventHandler h = ( sender == Vor ) ? ForwardActivity : BackwardActivity;
      if ( h != null )
        h( this, e );
    }
  }

  public class KontakteControl : ControlPrint
  {
    public AktivitätPanel AktivitätenControl = new AktivitätPanel();

    public KontakteControl( FirmenDaten FirmenDaten )
      : base( FirmenDaten, FirmenDaten.Tabellennamen.Adresstabelle, "Adressen" )
    {
      // Added after the grid, so the bottom-docked panel takes its strip before the grid fills the
      // rest.
      Controls.Add( AktivitätenControl );
      // New rows get the logged-in user, so they pass the initial user filter.
      Ansicht.Table.Columns[ "Benutzer" ].DefaultValue = FirmenDaten.Benutzer;
      FirmenDaten.BenutzerfilterChanged += new EventHandler( Filtern );
      Filtern( this, EventArgs.Empty );
    }

    private void Filtern( object sender, EventArgs e )
    {
      Ansicht.RowFilter = Benutzerzeilen();
    }

    public void AktivitätSelected( object sender, EventArgs e )
    {
      // The sender is an activity row, for example the DataRowView from AktivitätenControl, and it
      // needs KontaktID, Datum and Betreff columns.
      DataRowView a = ( DataRowView ) sender;
      Quelle.Position = Quelle.Find( "ID", a[ "KontaktID" ] );
      AktivitätenControl.Aktivität.Text = a[ "Datum" ] + "  " + a[ "Betreff" ];
    }
  }
}

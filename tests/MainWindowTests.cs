/*
 * NUnit tests that drive the real main window, built by Program.Hauptfenster on a fresh database
 * file in the temporary folder. Modal dialogs would block a test, so a Windows Forms timer ticks
 * every 50 ms. On each tick it lets DialogAktion act on every open modal form, notes the form's
 * caption in Dialoge and closes it. Helpers find controls by type, depth first, and find menu
 * commands by ID through the CommandBar. Starten begins each test; Neustart reopens the same file
 * to check what survives a restart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using ApplicationBase;
using DAL.Common.Forms;
using DAL.Common.Reports;
using DAL.Kontakt.Forms;
using GalleLin;
using Teslab.Outlookbar;
using Teslab.VSNetToolBar;

namespace Tests
{
  // Starts the window as Program does; a timer closes each modal dialog and notes its caption.
  public class Fenstertest
  {
    protected MainWindow Fenster;
    protected List<string> Dialoge = new List<string>();
    protected Action<Form> DialogAktion;
    protected string Datei;
    /// <summary>
    /// A Windows Forms timer ticks on the UI thread and only while a message loop runs; a modal
    /// dialog's own loop counts, which is how dialogs opened by a click get closed.
    /// </summary>
    private Timer _Timer = new Timer();

    public Fenstertest()
    {
      _Timer.Interval = 50;
      _Timer.Tick += new EventHandler( DialogeSchließen );
    }

    protected void Starten( string Benutzer )
    {
      Datei = Path.Combine( Path.GetTempPath(), Guid.NewGuid() + ".db" );
      _Timer.Start();
      Neustart( Benutzer );
    }

    protected void Neustart( string Benutzer )
    {
      Fenster = Program.Hauptfenster( Datei, Benutzer );
      // Cleared after the window is built but before Show, so Dialoge holds only dialogs from Show
      // on; the admin start gives just Lizenzinformation.
      Dialoge.Clear();
      Fenster.Show();
    }

    [TearDown]
    public void Beenden()
    {
      _Timer.Stop();
      Fenster.Dispose();
      // NUnit uses one fixture instance for all its tests, so a leftover action would act on the
      // next test's dialogs.
      DialogAktion = null;
    }

    private void DialogeSchließen( object sender, EventArgs e )
    {
      // Copied first because closing a form removes it from OpenForms, which would break a loop
      // over the live collection.
      Form[] Formen = new Form[ Application.OpenForms.Count ];
      ( ( System.Collections.ICollection ) Application.OpenForms ).CopyTo( Formen, 0 );
      foreach ( Form f in Formen )
        if ( f.Modal )
        {
          Dialoge.Add( f.Text );
          if ( DialogAktion != null )
            DialogAktion( f );
          f.Close();
        }
    }

    protected MenuItem Befehl( string ID )
    {
      // FindItem searches the whole menu by name and returns null for an unknown ID, so Klick then
      // throws NullReferenceException.
      return ( ( CommandBar ) Fenster.Menu ).FindItem( ID );
    }

    protected void Klick( string ID )
    {
      Befehl( ID ).PerformClick();
    }

    protected OutlookBar Navigation
    {
      get { return ( OutlookBar ) Finden( Fenster, typeof( OutlookBar ) ); }
    }

    protected TreeView Baum
    {
      get { return ( TreeView ) Navigation.Bands[ Navigation.CurrentBand ].ChildControl; }
    }

    protected void Bereich( string ID )
    {
      // Find searches every level by node key; an unknown key leaves the array empty and [0]
      // throws.
      Baum.SelectedNode = Baum.Nodes.Find( ID, true )[ 0 ];
    }

    protected ControlBase Bildschirm
    {
      get { return ( ControlBase ) Finden( Fenster, typeof( ControlBase ) ); }
    }

    protected DataGridView Grid
    {
      get { return ( DataGridView ) Finden( Bildschirm, typeof( DataGridView ) ); }
    }

    protected BindingSource Zeilen
    {
      get { return ( BindingSource ) Grid.DataSource; }
    }

    /// <summary>
    /// Depth first in Controls order: a child is tested before its own children and the first match
    /// wins, so of two ListBoxes only the first is returned; null when nothing matches.
    /// </summary>
    protected static Control Finden( Control c, Type t )
    {
      foreach ( Control k in c.Controls )
      {
        Control f = t.IsInstanceOfType( k ) ? k : Finden( k, t );
        if ( f != null )
          return f;
      }
      return null;
    }
  }

  [TestFixture]
  public class MainWindowTests : Fenstertest
  {
    [Test]
    public void AdminStartetMitBeidenFirmenUndAdressen()
    {
      Starten( "admin" );
      Assert.AreEqual( 2, Navigation.Bands.Count );
      Assert.AreEqual( "Adressen - Holzbau Gruber (nicht lizenziert)", Fenster.Text );
      Assert.AreEqual( new string[] { "Lizenzinformation" }, Dialoge );
      Assert.AreEqual( 1, Baum.Nodes.Find( "Stammdaten.Konfiguration.Konstanten", true ).Length );
    }

    [Test]
    public void BenutzerOhneAdminrolleSiehtNurSeineFirmaUndKeineKonfiguration()
    {
      Starten( "meier" );
      Assert.AreEqual( 1, Navigation.Bands.Count );
      // Without the admin role the command stays in the menu but disabled, while its tree node is
      // left out entirely.
      Assert.IsFalse( Befehl( "Stammdaten.Konfiguration.Konstanten" ).Enabled );
      Assert.AreEqual( 0, Baum.Nodes.Find( "Stammdaten.Konfiguration.Konstanten", true ).Length );
    }

    private static void Befehle( Menu m, List<string> IDs )
    {
      // Collects leaf commands only, skipping Datei and Ansicht ones; Datei.Beenden, for one,
      // disposes the window.
      foreach ( MenuItem mi in m.MenuItems )
        if ( mi.MenuItems.Count > 0 )
          Befehle( mi, IDs );
        else if ( !mi.Name.StartsWith( "Datei." ) && !mi.Name.StartsWith( "Ansicht." ) )
          IDs.Add( mi.Name );
    }

    [Test]
    public void JederMenübefehlZeigtSeinenBildschirm()
    {
      Starten( "admin" );
      ControlBase Adressen = Bildschirm;
      Dictionary<ControlBase, string> Gezeigt = new Dictionary<ControlBase, string>();
      List<string> IDs = new List<string>();
      Befehle( Fenster.Menu, IDs );
      foreach ( string ID in IDs )
      {
        Klick( "Stammdaten.Adressen" );
        Klick( ID );
        Assert.IsTrue( Fenster.Text.StartsWith( Bildschirm.Titel + " - Holzbau Gruber" ) );
        // Keyed by screen instance, so commands reaching one screen share an entry: five commands
        // on two screens leave 3 fewer entries than IDs.
        Gezeigt[ Bildschirm ] = ID;
      }
      // Three Wiederholungsdruck and two Stapeldruck commands share their screen.
      Assert.AreEqual( IDs.Count - 3, Gezeigt.Count );
      // The screen shown at start is the Adressen command's, and no command listed after it
      // reaches that screen.
      Assert.AreEqual( "Stammdaten.Adressen", Gezeigt[ Adressen ] );
    }

    [Test]
    public void KnotenImBaumFührtSeinenBefehlAus()
    {
      Starten( "admin" );
      Bereich( "Aktivitätenverwaltung" );
      Assert.AreEqual( "Aktivitäten", Bildschirm.Titel );
    }

    [Test]
    public void AndereLeisteWechseltDieFirma()
    {
      Starten( "admin" );
      Navigation.SetCurrentBand( 1 );
      Assert.AreEqual( "Adressen - Gruber Montage (nicht lizenziert)", Fenster.Text );
      Assert.AreEqual( "Gruber Montage", MLReport.Firmenbezeichnung );
      Assert.AreEqual( 2, Dialoge.Count );
    }

    [Test]
    public void NavigationsleisteAusUndEinUndBeenden()
    {
      Starten( "admin" );
      Klick( "Ansicht.Navigationsleiste" );
      Assert.IsFalse( Navigation.Visible );
      Klick( "Ansicht.Navigationsleiste" );
      Assert.IsTrue( Navigation.Visible );
      Klick( "Datei.Beenden" );
      Assert.IsTrue( Fenster.IsDisposed );
    }

    [Test]
    public void ProjektschalterZeigenIhreBefehleNurInDerErstenFirma()
    {
      string[] IDs = { "Daten.ExportScannerArtikeldatei", "Datenservice.MoosburgerExcelVerarbeitung", "Datenservice.BarcodeCS1504Einlesen" };
      Starten( "admin" );
      foreach ( string ID in IDs )
        Assert.IsTrue( Befehl( ID ).Visible, ID );
      Navigation.SetCurrentBand( 1 );
      foreach ( string ID in IDs )
        Assert.IsFalse( Befehl( ID ).Visible, ID );
    }

    [Test]
    public void ÄnderungenLandenSofortInDerDatenbank()
    {
      Starten( "admin" );
      Klick( "Stammdaten.Artikel" );
      Grid.Rows[ 0 ].Cells[ "Preis" ].Value = 2.5m;
      // Moving to another row ends the edit of row 0, which commits it to the DataTable and so to
      // the file.
      Grid.CurrentCell = Grid.Rows[ 1 ].Cells[ 0 ];
      Klick( "Stammdaten.Adressen" );
      DataRowView r = ( DataRowView ) Zeilen.AddNew();
      r[ "Name" ] = "Zimmerei Lang";
      // The first EndEdit adds the row, an insert; the second writes the Ort change as an update
      // of that row, so both must reach the file.
      r.EndEdit();
      r[ "Ort" ] = "Moosburg";
      r.EndEdit();
      // A new Database instance has no cached tables, and Wert opens its own connection, so these
      // checks read the file, not the window's tables.
      DBAL.Database db = new DBAL.Database( Datei );
      Assert.AreEqual( 2.5, Convert.ToDouble( db.Wert( "SELECT Preis FROM A_Artikel WHERE ID = 1" ) ) );
      Assert.AreEqual( "Moosburg", db.Wert( "SELECT Ort FROM A_Adressen WHERE Name = 'Zimmerei Lang'" ) );
      Navigation.SetCurrentBand( 1 );
      Klick( "Stammdaten.Artikel" );
      Assert.AreEqual( 2.5m, Grid.Rows[ 0 ].Cells[ "Preis" ].Value );
      Klick( "Stammdaten.Konfiguration.Konstanten" );
      Assert.AreEqual( "", Grid.Rows[ 0 ].Cells[ "Wert" ].Value );
    }

    [Test]
    public void KonstantenlisteInDerVorschauUndAlsPdf()
    {
      string Ordner = Environment.GetEnvironmentVariable( "PDF" );
      // CreateDirectory throws when PDF is unset, so the test needs that variable; the folder is
      // emptied so that the first file found later is the new one.
      Directory.CreateDirectory( Ordner );
      foreach ( string f in Directory.GetFiles( Ordner ) )
        File.Delete( f );
      Starten( "admin" );
      Klick( "Angebote.Bearbeitung" );
      Assert.IsFalse( Befehl( "Datei.Drucken" ).Enabled || Befehl( "Datei.Seitenansicht" ).Enabled );
      Klick( "Stammdaten.Druck.Konstantenliste" );
      Klick( "Datei.Seitenansicht" );
      // The start-up dialog plus the preview, which the timer closes.
      Assert.AreEqual( 2, Dialoge.Count );
      Klick( "Datei.Drucken" );
      // Waits up to 100 × 100 ms, ten seconds, for a file, then half a second more before reading
      // it.
      for ( int i = 0; i < 100 && Directory.GetFiles( Ordner ).Length == 0; i++ )
        System.Threading.Thread.Sleep( 100 );
      System.Threading.Thread.Sleep( 500 );
      ProcessStartInfo pdftotext = new ProcessStartInfo( "pdftotext", "\"" + Directory.GetFiles( Ordner )[ 0 ] + "\" -" );
      pdftotext.RedirectStandardOutput = true;
      pdftotext.UseShellExecute = false;
      string Text = Process.Start( pdftotext ).StandardOutput.ReadToEnd();
      StringAssert.Contains( "Holzbau Gruber\nNICHT LIZENZIERT", Text );
      StringAssert.Contains( "Personaldaten", Text );
    }

    [Test]
    public void DruckerwahlGiltFürDieFirma()
    {
      Starten( "admin" );
      // Picks PDF in the dialog's first ListBox and clicks its first Button, as Finden returns
      // them.
      DialogAktion = delegate( Form f )
      {
        ( ( ListBox ) Finden( f, typeof( ListBox ) ) ).SelectedItem = "PDF";
        ( ( Button ) Finden( f, typeof( Button ) ) ).PerformClick();
      };
      Klick( "Datei.Drucker" );
      Assert.AreEqual( "PDF", PrinterSelectDialog.Drucker( "Holzbau Gruber" ) );
    }

    [Test]
    public void KontextmenüDesBildschirmsInLeisteUndStatusleiste()
    {
      Starten( "admin" );
      Klick( "Stammdaten.Druck.Konstantenliste" );
      Grid.Focus();
      Assert.AreEqual( 2, Baum.ContextMenu.MenuItems.Count );
      // The first ToolBar in the window; its buttons follow the current screen, with none for
      // Angebote.Bearbeitung.
      ToolBar Status = ( ToolBar ) Finden( Fenster, typeof( ToolBar ) );
      Assert.AreEqual( "Seitenansicht", Status.Buttons[ 1 ].Text );
      Klick( "Angebote.Bearbeitung" );
      Bildschirm.Focus();
      Assert.IsNull( Baum.ContextMenu );
      Assert.AreEqual( 0, Status.Buttons.Count );
    }

    [Test]
    public void GeänderteRolleGiltAbDemNächstenStart()
    {
      Starten( "admin" );
      Klick( "Stammdaten.Konfiguration.Berechtigungen" );
      // Row 2 is expected to be meier's; moving the current cell to row 0 commits the change
      // before the window is disposed.
      Grid.Rows[ 2 ].Cells[ "Rolle" ].Value = "Admin";
      Grid.CurrentCell = Grid.Rows[ 0 ].Cells[ 0 ];
      Fenster.Dispose();
      Neustart( "meier" );
      Assert.IsTrue( Befehl( "Stammdaten.Konfiguration.Konstanten" ).Enabled );
    }

    [Test]
    public void AktivitätZeigtIhrenKontaktUndBlättert()
    {
      Starten( "admin" );
      Bereich( "Aktivitätenverwaltung" );
      Grid.CurrentCell = Grid.Rows[ 1 ].Cells[ 0 ];
      Klick( "Stammdaten.Adressen" );
      AktivitätPanel p = ( AktivitätPanel ) Finden( Bildschirm, typeof( AktivitätPanel ) );
      StringAssert.EndsWith( "Rückruf", p.Aktivität.Text );
      // The Adressen grid follows the selected activity's contact: ID 3 here, ID 1 after two steps
      // back, and 3 again after two forward.
      Assert.AreEqual( 3, ( ( DataRowView ) Zeilen.Current )[ "ID" ] );
      p.Zurück.PerformClick();
      p.Zurück.PerformClick();
      Assert.AreEqual( 1, ( ( DataRowView ) Zeilen.Current )[ "ID" ] );
      StringAssert.EndsWith( "Angebot besprochen", p.Aktivität.Text );
      p.Vor.PerformClick();
      p.Vor.PerformClick();
      Assert.AreEqual( 3, ( ( DataRowView ) Zeilen.Current )[ "ID" ] );
    }

    [Test]
    public void AnsichtAktivitätenZeigtAlleOderNurDieEigenenZeilen()
    {
      Starten( "admin" );
      Klick( "Ansicht.Aktivitäten" );
      // Each Ansicht.Aktivitäten click toggles between all three rows and the two own ones, and
      // the filter holds on both screens.
      Assert.AreEqual( 3, Zeilen.Count );
      Bereich( "Aktivitätenverwaltung" );
      Assert.AreEqual( 3, Zeilen.Count );
      Klick( "Ansicht.Aktivitäten" );
      Assert.AreEqual( 2, Zeilen.Count );
      Klick( "Stammdaten.Adressen" );
      Assert.AreEqual( 2, Zeilen.Count );
    }

    [Test]
    public void LokalesDatumBlendetÄltereAktivitätenAusAuchNachNeustart()
    {
      Starten( "admin" );
      Navigation.SetCurrentBand( 1 );
      // The date picked in the Datei.Lokal dialog hides every activity of the second company, and
      // the setting survives a restart.
      DialogAktion = delegate( Form f )
      {
        ( ( DateTimePicker ) Finden( f, typeof( DateTimePicker ) ) ).Value = new DateTime( 2026, 6, 1 );
        ( ( Button ) Finden( f, typeof( Button ) ) ).PerformClick();
      };
      Klick( "Datei.Lokal" );
      DialogAktion = null;
      Bereich( "Aktivitätenverwaltung" );
      Assert.AreEqual( 0, Zeilen.Count );
      Fenster.Dispose();
      Neustart( "admin" );
      Navigation.SetCurrentBand( 1 );
      Bereich( "Aktivitätenverwaltung" );
      Assert.AreEqual( 0, Zeilen.Count );
    }

    [Test]
    public void WiederholungsdruckZeigtSeineBelegart()
    {
      string[] Bereiche = { "Angebote", "Aufträge", "Bestellwesen" }, Belegarten = { "Angebot", "Rechnung", "Bestellung" };
      Starten( "admin" );
      for ( int i = 0; i < 3; i++ )
      {
        Klick( Bereiche[ i ] + ".Wiederholungsdruck" );
        Assert.AreEqual( "Wiederholungsdruck " + Belegarten[ i ], Bildschirm.Titel );
      }
      Navigation.SetCurrentBand( 1 );
      Navigation.SetCurrentBand( 0 );
      Assert.AreEqual( "Wiederholungsdruck Bestellung", Bildschirm.Titel );
    }

    [Test]
    public void FirmenauswahlWechseltDieFirma()
    {
      Starten( "admin" );
      ( ( ComboBox ) Finden( Fenster, typeof( ComboBox ) ) ).SelectedItem = "Gruber Montage";
      Assert.AreEqual( 1, Navigation.CurrentBand );
      StringAssert.Contains( "Gruber Montage", Fenster.Text );
    }
  }
}

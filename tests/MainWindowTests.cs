using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using NUnit.Framework;
using ApplicationBase;
using DAL.Common.Forms;
using DAL.Common.Reports;
using GalleLin;
using Teslab.Outlookbar;
using Teslab.VSNetToolBar;

namespace Tests
{
  /// <summary>
  /// Starts the main window on a new sample database, as Program does, and closes every modal
  /// dialog (the licence notice comes on each company switch) by a timer, noting its caption.
  /// </summary>
  public class Fenstertest
  {
    protected MainWindow Fenster;
    protected List<string> Dialoge = new List<string>();
    protected Action<Form> DialogAktion;
    private Timer _Timer;

    protected string Datei;

    protected MainWindow Starten( string Benutzer )
    {
      Datei = Path.Combine( Path.GetTempPath(), Guid.NewGuid() + ".db" );
      return Neustart( Benutzer );
    }

    /// <summary>
    /// Starts the window again on the same database file.
    /// </summary>
    protected MainWindow Neustart( string Benutzer )
    {
      Fenster = Program.Hauptfenster( Datei, Benutzer );
      Dialoge.Clear();
      _Timer = new Timer();
      _Timer.Interval = 50;
      _Timer.Tick += new EventHandler( DialogeSchließen );
      _Timer.Start();
      Fenster.Show();
      return Fenster;
    }

    [TearDown]
    public void Beenden()
    {
      _Timer.Stop();
      Fenster.Dispose();
      DialogAktion = null;
    }

    private void DialogeSchließen( object sender, EventArgs e )
    {
      Form[] Formen = new Form[ Application.OpenForms.Count ];
      ( ( System.Collections.ICollection ) Application.OpenForms ).CopyTo( Formen, 0 );
      foreach ( Form f in Formen )
      {
        if ( !f.Modal )
          continue;
        Dialoge.Add( f.Text );
        if ( DialogAktion != null )
          DialogAktion( f );
        f.Close();
      }
    }

    protected MenuItem Befehl( string ID )
    {
      return ( ( CommandBar ) Fenster.Menu ).FindItem( ID );
    }

    protected OutlookBar Navigation
    {
      get { return ( OutlookBar ) Finden( Fenster, typeof( OutlookBar ) ); }
    }

    protected TreeView Baum
    {
      get { return ( TreeView ) Navigation.Bands[ Navigation.CurrentBand ].ChildControl; }
    }

    /// <summary>
    /// The screen that the window shows.
    /// </summary>
    protected ControlBase Bildschirm
    {
      get { return ( ControlBase ) Finden( Fenster, typeof( ControlBase ) ); }
    }

    protected DataGridView Grid
    {
      get { return ( DataGridView ) Finden( Bildschirm, typeof( DataGridView ) ); }
    }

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
      Assert.AreEqual( "Holzbau Gruber", Navigation.Bands[ Navigation.CurrentBand ].Name );
      Assert.AreEqual( "Adressen - Holzbau Gruber (nicht lizenziert)", Fenster.Text );
      Assert.AreEqual( "Adressen", Bildschirm.Titel );
      Assert.Contains( "Lizenzinformation", Dialoge );
      Assert.AreEqual( 1, Baum.Nodes.Find( "Stammdaten.Konfiguration.Konstanten", true ).Length );
    }

    [Test]
    public void BenutzerOhneAdminrolleSiehtNurSeineFirmaUndKeineKonfiguration()
    {
      Starten( "meier" );
      Assert.AreEqual( 1, Navigation.Bands.Count );
      Assert.IsFalse( Befehl( "Stammdaten.Konfiguration.Konstanten" ).Enabled );
      Assert.IsTrue( Befehl( "Stammdaten.Artikel" ).Enabled );
      Assert.AreEqual( 0, Baum.Nodes.Find( "Stammdaten.Konfiguration.Konstanten", true ).Length );
    }

    [Test]
    public void JederMenübefehlZeigtSeinenBildschirm()
    {
      Starten( "admin" );
      ControlBase Adressen = Bildschirm;
      Dictionary<ControlBase, string> Gezeigt = new Dictionary<ControlBase, string>();
      XmlDocument Menü = new XmlDocument();
      Menü.Load( typeof( MainWindow ).Assembly.GetManifestResourceStream( "ML_Soft.MainMenu.xml" ) );
      int n = 0;
      foreach ( XmlElement x in Menü.SelectNodes( "//Item[@ID and not(Item)]" ) )
      {
        string ID = x.GetAttribute( "ID" );
        if ( ID.StartsWith( "Datei." ) || ID.StartsWith( "Ansicht." ) || ID == "Stammdaten.Adressen" )
          continue;
        Befehl( "Stammdaten.Adressen" ).PerformClick();
        Befehl( ID ).PerformClick();
        Assert.AreNotSame( Adressen, Bildschirm, ID );
        Assert.IsTrue( Fenster.Text.StartsWith( Bildschirm.Titel + " - Holzbau Gruber" ), ID );
        Gezeigt[ Bildschirm ] = ID;
        n++;
      }
      // Three Wiederholungsdruck and two Stapeldruck commands share their screen.
      Assert.AreEqual( n - 3, Gezeigt.Count );
    }

    [Test]
    public void KnotenImBaumFührtSeinenBefehlAus()
    {
      Starten( "admin" );
      Baum.SelectedNode = Baum.Nodes.Find( "Aktivitätenverwaltung", true )[ 0 ];
      Assert.AreEqual( "Aktivitäten", Bildschirm.Titel );
    }

    [Test]
    public void AndereLeisteWechseltDieFirma()
    {
      Starten( "admin" );
      Navigation.SetCurrentBand( 1 );
      Assert.AreEqual( "Adressen - Gruber Montage (nicht lizenziert)", Fenster.Text );
      Assert.AreEqual( "Gruber Montage", MLReport.Firmenbezeichnung );
      Assert.IsFalse( MLReport.Lizensiert );
      Assert.AreEqual( 2, Dialoge.FindAll( delegate( string s ) { return s == "Lizenzinformation"; } ).Count );
    }

    [Test]
    public void NavigationsleisteAusUndEinUndBeenden()
    {
      Starten( "admin" );
      Befehl( "Ansicht.Navigationsleiste" ).PerformClick();
      Assert.IsFalse( Navigation.Visible );
      Befehl( "Ansicht.Navigationsleiste" ).PerformClick();
      Assert.IsTrue( Navigation.Visible );
      Befehl( "Datei.Beenden" ).PerformClick();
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
  }
}

namespace Tests
{
  [TestFixture]
  public class StammdatenTests : Fenstertest
  {
    [Test]
    public void ÄnderungenLandenSofortInDerDatenbank()
    {
      Starten( "admin" );
      Befehl( "Stammdaten.Artikel" ).PerformClick();
      Grid.Rows[ 0 ].Cells[ "Preis" ].Value = 2.5m;
      Grid.CurrentCell = Grid.Rows[ 1 ].Cells[ 0 ];
      Befehl( "Stammdaten.Adressen" ).PerformClick();
      DataRowView r = ( ( DataView ) Grid.DataSource ).AddNew();
      r[ "Name" ] = "Zimmerei Lang";
      r.EndEdit();
      r[ "Ort" ] = "Moosburg";
      r.EndEdit();
      DBAL.Database db = new DBAL.Database( Datei );
      Assert.AreEqual( 2.5, Convert.ToDouble( db.Wert( "SELECT Preis FROM A_Artikel WHERE ID = 1" ) ) );
      Assert.AreEqual( "Moosburg", db.Wert( "SELECT Ort FROM A_Adressen WHERE Name = 'Zimmerei Lang'" ) );
      Navigation.SetCurrentBand( 1 );
      Befehl( "Stammdaten.Artikel" ).PerformClick();
      Assert.AreEqual( 2.5m, Grid.Rows[ 0 ].Cells[ "Preis" ].Value );
      Befehl( "Stammdaten.Konfiguration.Konstanten" ).PerformClick();
      Assert.AreEqual( "", Grid.Rows[ 0 ].Cells[ "Wert" ].Value );
    }

    [Test]
    public void KonstantenlisteInDerVorschauUndAlsPdf()
    {
      string Ordner = Path.Combine( Environment.GetEnvironmentVariable( "HOME" ), "PDF" );
      Directory.CreateDirectory( Ordner );
      foreach ( string f in Directory.GetFiles( Ordner ) )
        File.Delete( f );
      Starten( "admin" );
      Befehl( "Angebote.Bearbeitung" ).PerformClick();
      Assert.IsFalse( Befehl( "Datei.Drucken" ).Enabled || Befehl( "Datei.Seitenansicht" ).Enabled );
      Befehl( "Stammdaten.Druck.Konstantenliste" ).PerformClick();
      Befehl( "Datei.Seitenansicht" ).PerformClick();
      Assert.AreEqual( 2, Dialoge.Count );
      Befehl( "Datei.Drucken" ).PerformClick();
      for ( int i = 0; i < 100 && Directory.GetFiles( Ordner ).Length == 0; i++ )
        System.Threading.Thread.Sleep( 100 );
      System.Threading.Thread.Sleep( 500 );
      ProcessStartInfo pdftotext = new ProcessStartInfo( "pdftotext", "\"" + Directory.GetFiles( Ordner )[ 0 ] + "\" -" );
      pdftotext.RedirectStandardOutput = true;
      pdftotext.UseShellExecute = false;
      Process p = Process.Start( pdftotext );
      string Text = p.StandardOutput.ReadToEnd();
      StringAssert.Contains( "Holzbau Gruber", Text );
      StringAssert.Contains( "NICHT LIZENZIERT", Text );
      StringAssert.Contains( "Personaldaten", Text );
    }

    [Test]
    public void DruckerwahlGiltFürDieFirma()
    {
      Starten( "admin" );
      DialogAktion = delegate( Form f )
      {
        ( ( ListBox ) Finden( f, typeof( ListBox ) ) ).SelectedItem = "PDF";
        ( ( Button ) Finden( f, typeof( Button ) ) ).PerformClick();
      };
      Befehl( "Datei.Drucker" ).PerformClick();
      Assert.AreEqual( "PDF", PrinterSelectDialog.Drucker( "Holzbau Gruber" ) );
    }

    [Test]
    public void KontextmenüDesBildschirmsInLeisteUndStatusleiste()
    {
      Starten( "admin" );
      Befehl( "Stammdaten.Druck.Konstantenliste" ).PerformClick();
      Grid.Focus();
      Assert.AreEqual( 2, Baum.ContextMenu.MenuItems.Count );
      ToolBar Status = ( ToolBar ) Finden( Fenster, typeof( ToolBar ) );
      Assert.AreEqual( "Seitenansicht", Status.Buttons[ 1 ].Text );
      Befehl( "Angebote.Bearbeitung" ).PerformClick();
      Bildschirm.Focus();
      Assert.IsNull( Baum.ContextMenu );
      Assert.AreEqual( 0, Status.Buttons.Count );
    }

    [Test]
    public void GeänderteRolleGiltAbDemNächstenStart()
    {
      Starten( "admin" );
      Befehl( "Stammdaten.Konfiguration.Berechtigungen" ).PerformClick();
      Grid.Rows[ 2 ].Cells[ "Rolle" ].Value = "Admin";
      Grid.CurrentCell = Grid.Rows[ 0 ].Cells[ 0 ];
      Fenster.Dispose();
      Neustart( "meier" );
      Assert.IsTrue( Befehl( "Stammdaten.Konfiguration.Konstanten" ).Enabled );
    }
  }
}

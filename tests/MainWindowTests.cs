using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using NUnit.Framework;
using ApplicationBase;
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

    protected MainWindow Starten( string Benutzer )
    {
      string Datei = Path.Combine( Path.GetTempPath(), Guid.NewGuid() + ".db" );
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

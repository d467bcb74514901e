/*
 * Main window that builds one set of business screens per company and switches between companies
 * and screens. The constructor loads the main menu and navigation-bar XML from embedded resources.
 * InitializeApplicationControls registers each company's FirmaControls under its Bezeichnung in
 * FirmenControls, and InitializeOutlookbar builds one navigation band from each registered entry.
 * MenuItem_Click maps menu IDs to FirmaControl keys and switches within _AktuelleControls, the
 * currently selected company. Choosing a company in the combo box or navigation bar runs
 * ChangeFirma, which sets report globals, menu security, the shown screen and the matching band.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using ApplicationBase;


using Teslab.Outlookbar;

using DAL.Common;
using DAL.Common.Forms;
using DAL.Common.Reports;

using DAL.Masterdaten;
using DAL.Firmendaten;

using DAL.Stammdaten;
using DAL.Stammdaten.Forms;
using DAL.Inventur.Forms;
using DAL.Rechnungsjournal.Forms;

using DAL.Artikel.Forms;
using DAL.Berechtigung.Forms;
using DAL.Textbaustein.Forms;
using DAL.Auftragsbearbeitung;
using DAL.Auftragsbearbeitung.Forms;
using DAL.Aktivität.Forms;
using DAL.Konstante.Forms;


using DAL.Kontakt;
using DAL.Kontakt.Forms;
using DAL.Auftrag;
using DAL.Auftrag.Forms;
using DAL.Bestellwesen.Forms;
using DAL.Einkaufskondition.Forms;
using DAL.Verkaufskondition.Forms;
using DAL.Vertreterprovision.Forms;


using DAL.Konfiguration.Forms;
using DAL.Lagerbuchhaltung.Forms;
using DAL.ImportExport.Forms;
using DAL.Rechnungsanschrift.Forms;
using DAL.Statistik.Forms;
using DAL.Verwaltung.Forms;
using DAL.Masterdaten.Forms;

using Teslab.VSNetToolBar;



namespace GalleLin
{
  /// <summary>
  /// Company-aware main window: every screen lives in a FirmaControls set per company, and
  /// _AktuelleControls points at the set in use.
  /// </summary>
  public class MainWindow : ApplicationBase.MainWindowFrame
  {
    #region Konstruktor & Destruktor

    public MainWindow()
    {
    }

    /// <summary>
    /// Loads the menu definitions and hooks company selection; the per-company screens are built
    /// separately in InitializeApplicationControls.
    /// </summary>
    public MainWindow( DBAL.Database Database, MasterDaten MasterDaten, BenutzerItemView BenutzerItemView )
      : base( Database, MasterDaten, BenutzerItemView )
    {

      string xmlResourceName = "ML_Soft.MainMenu.xml";
      string outlookbarXmlResourceName = "ML_Soft.Outlookbar.xml";
      string IconResourceManagerName = "ML_Soft.MenuIcons";

      // The icon resources are looked up in the entry assembly, while both XML documents below
      // come from the executing assembly, so the two can live in different assemblies.
      IconResourceManager = new ResourceManager( IconResourceManagerName, Assembly.GetEntryAssembly() );
      // The XML is loaded here because InitializeOutlookbar later reads
      // OutlookBarXML.DocumentElement to build each band's tree.
      MenuXML.Load( Assembly.GetExecutingAssembly().GetManifestResourceStream( xmlResourceName ) );
      OutlookBarXML.Load( Assembly.GetExecutingAssembly().GetManifestResourceStream( outlookbarXmlResourceName ) );
      // Selecting an entry in the company combo box routes through the (object, EventArgs)
      // overload of ChangeFirma, which ignores senders that are not a ComboBox.
      FirmenAuswahl.SelectedIndexChanged += new EventHandler( ChangeFirma );

    }

    #endregion

    #region überschriebene Methoden aus der Basisklasse

    /// <summary>
    /// The role string comes from the company data and is used to filter navigation items and to
    /// apply menu security. The cast means the argument must be a FirmaControls; any other
    /// ApplicationControls throws InvalidCastException.
    /// </summary>
    protected override string GetSecurity( ApplicationControls ac )
    {
      FirmaControls FirmaControls = ( FirmaControls ) ac;
      return FirmaControls.FirmenDaten.Benutzerrolle;
    }

    /// <summary>
    /// The company part is taken from _AktuelleControls, not from the control passed in. Example:
    /// base text "Artikel", Bezeichnung "Firma A", LizenzText "Demo" gives "Artikel - Firma A
    /// Demo"; with an empty LizenzText the result ends in a single space.
    /// </summary>
    protected override string GetHeaderText( ControlBase c )
    {
      FirmaControls FirmaControls = ( FirmaControls )_AktuelleControls;
      string t = base.GetHeaderText( c ) + " - " + FirmaControls.FirmenDaten.Bezeichnung;
      t += " " + FirmaControls.FirmenDaten.Lizenz.LizenzText;
      return t;
    }

    /// <summary>
    /// Builds every screen for one company and registers the set in FirmenControls under
    /// f.Bezeichnung. Companies whose role is "*" are never registered, so they get no navigation
    /// band and ChangeFirma cannot select them.
    /// </summary>
    protected override void InitializeApplicationControls( FirmaItemView f )
    {
      FirmaControls fcs = new FirmaControls();

      // Table names are derived from the company's table prefix and its address, article, constant
      // and text-block tables, and every screen gets them through FirmenDaten.
      DAL.Common.Tabellennamen TabellenNamen = 
        new DAL.Common.Tabellennamen( f.TabellenPräfix, f.Adresstabelle, f.Artikeltabelle, f.Konstantentabelle, f.Textbausteintabelle);

      fcs.FirmenDaten = new FirmenDaten( _Database, f, TabellenNamen, _MasterDaten, _BenutzerItemView.Benutzername );
      // Returning here leaves the half-built set unregistered, so none of the screens below are
      // created for this company.
      if ( fcs.FirmenDaten.Benutzerrolle == "*" )
        return;

      DatenbankBereinigen( fcs.FirmenDaten );


      // Each FirmaControl key gets its own instance. Some classes serve several keys with a
      // different Kopfzeilenart, e.g. AuftragControl for offers, invoices, material slips and
      // orders, so menu entries for those areas show separate screens of the same type.
      fcs[ FirmaControl.Kontakte ] = new KontakteControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Konstanten ] = new KonstanteControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Konstantenliste ] = new KonstanteDruckControl( fcs.FirmenDaten );
      fcs[ FirmaControl.ArtikelVerkaufspreisliste ] = new DAL.Artikel.Forms.Verkaufspreisliste( fcs.FirmenDaten );
      fcs[ FirmaControl.ArtikelEtiketten ] = new DAL.Artikel.Forms.Etikettendrucken( fcs.FirmenDaten );
      fcs[ FirmaControl.Berechtigungen ] = new BerechtigungenControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Textbausteine ] = new TextbausteinControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Artikel ] = new DAL.Artikel.Forms.ArtikelControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Aktivitäten ] = new AktivitätenControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Einkaufskonditionen ] = new EinkaufskonditionControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Verkaufskonditionen ] = new VerkaufskonditionControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Vertreterprovisionen ] = new VertreterprovisionControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Rechnungsanschriften ] = new RechnungsanschriftControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Angebotsbearbeitung ] = new AuftragControl( fcs.FirmenDaten, Kopfzeilenart.Angebot );
      fcs[ FirmaControl.RESchnellerfassung ] = new RESchnellerfassungControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Angebot_Schnellerfassung ] = new AngebotSchnellerfassungControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Angebotkopieren ] = new KopfzeileKopierenControl( fcs.FirmenDaten, Kopfzeilenart.Angebot );
      fcs[ FirmaControl.AngebotArchivieren ] = new KopfzeileArchivierenControl( fcs.FirmenDaten, Kopfzeilenart.Angebot );
      fcs[ FirmaControl.Angebotslisten ] = new AngebotsListenControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Auftragserstellung ] = new AngebotAuftragserstellungControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Auftragsbearbeitung ] = new AuftragControl( fcs.FirmenDaten, Kopfzeilenart.Rechnung );
      fcs[ FirmaControl.Auftragkopieren ] = new KopfzeileKopierenControl( fcs.FirmenDaten, Kopfzeilenart.Rechnung );
      fcs[ FirmaControl.AuftragArchivieren ] = new KopfzeileArchivierenControl( fcs.FirmenDaten, Kopfzeilenart.Rechnung );
      fcs[ FirmaControl.Fakturierungsfreigabe ] = new FakturierungsfreigabeControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Materialerfassung_Bearbeiten ] = new AuftragControl( fcs.FirmenDaten, Kopfzeilenart.Materialschein );
      fcs[ FirmaControl.Materialerfassung_PreiseAktualisieren ] = new MaterialPreiseAktualisierenControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Materialerfassung_Auftragserstellung ] = new MaterialscheinAuftragserstellungControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Materialerfassung_Drucken ] = new MaterialListenControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Bestellinformationen ] = new ArtikelinfoControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Bestelllisten ] = new BestellListenControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Bestellvorschlag ] = new BestellvorschlagControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Bestellbearbeitung ] = new AuftragControl( fcs.FirmenDaten, Kopfzeilenart.Bestellung );
      fcs[ FirmaControl.Rechnungsjournal ] = new RechnungsjournalControl( fcs.FirmenDaten );
      fcs[ FirmaControl.OffenePosten ] = new OffenePostenControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Mahnungsdruck ] = new MahnungDruckControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Auftragslisten ] = new AuftragsListenControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Tagesabschluss ] = new DAL.Auftrag.Forms.TagesabschlussControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Fibu ] = new FibuControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Export ] = new ExportControl( fcs.FirmenDaten );
      fcs[ FirmaControl.ExportSerienbriefdatei ] = new ExportSerienbriefControl( fcs.FirmenDaten );
      fcs[ FirmaControl.ExportAdressendatei ] = new ExportAdressendateiControl( fcs.FirmenDaten );
      fcs[ FirmaControl.ExportScannerArtikeldatei ] = new ExportScannerArtikelstammControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Import ] = new ImportControl( fcs.FirmenDaten );
      // Unlike the other screens, the backup screen receives the database and master data directly
      // instead of the company data.
      fcs[ FirmaControl.Sicherung ] = new SicherungControl( fcs.FirmenDaten.Database, fcs.FirmenDaten.MasterDaten );
      fcs[ FirmaControl.Wiederholungsdruck ] = new WiederholungsdruckControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Stapeldruck ] = new StapeldruckControl(fcs.FirmenDaten);
      fcs[ FirmaControl.ZusammenfassendeRechnungDrucken ] = new ZusammenfassendeRechnungDruckControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Lagerbewegungen ] = new LagerbewegungsControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Stücklängen ] = new StücklängenControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Inventur_Artikelbestand ] = new ArtikelbestandControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Inventur_Erfassung ] = new InventurControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Inventur_NegativBestandNull ] = new NegativBestandNullControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Inventur_Artikelbestandliste ] = new ArtikelbestandlisteControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Inventur_Inventurliste ] = new InventurlisteControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Inventur_Abwertung ] = new InventurAbwertungControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Inventur_Löschen ] = new InventurLöschenControl( fcs.FirmenDaten );
      fcs[ FirmaControl.BelegnummernEinstellungen ] = new Belegnummern( fcs.FirmenDaten );
      fcs[ FirmaControl.BelegdruckEinstellungen ] = new Belegdruck( fcs.FirmenDaten );
      fcs[ FirmaControl.AuftragsbearbeitungEinstellungen ] = new DAL.Konfiguration.Forms.Auftragsbearbeitung( fcs.FirmenDaten );
      fcs[ FirmaControl.FormulartexteEinstellungen ] = new FormulartexteControl( fcs.FirmenDaten );
      fcs[ FirmaControl.FremdsprachenFormulartexteEinstellungen ] = new FremdSprachenFormularTexteControl( fcs.FirmenDaten );
      fcs[ FirmaControl.TagesabschlussEinstellungen ] = new DAL.Konfiguration.Forms.TagesabschlussControl( fcs.FirmenDaten );
      fcs[ FirmaControl.ÜbersichtRechnungsjournal ] = new RechnungsjournalÜbersichtControl( fcs.FirmenDaten );
      fcs[ FirmaControl.ÜbersichtKundenkonten ] = new KundenkontenÜbersichtControl( fcs.FirmenDaten );
      fcs[ FirmaControl.ÜbersichtOffenePosten ] = new OffenePostenÜbersichtControl( fcs.FirmenDaten );
      fcs[ FirmaControl.ÜbersichtProvisionen ] = new ProvisionenÜbersichtControl( fcs.FirmenDaten );
      fcs[ FirmaControl.ÜbersichtLagerbewegungen ] = new LagerbewegungenÜbersichtControl( fcs.FirmenDaten );
      fcs[ FirmaControl.ÜbersichtInventur ] = new InventurÜbersichtControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Provisionsabrechnung ] = new ProvisionsabrechnungControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Verwaltung_CheckDatabase ] = new CheckDatabaseControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Statistik_Export ] = new CSVExportControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Kundenstatistik ] = new Kundenstatistik( fcs.FirmenDaten );
      fcs[ FirmaControl.Artikelstatistik ] = new Artikelstatistik( fcs.FirmenDaten );
      fcs[ FirmaControl.Lagerliste ] = new LagerlisteControl( fcs.FirmenDaten );
      fcs[ FirmaControl.Lagerbewegungsliste ] = new Lagerbewegungsliste( fcs.FirmenDaten );
      fcs[ FirmaControl.Datenservice_PreisListenAenderung ] = new PreisListenAenderung( fcs.FirmenDaten );
      fcs[ FirmaControl.Datenservice_MoosburgerExcelVerarbeitung ] = new MoosburgerExcelVerarbeitung( fcs.FirmenDaten );
      fcs[ FirmaControl.Datenservice_BarcodeCS1504lesen ] = new BarcodeCS1504Einlesen( fcs.FirmenDaten );
      fcs[ FirmaControl.CocaColaStatistik ] = new DAL.Statistik.Forms.CocaColaStatistik( fcs.FirmenDaten );

      // Kontakte is the first screen shown for the company, because ChangeFirma switches to
      // CurrentActiveControlKey.
      fcs.CurrentActiveControlKey = FirmaControl.Kontakte;

      // Every screen goes through SetupControl before the event links below are made and before
      // the set is registered.
      foreach ( ControlBase cb in fcs.AllControls )
        SetupControl( cb );

      //Verknüpfung AktivitätControl , KontakteControl
      DAL.Aktivität.Forms.AktivitätenControl ac = ( AktivitätenControl ) fcs[ FirmaControl.Aktivitäten ];
      // Both casts depend on the keys above holding exactly these types; assigning another control
      // type to either key makes them throw.
      DAL.Kontakt.Forms.KontakteControl kc = ( KontakteControl ) fcs[ FirmaControl.Kontakte ];
      // Selecting an activity in the activity screen notifies the contact screen, and the contact
      // screen's embedded activity list forwards its next/previous requests back to the activity
      // screen, keeping the two in step.
      ac.AktivitätSelected += new EventHandler( kc.AktivitätSelected );
      kc.AktivitätenControl.ForwardActivity += new EventHandler( ac.ExternForwardActivity_Click );
      kc.AktivitätenControl.BackwardActivity += new EventHandler( ac.ExternBackwardActivity_Click );


      // The indexer assignment means a second company with the same Bezeichnung replaces the first
      // one's set; Bezeichnung is also the key ChangeFirma and the band names match on.
      FirmenControls[ f.Bezeichnung ] = fcs;
    }

    private void DatenbankBereinigen( FirmenDaten fd )
    {
    }

    /// <summary>
    /// Adds one band per registered company, each holding a tree built from the navigation XML and
    /// filtered by that company's role.
    /// </summary>
    protected override void InitializeOutlookbar()
    {
      // The base setup runs first, and the bands are added afterwards, in the enumeration order of
      // FirmenControls.Values.
      base.InitializeOutlookbar();

      foreach ( FirmaControls FirmaControls in FirmenControls.Values )
      {
        TreeView tv = new TreeView();
        tv.BorderStyle = BorderStyle.None;
        tv.Dock = DockStyle.Fill;
        // An index of -1 gives nodes no default image unless the node sets its own.
        tv.ImageIndex = - 1;
        tv.Name = "TreeView";
        tv.SelectedImageIndex = - 1;
        tv.Size = new Size( 292, 266 );
        tv.TabIndex = 0;

        TreeNode RootNode = new TreeNode( "ML-SOFT" );
        RootNode.ImageIndex = 0;
        RootNode.SelectedImageIndex = 0;

        // The same role string is handed to the tree builder and to the band, so items the role
        // may not use are filtered out for this company only.
        string Security = GetSecurity( FirmaControls );
        TreeNode[] nodes = MenuReader.CreateTreeViewItems( RootNode, OutlookBarXML.DocumentElement, Security );
        tv.Nodes.AddRange( nodes );
        tv.AfterSelect += new TreeViewEventHandler( TreeViewAfterSelectHandler );
        tv.Click += new System.EventHandler( TreeViewClickHandler );
        // The tree starts collapsed after the nodes are added, so only the top level is visible at
        // first.
        tv.CollapseAll();

        // The band is created with the company's Bezeichnung, which ChangeFirma compares against
        // band names to find the band to select.
        OutlookBarBand band = new OutlookBarBand( FirmaControls.FirmenDaten.Bezeichnung, Security, tv );
        OutlookBar.Bands.Add( band );
      }
    }

    /// <summary>
    /// Dispatches menu and navigation IDs; the IDs must match those in the menu XML exactly, and
    /// any unknown ID goes to the base class.
    /// </summary>
    protected override void MenuItem_Click( string ID, EventArgs e )
    {
      switch ( ID )
      {
        case "MainWindow.Load":
          // Startup is treated like choosing addresses, so the contact screen is the first one
          // shown.
          goto case "Stammdaten.Adressen";
        case "Datei.Drucken":
          // Printing is only attempted for screens flagged Printable, and such screens must also
          // implement ControlPrint or the cast throws.
          if ( _AktuelleControls.CurrentActiveControl.Printable )
            ( ( ControlPrint ) _AktuelleControls.CurrentActiveControl ).Print( this, null );
          break;
        case "Datei.Seitenansicht":
          if ( _AktuelleControls.CurrentActiveControl.Printable )
            ( ( ControlPrint ) _AktuelleControls.CurrentActiveControl ).PrintPreview( this, null );
          break;
        case "Datei.Drucker":
          ( new PrinterSelectDialog( ( ( FirmaControls ) _AktuelleControls ).FirmenDaten.Bezeichnung ) ).ShowDialog();
          break;
        case "Datei.Lokal":
          ( new LocalSettingsDialog( ( ( FirmaControls ) _AktuelleControls ).FirmenDaten ) ).ShowDialog();
          break;
        case "Ansicht.Aktivitäten":
        {
          // The menu check mark holds the state: after toggling, checked means the activity filter
          // shows all addresses, unchecked restricts it to the logged-in user.
          MenuItem mi = MainMenuToolBar.FindItem( ID );
          mi.Checked = !mi.Checked;
          FirmenDaten fd = ( ( FirmaControls ) _AktuelleControls ).FirmenDaten;
          fd.Benutzerfilter = ( mi.Checked )? DAL.Kontakt.KontaktItemView.AlleAdressen : fd.Benutzer;
          break;
        }
        case "Ansicht.Navigationsleiste":
        {
          // The navigation bar's visibility follows the toggled check mark, so the two cannot
          // drift apart.
          MenuItem mi = MainMenuToolBar.FindItem( ID );
          mi.Checked = !mi.Checked;
          OutlookBar.Visible = mi.Checked;
          break;
        }
        case "Stammdaten.Konfiguration.Berechtigungen":
          SwitchTo( _AktuelleControls, FirmaControl.Berechtigungen, e );
          break;
        case "Stammdaten.Konfiguration.Konstanten":
          SwitchTo( _AktuelleControls, FirmaControl.Konstanten, e );
          break;
        case "Stammdaten.Druck.Konstantenliste":
          SwitchTo( _AktuelleControls, FirmaControl.Konstantenliste, e );
          break;
        case "Stammdaten.Druck.Verkaufspreisliste":
          SwitchTo( _AktuelleControls, FirmaControl.ArtikelVerkaufspreisliste, e );
          break;
        case "Stammdaten.Druck.ArtikelEtiketten":
          SwitchTo( _AktuelleControls, FirmaControl.ArtikelEtiketten, e );
          break;
        case "Stammdaten.Konfiguration.Programmeinstellungen.Auftragsbearbeitung":
          SwitchTo( _AktuelleControls, FirmaControl.AuftragsbearbeitungEinstellungen, e );
          break;
        case "Stammdaten.Konfiguration.Programmeinstellungen.Belegdruck":
          SwitchTo( _AktuelleControls, FirmaControl.BelegdruckEinstellungen, e );
          break;
        case "Stammdaten.Konfiguration.Programmeinstellungen.Belegnummern":
          SwitchTo( _AktuelleControls, FirmaControl.BelegnummernEinstellungen, e );
          break;
        case "Stammdaten.Konfiguration.Programmeinstellungen.Formulartexte":
          SwitchTo( _AktuelleControls, FirmaControl.FormulartexteEinstellungen, e );
          break;
        case "Stammdaten.Konfiguration.Programmeinstellungen.FremdSprachenFormulartexte":
          SwitchTo( _AktuelleControls, FirmaControl.FremdsprachenFormulartexteEinstellungen, e );
          break;
        case "Stammdaten.Konfiguration.Programmeinstellungen.Tagesabschluss":
          SwitchTo( _AktuelleControls, FirmaControl.TagesabschlussEinstellungen, e );
          break;

        case "Stammdaten.Adressen":
          SwitchTo( _AktuelleControls, FirmaControl.Kontakte, e );
          break;
        case "Stammdaten.Artikel":
          SwitchTo( _AktuelleControls, FirmaControl.Artikel, e );
          break;
        case "Stammdaten.Textbausteine":
          SwitchTo( _AktuelleControls, FirmaControl.Textbausteine, e );
          break;
        case "Stammdaten.Einkaufskonditionen":
          SwitchTo( _AktuelleControls, FirmaControl.Einkaufskonditionen, e );
          break;
        case "Stammdaten.Verkaufskonditionen":
          SwitchTo( _AktuelleControls, FirmaControl.Verkaufskonditionen, e );
          break;
        case "Stammdaten.Vertreterprovisionen":
          SwitchTo( _AktuelleControls, FirmaControl.Vertreterprovisionen, e );
          break;
        case "Stammdaten.Rechnungsanschriften":
          SwitchTo( _AktuelleControls, FirmaControl.Rechnungsanschriften, e );
          break;
        case "Aktivitätenverwaltung":
          SwitchTo( _AktuelleControls, FirmaControl.Aktivitäten, e );
          break;

        // The top-level Angebote entry opens the same screen as Angebote.Bearbeitung.
        case "Angebote":
          SwitchTo( _AktuelleControls, FirmaControl.Angebotsbearbeitung, e );
          break;
        case "Angebote.Bearbeitung":
          SwitchTo( _AktuelleControls, FirmaControl.Angebotsbearbeitung, e );
          break;
        case "Angebote.Schnellerfassung":
          SwitchTo( _AktuelleControls, FirmaControl.Angebot_Schnellerfassung, e );
          break;
        case "Angebote.Kopieren":
          SwitchTo( _AktuelleControls, FirmaControl.Angebotkopieren, e );
          break;
        case "Angebote.Archivieren":
          SwitchTo( _AktuelleControls, FirmaControl.AngebotArchivieren, e );
          break;
        case "Angebote.Auftragserstellung":
          SwitchTo( _AktuelleControls, FirmaControl.Auftragserstellung, e );
          break;
        case "Angebote.Listendruck":
          SwitchTo( _AktuelleControls, FirmaControl.Angebotslisten, e );
          break;
        case "Angebote.Stapeldruck":
          // Offers and orders share the single batch-print screen and pass the original event
          // arguments unchanged.
          SwitchTo(_AktuelleControls, FirmaControl.Stapeldruck, e);
          break;
        case "Angebote.Wiederholungsdruck":
          // All three reprint entries open one shared screen; the event argument is replaced with
          // a WiederholungsdruckEventArg that carries the document type (offer, invoice or order).
          SwitchTo( _AktuelleControls, FirmaControl.Wiederholungsdruck, new WiederholungsdruckEventArg( DAL.Konfiguration.Belegart.Angebot ) );
          break;

        case "Aufträge":
          // The top-level Aufträge entry opens the same screen as Aufträge.Bearbeitung.
          SwitchTo( _AktuelleControls, FirmaControl.Auftragsbearbeitung, e );
          break;
        case "Aufträge.Bearbeitung":
          SwitchTo( _AktuelleControls, FirmaControl.Auftragsbearbeitung, e );
          break;
        case "Aufträge.Schnellerfassung.Rechnung":
          SwitchTo( _AktuelleControls, FirmaControl.RESchnellerfassung, e );
          break;
        case "Aufträge.Kopieren":
          SwitchTo( _AktuelleControls, FirmaControl.Auftragkopieren, e );
          break;
        case "Aufträge.Archivieren":
          SwitchTo( _AktuelleControls, FirmaControl.AuftragArchivieren, e );
          break;

        case "Aufträge.Rechnungsjournal":
          SwitchTo( _AktuelleControls, FirmaControl.Rechnungsjournal, e );
          break;
        case "Aufträge.OffenePosten":
          SwitchTo( _AktuelleControls, FirmaControl.OffenePosten, e );
          break;
        case "Aufträge.Mahnungsdruck":
          SwitchTo( _AktuelleControls, FirmaControl.Mahnungsdruck, e );
          break;
        case "Aufträge.Listendruck":
          SwitchTo( _AktuelleControls, FirmaControl.Auftragslisten, e );
          break;
        case "Aufträge.Tagesabschluss":
          SwitchTo( _AktuelleControls, FirmaControl.Tagesabschluss, e );
          break;
        case "Aufträge.Fibu":
          SwitchTo( _AktuelleControls, FirmaControl.Fibu, e );
          break;
        case "Aufträge.Stapeldruck":
          SwitchTo( _AktuelleControls, FirmaControl.Stapeldruck, e );
          break;
        case "Aufträge.Wiederholungsdruck":
          // Same shared reprint screen as for offers, here told to work on invoices.
          SwitchTo( _AktuelleControls, FirmaControl.Wiederholungsdruck, new WiederholungsdruckEventArg( DAL.Konfiguration.Belegart.Rechnung ) );
          break;
        case "Aufträge.Fakturierungsfreigabe":
          SwitchTo( _AktuelleControls, FirmaControl.Fakturierungsfreigabe, e );
          break;
        case "Aufträge.ZusammenfassendeRechnungdruck":
          SwitchTo( _AktuelleControls, FirmaControl.ZusammenfassendeRechnungDrucken, e );
          break;

        case "Materialerfassung.Bearbeitung":
          SwitchTo( _AktuelleControls, FirmaControl.Materialerfassung_Bearbeiten, e );
          break;
        case "Materialerfassung.PreiseAktualisieren":
          SwitchTo( _AktuelleControls, FirmaControl.Materialerfassung_PreiseAktualisieren, e );
          break;
        case "Materialerfassung.Auftragserstellung":
          SwitchTo( _AktuelleControls, FirmaControl.Materialerfassung_Auftragserstellung, e );
          break;
        case "Materialerfassung.Listendruck":
          SwitchTo( _AktuelleControls, FirmaControl.Materialerfassung_Drucken, e );
          break;

        case "Bestellwesen.Artikelinfo":
          SwitchTo( _AktuelleControls, FirmaControl.Bestellinformationen, e );
          break;
        case "Bestellwesen.Bestellvorschlag":
          SwitchTo( _AktuelleControls, FirmaControl.Bestellvorschlag, e );
          break;
        case "Bestellwesen.Bearbeitung":
          SwitchTo( _AktuelleControls, FirmaControl.Bestellbearbeitung, e );
          break;
        case "Bestellwesen.Listendruck":
          SwitchTo( _AktuelleControls, FirmaControl.Bestelllisten, e );
          break;
        case "Bestellwesen.Wiederholungsdruck":
          // Same shared reprint screen, here told to work on orders.
          SwitchTo( _AktuelleControls, FirmaControl.Wiederholungsdruck, new WiederholungsdruckEventArg( DAL.Konfiguration.Belegart.Bestellung ) );
          break;

        case "Lagerbuchhaltung.Erfassen":
          SwitchTo( _AktuelleControls, FirmaControl.Lagerbewegungen, e );
          break;
        case "Stücklängen.Bearbeitung":
          SwitchTo( _AktuelleControls, FirmaControl.Stücklängen, e );
          break;

        case "Inventur.Artikelbestand":
          SwitchTo( _AktuelleControls, FirmaControl.Inventur_Artikelbestand, e );
          break;
        case "Inventur.Erfassung":
          SwitchTo( _AktuelleControls, FirmaControl.Inventur_Erfassung, e );
          break;
        case "Inventur.NegativBestandNull":
          SwitchTo( _AktuelleControls, FirmaControl.Inventur_NegativBestandNull, e );
          break;
        case "Inventur.Abwertung":
          SwitchTo( _AktuelleControls, FirmaControl.Inventur_Abwertung, e );
          break;
        case "Inventur.Löschen":
          SwitchTo( _AktuelleControls, FirmaControl.Inventur_Löschen, e );
          break;
        case "Inventur.Druck.Artikelbestand":
          SwitchTo( _AktuelleControls, FirmaControl.Inventur_Artikelbestandliste, e );
          break;
        case "Inventur.Druck.Inventurliste":
          SwitchTo( _AktuelleControls, FirmaControl.Inventur_Inventurliste, e );
          break;
          
        case "Statistik.Provisionsabrechnung":
          SwitchTo( _AktuelleControls, FirmaControl.Provisionsabrechnung, e );
          break;

        case "Statistik.KundenStatistik":
          SwitchTo( _AktuelleControls, FirmaControl.Kundenstatistik, e );
          break;

        case "Statistik.ArtikelStatistik":
          SwitchTo( _AktuelleControls, FirmaControl.Artikelstatistik, e );
          break;

        case "Statistik.Lagerliste":
          SwitchTo( _AktuelleControls, FirmaControl.Lagerliste, e );
          break;

        case "Statistik.Lagerbewegungsliste":
          SwitchTo( _AktuelleControls, FirmaControl.Lagerbewegungsliste, e );
          break;

        case "Statistik.Export":
          SwitchTo( _AktuelleControls, FirmaControl.Statistik_Export, e );
          break;

        case "Daten.Export":
          SwitchTo( _AktuelleControls, FirmaControl.Export, e );
          break;
        case "Daten.ExportSerienbriefdatei":
          SwitchTo( _AktuelleControls, FirmaControl.ExportSerienbriefdatei, e );
          break;
        case "Daten.ExportAdressendatei":
          SwitchTo( _AktuelleControls, FirmaControl.ExportAdressendatei, e );
          break;
        case "Daten.ExportScannerArtikeldatei":
          SwitchTo( _AktuelleControls, FirmaControl.ExportScannerArtikeldatei, e );
          break;
        case "Daten.ExportCocaCola":
          // This export menu ID opens the statistics screen stored under the CocaColaStatistik
          // key.
          SwitchTo( _AktuelleControls, FirmaControl.CocaColaStatistik, e );
          break;
        case "Daten.Import":
          SwitchTo( _AktuelleControls, FirmaControl.Import, e );
          break;
        case "Daten.Sicherung":
          SwitchTo( _AktuelleControls, FirmaControl.Sicherung, e );
          break;
        case "Übersicht.Rechnungsjournal":
          SwitchTo( _AktuelleControls, FirmaControl.ÜbersichtRechnungsjournal, e );
          break;
        case "Übersicht.Kundenkonten":
          SwitchTo( _AktuelleControls, FirmaControl.ÜbersichtKundenkonten, e );
          break;
        case "Übersicht.OffenePosten":
          SwitchTo( _AktuelleControls, FirmaControl.ÜbersichtOffenePosten, e );
          break;
        case "Übersicht.Provisionen":
          SwitchTo( _AktuelleControls, FirmaControl.ÜbersichtProvisionen, e );
          break;
        case "Übersicht.Lagerbewegungen":
          SwitchTo( _AktuelleControls, FirmaControl.ÜbersichtLagerbewegungen, e );
          break;
        case "Übersicht.Inventur":
          SwitchTo( _AktuelleControls, FirmaControl.ÜbersichtInventur, e );
          break;
        case "Verwaltung.CheckDatabase":
          SwitchTo( _AktuelleControls, FirmaControl.Verwaltung_CheckDatabase, e );
          break;

        case "Datenservice.PreisListenAenderung":
          SwitchTo( _AktuelleControls, FirmaControl.Datenservice_PreisListenAenderung, e );
          break;
        case "Datenservice.MoosburgerExcelVerarbeitung":
          SwitchTo( _AktuelleControls, FirmaControl.Datenservice_MoosburgerExcelVerarbeitung, e );
          break;
        case "Datenservice.BarcodeCS1504Einlesen":
          SwitchTo( _AktuelleControls, FirmaControl.Datenservice_BarcodeCS1504lesen, e );
          break;

          
        // IDs not listed here, for example from menu entries added later, are left to the base
        // class.
        default:
          base.MenuItem_Click( ID, e );
          break;
      }

    }

    /// <summary>
    /// Band names are company Bezeichnungen, so switching bands switches the active company.
    /// </summary>
    protected override void OutlookbarChanged( string BandName )
    {
      ChangeFirma( BandName );
    }

    /// <summary>
    /// Only a ComboBox sender is handled; the selected item's text is treated as a company
    /// Bezeichnung.
    /// </summary>
    private void ChangeFirma( object sender, EventArgs e )
    {
      ComboBox cb = sender as ComboBox;
      if ( cb == null )
        return;

      ChangeFirma( cb.SelectedItem.ToString() );
    }

    /// <summary>
    /// Makes the company with this Bezeichnung current; if no registered company matches, nothing
    /// changes.
    /// </summary>
    public void ChangeFirma( string Bezeichnung )
    {
      foreach ( FirmaControls fc in FirmenControls.Values )
      {
        if ( fc.FirmenDaten.Bezeichnung != Bezeichnung )
          continue;
        // These static report and date-limit settings are global, so they always reflect the last
        // company selected.
        MLReport.Firmenbezeichnung = fc.FirmenDaten.Bezeichnung;
        MLReport.Lizenznehmer = fc.FirmenDaten.Lizenz.Lizenznehmer;
        MLReport.Lizensiert = fc.FirmenDaten.Lizenz.Lizensiert;
        Datenbegrenzung.Datum.Ab = fc.FirmenDaten.DatenAnzeigenAb;
        
        // From here on every menu action and header text uses this company's screens.
        _AktuelleControls = fc;

        Lizenz l = fc.FirmenDaten.Lizenz;
        // The licence notice is shown every time the company is selected, but only if it has
        // licence text.
        if (l .LizenzText != "" )
        {
          string message = l .Firmenbezeichnung +"\n" + l.LizenzText;
          string caption = "Lizenzinformation";
          MessageBox.Show( message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
        }

        // Security is applied before switching, so the menu matches the new company's role when
        // its screen is shown.
        MainMenuToolBar.ApplySecurity( GetSecurity( _AktuelleControls ) );
        // Returns to the screen that was last active for this company, which is Kontakte on first
        // selection.
        SwitchTo( _AktuelleControls, _AktuelleControls.CurrentActiveControlKey, null );

        // Leaves the whole method when the right band is already current, e.g. when the switch
        // started from the navigation bar.
        if ( OutlookBar.Bands[OutlookBar.GetCurrentBand()].Name == Bezeichnung )
          return;

        // Otherwise the band whose name equals the Bezeichnung is searched and selected, so the
        // combo box and the navigation bar show the same company.
        for ( int i = 0; i < OutlookBar.Bands.Count; i++ )
        {
          if ( OutlookBar.Bands[i].Name != Bezeichnung )
            continue;
          OutlookBar.SetCurrentBand( i );
          break;
        }
      }
    }

    /// <summary>
    /// Adjusts the menu to the shown screen and to the current company's project switches.
    /// </summary>
    protected override void UpdateMenuBarView( ControlBase CurrentActiveControl )
    {
      // Print and preview are enabled exactly when the new screen is Printable, matching the check
      // in MenuItem_Click.
      MainMenuToolBar.FindItem( "Datei.Drucken" ).Enabled = CurrentActiveControl.Printable;
      MainMenuToolBar.FindItem( "Datei.Seitenansicht" ).Enabled = CurrentActiveControl.Printable;
      //Für Scanner Export wird die Freischaltung benötigt
      FirmenDaten fd = ( ( FirmaControls ) _AktuelleControls ).FirmenDaten;
      // Each optional menu entry is visible only when the Personaldaten project switch text
      // contains its keyword. The check is a case-sensitive substring search, so a value such as
      // "SCANNER;X" shows the scanner export and hides the other two entries.
      if (fd.Projektschalter(DAL.Konstante.ProjektschalterID.Personaldaten ).IndexOf( "SCANNER" ) != - 1 )
      {
        MainMenuToolBar.FindItem( "Daten.ExportScannerArtikeldatei" ).Visible = true;
      }
      else
      {
        MainMenuToolBar.FindItem( "Daten.ExportScannerArtikeldatei" ).Visible = false;
      }
      // Same rule for the Excel processing entry, keyed on its own keyword.
      if ( fd.Projektschalter(DAL.Konstante.ProjektschalterID.Personaldaten ).IndexOf( "MOOSBURGER" ) != - 1 )
      {
        MainMenuToolBar.FindItem( "Datenservice.MoosburgerExcelVerarbeitung" ).Visible = true;
      }
      else
      {
        MainMenuToolBar.FindItem( "Datenservice.MoosburgerExcelVerarbeitung" ).Visible = false;
      }

      // Same rule for the barcode import entry, keyed on its own keyword.
      if ( fd.Projektschalter(DAL.Konstante.ProjektschalterID.Personaldaten ).IndexOf( "CS1504" ) != - 1 )
      {
        MainMenuToolBar.FindItem( "Datenservice.BarcodeCS1504Einlesen" ).Visible = true;
      }
      else
      {
        MainMenuToolBar.FindItem( "Datenservice.BarcodeCS1504Einlesen" ).Visible = false;
      }
    }

    /// <summary>
    /// Walks up from the sender through its parents to the first control that has a context menu,
    /// and gives that menu to the current band's content.
    /// </summary>
    protected override void UpdateStatusToolBar(object sender, EventArgs e  )
    {
      Control CurrentControl = sender as Control;
      ContextMenu StatusToolBarContextMenu = null;
      // The loop stops at the first context menu found or at the top of the parent chain; when
      // none is found, null is assigned and the band's existing menu is cleared.
      while ( StatusToolBarContextMenu == null && CurrentControl != null )
      {
        StatusToolBarContextMenu  = CurrentControl.ContextMenu;
        CurrentControl = CurrentControl.Parent;
      }
      OutlookBar.Bands[ OutlookBar.CurrentBand ].ChildControl.ContextMenu =  StatusToolBarContextMenu;
      // The base update runs after the band's context menu has been replaced.
      base.UpdateStatusToolBar( sender , e);
    }

  #endregion

  }
}

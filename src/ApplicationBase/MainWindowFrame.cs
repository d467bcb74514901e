/*
 * Builds an abstract main window with a content panel, a side bar of bands on the left, a bottom
 * tool bar and a menu bar read from MenuXML. A derived window fills FirmenControls with one
 * ApplicationControls per company in InitializeApplicationControls and answers command IDs in
 * MenuItem_Click. Menu clicks, tree node selections and the start-up call all reach
 * MenuItem_Click. SwitchTo places one stored screen in the panel, activates it, then refreshes the
 * title and the menu. OnLoad reads _MasterDaten, IconResourceManager and MenuXML, so a derived
 * window sets these before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using DAL.Masterdaten;
using Teslab.Outlookbar;
using Teslab.VSNetToolBar;

namespace ApplicationBase
{
  public abstract class MainWindowFrame : Form
  {
    protected DBAL.Database _Database;
    protected MasterDaten _MasterDaten;
    protected BenutzerItemView _BenutzerItemView;
    protected ApplicationControls _AktuelleControls;
    /// <summary>
    /// Keyed by company name; OnLoad lists these keys in the company drop-down.
    /// </summary>
    protected Dictionary<string, ApplicationControls> FirmenControls = new Dictionary<string, ApplicationControls>();
    protected XmlDocument MenuXML = new XmlDocument();
    protected XmlDocument OutlookBarXML = new XmlDocument();
    protected ResourceManager IconResourceManager;
    protected CommandBar MainMenuToolBar;
    protected OutlookBar OutlookBar = new OutlookBar();
    protected ComboBox FirmenAuswahl = new ComboBox();
    private Panel _Inhalt = new Panel();
    private ToolBar _StatusToolBar = new ToolBar();
    /// <summary>
    /// Set by AfterSelect and cleared by the Click that follows, so one mouse action runs a command
    /// only once.
    /// </summary>
    private bool _KnotenGewählt;

    public MainWindowFrame()
    {
      Width = 1000;
      Height = 700;
      _Inhalt.Dock = DockStyle.Fill;
      OutlookBar.Dock = DockStyle.Left;
      OutlookBar.Width = 220;
      OutlookBar.CurrentBandChanged += new EventHandler( OutlookBarCurrentBandChanged );
      _StatusToolBar.Dock = DockStyle.Bottom;
      _StatusToolBar.ButtonClick += new ToolBarButtonClickEventHandler( StatusToolBarButtonClick );
      // The Fill panel is added first so that the edge-docked bars added after it claim their
      // edges first. WinForms lays out docked controls starting from the last one added, and the
      // panel then fills what remains.
      Controls.Add( _Inhalt );
      Controls.Add( OutlookBar );
      Controls.Add( _StatusToolBar );
    }

    /// <summary>
    /// Chains to the layout constructor, then keeps the database, master data and user for the
    /// derived window.
    /// </summary>
    public MainWindowFrame( DBAL.Database Database, MasterDaten MasterDaten, BenutzerItemView BenutzerItemView )
      : this()
    {
      _Database = Database;
      _MasterDaten = MasterDaten;
      _BenutzerItemView = BenutzerItemView;
    }

    protected override void OnLoad( EventArgs e )
    {
      // Runs once per row of the Firma table, before the menu and the company list are built.
      foreach ( FirmaItemView f in _MasterDaten.Firmen )
        InitializeApplicationControls( f );
      MainMenuToolBar = new CommandBar( IconResourceManager );
      // Every leaf item of the menu XML gets MenuItemHandler, which forwards the item's Name as
      // the command ID.
      MenuReader.CreateMenuItems( MainMenuToolBar, MainMenuToolBar, MenuXML.DocumentElement, new EventHandler( MenuItemHandler ) );
      Menu = MainMenuToolBar;
      Controls.Add( MainMenuToolBar.ToolBar );
      FirmenAuswahl.DropDownStyle = ComboBoxStyle.DropDownList;
      FirmenAuswahl.Dock = DockStyle.Right;
      // Filled after InitializeApplicationControls has run, so the list holds the keys added to
      // FirmenControls; no entry is selected here.
      foreach ( string Firma in FirmenControls.Keys )
        FirmenAuswahl.Items.Add( Firma );
      MainMenuToolBar.ToolBar.Controls.Add( FirmenAuswahl );
      InitializeOutlookbar();
      OutlookBar.SetCurrentBand( 0 );
      // A start-up command ID lets a derived MenuItem_Click react to loading through the same
      // dispatch as menu clicks.
      MenuItem_Click( "MainWindow.Load", e );
      base.OnLoad( e );
    }

    protected abstract string GetSecurity( ApplicationControls ac );

    protected virtual string GetHeaderText( ControlBase c )
    {
      return c.Titel;
    }

    protected abstract void InitializeApplicationControls( FirmaItemView f );

    protected virtual void InitializeOutlookbar()
    {
    }

    protected virtual void MenuItem_Click( string ID, EventArgs e )
    {
      // Only "Datei.Beenden" is handled here; any other ID does nothing unless an override handles
      // it.
      if ( ID == "Datei.Beenden" )
        Close();
    }

    protected abstract void OutlookbarChanged( string BandName );

    protected abstract void UpdateMenuBarView( ControlBase CurrentActiveControl );

    protected virtual void UpdateStatusToolBar( object sender, EventArgs e )
    {
      // The bar is rebuilt from the context menu of the current band's child control, with one
      // button per item and the item kept in Tag. If there is no context menu, the bar stays
      // empty.
      _StatusToolBar.Buttons.Clear();
      ContextMenu cm = OutlookBar.Bands[ OutlookBar.CurrentBand ].ChildControl.ContextMenu;
      if ( cm == null )
        return;
      foreach ( MenuItem mi in cm.MenuItems )
      {
        ToolBarButton b = new ToolBarButton( mi.Text );
        b.Tag = mi;
        _StatusToolBar.Buttons.Add( b );
      }
    }

    protected void SetupControl( ControlBase c )
    {
      // Hooks focus only on the child controls present now, so call this once the control's
      // children have been added.
      c.Dock = DockStyle.Fill;
      FocusFolgen( c );
    }

    private void FocusFolgen( Control c )
    {
      // Every nested control refreshes the status tool bar when it gets focus.
      c.GotFocus += new EventHandler( UpdateStatusToolBar );
      foreach ( Control k in c.Controls )
        FocusFolgen( k );
    }

    protected void SwitchTo( ApplicationControls ac, object Key, EventArgs e )
    {
      // The lookup comes first, so an unknown key throws before the active key or the panel
      // changes.
      ControlBase c = ac[ Key ];
      ac.CurrentActiveControlKey = Key;
      // Clear removes the previous screen without disposing it, so it stays in its
      // ApplicationControls for reuse.
      _Inhalt.Controls.Clear();
      _Inhalt.Controls.Add( c );
      c.Aktivieren( e );
      // The header is read after Aktivieren because a screen may change its Titel there, as
      // WiederholungsdruckControl does.
      Text = GetHeaderText( c );
      UpdateMenuBarView( c );
    }

    protected void TreeViewAfterSelectHandler( object sender, TreeViewEventArgs e )
    {
      // The node's Name serves as the command ID.
      _KnotenGewählt = true;
      MenuItem_Click( e.Node.Name, e );
    }

    /// <summary>
    /// A click on the node that was already selected runs its command again.
    /// </summary>
    protected void TreeViewClickHandler( object sender, EventArgs e )
    {
      TreeNode n = ( ( TreeView ) sender ).SelectedNode;
      // This skips the Click that follows AfterSelect, so a newly selected node runs its command
      // only once. The flag is reset on every click.
      if ( !_KnotenGewählt && n != null )
        MenuItem_Click( n.Name, e );
      _KnotenGewählt = false;
    }

    private void MenuItemHandler( object sender, EventArgs e )
    {
      // The cast expects only MenuItems to be wired to this handler.
      MenuItem_Click( ( ( MenuItem ) sender ).Name, e );
    }

    private void OutlookBarCurrentBandChanged( object sender, EventArgs e )
    {
      // Derived windows receive the name of the newly shown band.
      OutlookbarChanged( OutlookBar.Bands[ OutlookBar.CurrentBand ].Name );
    }

    /// <summary>
    /// Tag holds the context-menu item that UpdateStatusToolBar built this button from, so a click
    /// runs that item's own handler, for example ControlPrint.Print.
    /// </summary>
    private void StatusToolBarButtonClick( object sender, ToolBarButtonClickEventArgs e )
    {
      ( ( MenuItem ) e.Button.Tag ).PerformClick();
    }
  }
}

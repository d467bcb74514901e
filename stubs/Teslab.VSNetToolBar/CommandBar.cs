// Stand-in for the Teslab VSNetToolBar control library, which cannot be had here: a main menu
// whose items carry an id and a security list, and a tool bar with a button for each item that
// names an icon.
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Teslab.VSNetToolBar
{
  public class CommandBar : MainMenu
  {
    public ToolBar ToolBar = new ToolBar();
    private ResourceManager _Icons;

    public CommandBar( ResourceManager Icons )
    {
      _Icons = Icons;
      ToolBar.ImageList = new ImageList();
      ToolBar.ButtonClick += new ToolBarButtonClickEventHandler( ToolBarButtonClick );
    }

    public static bool Permitted( string Security, string Role )
    {
      return Security == "" || ( ";" + Security + ";" ).IndexOf( ";" + Role + ";" ) != -1;
    }

    public MenuItem Add( Menu Parent, string ID, string Text, string Icon, string Security )
    {
      MenuItem mi = new MenuItem( Text );
      mi.Name = ID;
      mi.Tag = Security;
      Parent.MenuItems.Add( mi );
      if ( Icon == "" )
        return mi;
      ToolBarButton b = new ToolBarButton( Text );
      b.Tag = mi;
      try
      {
        ToolBar.ImageList.Images.Add( ( Image ) _Icons.GetObject( Icon ) );
        b.ImageIndex = ToolBar.ImageList.Images.Count - 1;
      }
      catch ( MissingManifestResourceException )
      {
        // The icons are not in the assembly that the resource manager reads: no image.
      }
      ToolBar.Buttons.Add( b );
      return mi;
    }

    public MenuItem FindItem( string ID )
    {
      MenuItem[] found = MenuItems.Find( ID, true );
      return ( found.Length == 0 ) ? null : found[ 0 ];
    }

    public void ApplySecurity( string Role )
    {
      ApplySecurity( this, Role );
    }

    private void ApplySecurity( Menu Parent, string Role )
    {
      foreach ( MenuItem mi in Parent.MenuItems )
      {
        mi.Enabled = Permitted( ( string ) mi.Tag, Role );
        ApplySecurity( mi, Role );
      }
    }

    private void ToolBarButtonClick( object sender, ToolBarButtonClickEventArgs e )
    {
      ( ( MenuItem ) e.Button.Tag ).PerformClick();
    }
  }
}

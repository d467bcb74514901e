using System;
using System.Windows.Forms;
using System.Xml;
using Teslab.VSNetToolBar;

namespace ApplicationBase
{
  /// <summary>
  /// Reads menu XML: Item elements with ID, Text (else the ID's last part), and optionally Icon,
  /// Security (roles separated by ';', none: every role) and Checked. In the main menu an ID
  /// continues the ID of the item it stands in.
  /// </summary>
  public class MenuReader
  {
    public static TreeNode[] CreateTreeViewItems( TreeNode Root, XmlElement Element, string Security )
    {
      foreach ( XmlElement x in Element.SelectNodes( "Item" ) )
      {
        if ( !CommandBar.Permitted( x.GetAttribute( "Security" ), Security ) )
          continue;
        TreeNode n = new TreeNode( Text( x ) );
        n.Name = x.GetAttribute( "ID" );
        CreateTreeViewItems( n, x, Security );
        Root.Nodes.Add( n );
      }
      return new TreeNode[] { Root };
    }

    public static void CreateMenuItems( CommandBar Bar, Menu Parent, XmlElement Element, EventHandler Click )
    {
      foreach ( XmlElement x in Element.SelectNodes( "Item" ) )
      {
        string ID = x.GetAttribute( "ID" );
        if ( ID != "" && !string.IsNullOrEmpty( Parent.Name ) )
          ID = Parent.Name + "." + ID;
        MenuItem mi = Bar.Add( Parent, ID, Text( x ), x.GetAttribute( "Icon" ), x.GetAttribute( "Security" ) );
        mi.Checked = x.GetAttribute( "Checked" ) == "true";
        CreateMenuItems( Bar, mi, x, Click );
        if ( mi.MenuItems.Count == 0 )
          mi.Click += Click;
      }
    }

    private static string Text( XmlElement x )
    {
      string ID = x.GetAttribute( "ID" );
      return x.HasAttribute( "Text" ) ? x.GetAttribute( "Text" ) : ID.Substring( ID.LastIndexOf( '.' ) + 1 );
    }
  }
}

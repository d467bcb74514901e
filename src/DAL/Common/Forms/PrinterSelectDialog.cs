/*
 * Lets the user pick one installed printer per company and stores its name in the current user's
 * registry under the company name. The static Drucker method reads the name back for
 * ControlPrint.Print.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.Win32;
using DAL.Firmendaten;

namespace DAL.Common.Forms
{
  public class PrinterSelectDialog : EinstellungenDialog
  {
    private string _Firma;
    private ListBox _Liste = new ListBox();

    public PrinterSelectDialog( string Firma )
    {
      _Firma = Firma;
      Text = "Drucker für " + Firma;
      foreach ( string p in PrinterSettings.InstalledPrinters )
        _Liste.Items.Add( p );
      // If the stored printer is not installed, or none is stored, nothing is selected.
      _Liste.SelectedItem = Drucker( Firma );
      _Liste.Dock = DockStyle.Fill;
      Aufbauen( _Liste );
    }

    public static string Drucker( string Firma )
    {
      // Returns null when the company key or the value is missing.
      return ( string ) Registry.GetValue( FirmenDaten.Schlüssel + Firma, "Drucker", null );
    }

    protected override void OkClick( object sender, EventArgs e )
    {
      // OK with no selection keeps the stored printer unchanged.
      if ( _Liste.SelectedItem != null )
        Registry.SetValue( FirmenDaten.Schlüssel + _Firma, "Drucker", _Liste.SelectedItem );
      Close();
    }
  }
}

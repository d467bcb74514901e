/*
 * Prints a DataView as a plain table. Each page starts with the title, the company name and a
 * licence line, then the column names in equal-width columns, then as many rows as fit above the
 * bottom margin. _Zeile carries the next row from page to page and is reset when each print
 * starts, so the same instance can print again. The static licence fields are shared by all
 * reports.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace DAL.Common.Reports
{
  public class MLReport : PrintDocument
  {
    public static string Firmenbezeichnung, Lizenznehmer;
    public static bool Lizensiert;
    private string _Titel;
    private DataView _Daten;
    private int _Zeile;
    private Font _Schrift = new Font( FontFamily.GenericSansSerif, 9 );

    public MLReport( string Titel, DataView Daten )
    {
      _Titel = Titel;
      _Daten = Daten;
    }

    protected override void OnBeginPrint( PrintEventArgs e )
    {
      // Without this reset, a second print would start after the last row and print only headers.
      _Zeile = 0;
      base.OnBeginPrint( e );
    }

    protected override void OnPrintPage( PrintPageEventArgs e )
    {
      Rectangle r = e.MarginBounds;
      float h = _Schrift.GetHeight( e.Graphics );
      float y = r.Top;
      string Lizenz = Lizensiert ? "Lizenznehmer: " + Lizenznehmer : "NICHT LIZENZIERT";
      foreach ( string s in new string[] { _Titel, Firmenbezeichnung, Lizenz, "" } )
      {
        e.Graphics.DrawString( s, _Schrift, Brushes.Black, r.Left, y );
        y += h;
      }
      // Columns come from the underlying table, so every column prints, while the rows follow the
      // view's filter and sort.
      int n = _Daten.Table.Columns.Count;
      // The margin width is split evenly, so 600 units across 4 columns gives each column 150.
      float w = r.Width / ( float ) n;
      for ( int i = 0; i < n; i++ )
        e.Graphics.DrawString( _Daten.Table.Columns[ i ].ColumnName, _Schrift, Brushes.Black, r.Left + i * w, y );
      y += h;
      // A row prints only if it fits: with a bottom of 1000 and a line height of 15, the loop
      // stops once y + 15 exceeds 1000 and the next page continues at _Zeile.
      for ( ; _Zeile < _Daten.Count && y + h <= r.Bottom; _Zeile++, y += h )
        for ( int i = 0; i < n; i++ )
          e.Graphics.DrawString( _Daten[ _Zeile ][ i ].ToString(), _Schrift, Brushes.Black, r.Left + i * w, y );
      e.HasMorePages = _Zeile < _Daten.Count;
      base.OnPrintPage( e );
    }
  }
}

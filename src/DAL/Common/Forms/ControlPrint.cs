/*
 * Provides the base class for table screens. It wraps one database table in a DataView and a
 * BindingSource shown in a docked grid, with a context menu to print or preview the data. Derived
 * screens narrow the rows through Ansicht.RowFilter, often with Benutzerzeilen, and move through
 * rows with Quelle. Printing passes the same filtered view to MLReport.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ApplicationBase;
using DAL.Common.Reports;
using DAL.Firmendaten;
using DAL.Kontakt;

namespace DAL.Common.Forms
{
  public class ControlPrint : ControlBase
  {
    protected FirmenDaten FirmenDaten;
    protected DataView Ansicht;
    protected BindingSource Quelle;
    protected DataGridView Grid = new DataGridView();

    public ControlPrint( FirmenDaten FirmenDaten, string Tabelle, string Titel )
    {
      this.FirmenDaten = FirmenDaten;
      this.Titel = Titel;
      // The grid, the filters and the reports share this one view, so a row filter set by a
      // derived class also limits what is printed.
      Ansicht = new DataView( FirmenDaten.Database.Tabelle( Tabelle ) );
      Quelle = new BindingSource( Ansicht, "" );
      Grid.DataSource = Quelle;
      Grid.Dock = DockStyle.Fill;
      Controls.Add( Grid );
      // When this control is a band's child, MainWindowFrame turns these items into bottom tool
      // bar buttons.
      ContextMenu = new ContextMenu( new MenuItem[] {
        new MenuItem( "Drucken", new EventHandler( Print ) ),
        new MenuItem( "Seitenansicht", new EventHandler( PrintPreview ) ) } );
    }

    protected string Benutzerzeilen()
    {
      string b = FirmenDaten.Benutzerfilter;
      // Single quotes are doubled for the filter literal, so ab'c gives Benutzer = 'ab''c'. The
      // AlleAdressen value gives an empty filter, which shows all rows.
      return ( b == KontaktItemView.AlleAdressen ) ? "" : "Benutzer = '" + b.Replace( "'", "''" ) + "'";
    }

    public override bool Printable
    {
      get { return true; }
    }

    public void Print( object sender, EventArgs e )
    {
      MLReport r = new MLReport( Titel, Ansicht );
      // Uses the printer stored for the company; if none is stored (null), the report goes to the
      // default printer.
      string Drucker = PrinterSelectDialog.Drucker( FirmenDaten.Bezeichnung );
      if ( Drucker != null )
        r.PrinterSettings.PrinterName = Drucker;
      r.Print();
    }

    public void PrintPreview( object sender, EventArgs e )
    {
      PrintPreviewDialog d = new PrintPreviewDialog();
      d.Document = new MLReport( Titel, Ansicht );
      d.ShowDialog();
    }
  }
}

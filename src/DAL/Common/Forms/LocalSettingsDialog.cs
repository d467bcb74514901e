/*
 * Edits, per company, the earliest date of data the lists show. The picker starts at
 * FirmenDaten.DatenAnzeigenAb. OK writes the chosen day to FirmenDaten, to
 * Datenbegrenzung.Datum.Ab and to the current user's registry under the company name.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using DAL.Firmendaten;
using DAL.Stammdaten;

namespace DAL.Common.Forms
{
  public class LocalSettingsDialog : EinstellungenDialog
  {
    private FirmenDaten _FirmenDaten;
    private DateTimePicker _DatenAnzeigenAb = new DateTimePicker();

    public LocalSettingsDialog( FirmenDaten FirmenDaten )
    {
      _FirmenDaten = FirmenDaten;
      Text = "Lokale Einstellungen " + FirmenDaten.Bezeichnung;
      // DateTime.MinValue lies below the picker's MinDate and assigning it would throw, so an
      // unset date leaves the picker at its default.
      if ( FirmenDaten.DatenAnzeigenAb > _DatenAnzeigenAb.MinDate )
        _DatenAnzeigenAb.Value = FirmenDaten.DatenAnzeigenAb;
      _DatenAnzeigenAb.Dock = DockStyle.Top;
      Aufbauen( _DatenAnzeigenAb );
      Height = 100;
    }

    protected override void OkClick( object sender, EventArgs e )
    {
      _FirmenDaten.DatenAnzeigenAb = _DatenAnzeigenAb.Value.Date;
      Datenbegrenzung.Datum.Ab = _FirmenDaten.DatenAnzeigenAb;
      // Stored in the sortable "s" format, which the FirmenDaten constructor parses back.
      Registry.SetValue( FirmenDaten.Schlüssel + _FirmenDaten.Bezeichnung, "DatenAnzeigenAb", _FirmenDaten.DatenAnzeigenAb.ToString( "s" ) );
      Close();
    }
  }
}

/*
 * Gathers what one company's screens need: database, master data, table names, user and role,
 * licence state, the earliest data date and a user filter. The constructor reads the role from the
 * Berechtigung table and the earliest date from the current user's registry. Setting
 * Benutzerfilter raises BenutzerfilterChanged, which list controls use to refilter.
 * Projektschalter reads single values from the company's constants table.
 */
using System;
using Microsoft.Win32;
using DBAL;
using DAL.Common;
using DAL.Masterdaten;
using DAL.Konstante;

namespace DAL.Firmendaten
{
  public class Lizenz
  {
    public string Firmenbezeichnung, Lizenznehmer;
    public bool Lizensiert;

    public Lizenz( FirmaItemView f )
    {
      Firmenbezeichnung = f.Bezeichnung;
      Lizenznehmer = f.Lizenznehmer;
      // The company name, licensee and key are checked together; LizenzText is empty only when the
      // check passed.
      Lizensiert = Lizenzierung.Schluesselpruefung.Pruefen( f.Bezeichnung, f.Lizenznehmer, f.Lizenzschluessel );
    }

    public string LizenzText
    {
      get { return Lizensiert ? "" : "(nicht lizenziert)"; }
    }
  }

  public class FirmenDaten
  {
    public Database Database;
    public MasterDaten MasterDaten;
    public Tabellennamen Tabellennamen;
    public string Bezeichnung, Benutzer, Benutzerrolle;
    public Lizenz Lizenz;
    public DateTime DatenAnzeigenAb = DateTime.MinValue;
    /// <summary>
    /// The company name is appended to this root, giving one registry key per company for the
    /// printer and date settings.
    /// </summary>
    public const string Schlüssel = @"HKEY_CURRENT_USER\Software\ML_Soft\";
    public event EventHandler BenutzerfilterChanged;
    private string _Benutzerfilter;

    public FirmenDaten( Database Database, FirmaItemView f, Tabellennamen Tabellennamen, MasterDaten MasterDaten, string Benutzername )
    {
      this.Database = Database;
      this.MasterDaten = MasterDaten;
      this.Tabellennamen = Tabellennamen;
      Bezeichnung = f.Bezeichnung;
      Benutzer = Benutzername;
      // The filter starts at the user's own name, so lists first show only that user's rows.
      _Benutzerfilter = Benutzername;
      // MasterDaten.Rolle returns "*" when the user has no Berechtigung row for this company.
      Benutzerrolle = MasterDaten.Rolle( Benutzername, f.Bezeichnung );
      Lizenz = new Lizenz( f );
      object Ab = Registry.GetValue( Schlüssel + Bezeichnung, "DatenAnzeigenAb", null );
      if ( Ab != null )
        DatenAnzeigenAb = DateTime.Parse( ( string ) Ab );
    }

    /// <summary>
    /// The lists show the rows of this user, all of them where it is KontaktItemView.AlleAdressen.
    /// </summary>
    public string Benutzerfilter
    {
      get { return _Benutzerfilter; }
      set
      {
        // The event fires on every assignment, even when the value is unchanged.
        _Benutzerfilter = value;
        if ( BenutzerfilterChanged != null )
          BenutzerfilterChanged( this, EventArgs.Empty );
      }
    }

    public string Projektschalter( ProjektschalterID ID )
    {
      // The switch name goes in as parameter @p0, and the table name comes from the company
      // record. If there is no row, the method returns an empty string.
      object o = Database.Wert( "SELECT Wert FROM " + Tabellennamen.Konstantentabelle + " WHERE Bezeichnung = @p0", ID.ToString() );
      return ( o == null ) ? "" : o.ToString();
    }
  }
}

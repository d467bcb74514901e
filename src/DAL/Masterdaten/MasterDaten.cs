/*
 * Reads the shared master tables: companies from Firma, users from Benutzer and roles from
 * Berechtigung. FirmaItemView copies one Firma row, which MainWindowFrame walks at load and
 * FirmenDaten uses for its name and licence check. Rolle falls back to "*" when a user has no role
 * for a company.
 */
using System;
using System.Data;
using DBAL;

namespace DAL.Masterdaten
{
  public class BenutzerItemView
  {
    public string Benutzername;

    public BenutzerItemView( string Benutzername )
    {
      this.Benutzername = Benutzername;
    }
  }

  public class FirmaItemView
  {
    public string Bezeichnung, TabellenPräfix, Adresstabelle, Artikeltabelle, Konstantentabelle, Textbausteintabelle;
    public string Lizenznehmer, Lizenzschluessel;

    public FirmaItemView( DataRow r )
    {
      // The string casts throw on NULL cells, so these columns must be filled; the licence columns
      // use ToString, which gives "" for NULL.
      Bezeichnung = ( string ) r[ "Bezeichnung" ];
      TabellenPräfix = ( string ) r[ "TabellenPraefix" ];
      Adresstabelle = ( string ) r[ "Adresstabelle" ];
      Artikeltabelle = ( string ) r[ "Artikeltabelle" ];
      Konstantentabelle = ( string ) r[ "Konstantentabelle" ];
      Textbausteintabelle = ( string ) r[ "Textbausteintabelle" ];
      Lizenznehmer = r[ "Lizenznehmer" ].ToString();
      Lizenzschluessel = r[ "Lizenzschluessel" ].ToString();
    }
  }

  public class MasterDaten
  {
    private Database _Database;

    public MasterDaten( Database Database )
    {
      _Database = Database;
    }

    public FirmaItemView[] Firmen
    {
      get
      {
        // Reloads the Firma table and builds new views on every access, so a caller that loops
        // over companies reads this once.
        DataTable t = _Database.Tabelle( "Firma" );
        FirmaItemView[] f = new FirmaItemView[ t.Rows.Count ];
        for ( int i = 0; i < f.Length; i++ )
          f[ i ] = new FirmaItemView( t.Rows[ i ] );
        return f;
      }
    }

    public BenutzerItemView Benutzer( string Benutzername )
    {
      object o = _Database.Wert( "SELECT Benutzername FROM Benutzer WHERE Benutzername = @p0", Benutzername );
      // Returns null when no user has that name.
      return ( o == null ) ? null : new BenutzerItemView( ( string ) o );
    }

    public string Rolle( string Benutzername, string Firma )
    {
      object o = _Database.Wert( "SELECT Rolle FROM Berechtigung WHERE Benutzername = @p0 AND Firma = @p1", Benutzername, Firma );
      // If there is no row, the role is "*".
      return ( o == null ) ? "*" : ( string ) o;
    }
  }
}

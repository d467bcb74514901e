/*
 * Starts the program on the database file beside the executable, creating that file from the
 * embedded script Datenbank.sql when it is absent. It then looks up the user and runs the main
 * window; an unknown user gets a message on standard error and no window.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using DAL.Masterdaten;

namespace GalleLin
{
  public class Program
  {
    [STAThread]
    public static void Main( string[] args )
    {
      string Datei = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "GalleLin.db" );
      // A first argument overrides the operating-system login name.
      string Benutzername = ( args.Length > 0 ) ? args[ 0 ] : Environment.UserName;
      MainWindow w = Hauptfenster( Datei, Benutzername );
      if ( w == null )
        Console.Error.WriteLine( "Unbekannter Benutzer: " + Benutzername );
      else
        Application.Run( w );
    }

    /// <summary>
    /// The main window on the database file, made from Datenbank.sql when missing; null where the
    /// user is unknown.
    /// </summary>
    public static MainWindow Hauptfenster( string Datei, string Benutzername )
    {
      // Opening the connection creates the empty file, so the script runs only on a first start;
      // an existing file is left as it is.
      if ( !File.Exists( Datei ) )
        using ( SqliteConnection c = new SqliteConnection( "Data Source=" + Datei ) )
        {
          c.Open();
          Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream( "Datenbank.sql" );
          new SqliteCommand( new StreamReader( s ).ReadToEnd(), c ).ExecuteNonQuery();
        }
      DBAL.Database db = new DBAL.Database( Datei );
      MasterDaten md = new MasterDaten( db );
      BenutzerItemView b = md.Benutzer( Benutzername );
      return ( b == null ) ? null : new MainWindow( db, md, b );
    }
  }
}

using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DBAL
{
  public class Database
  {
    private string _ConnectionString;
    private Dictionary<string, DataTable> _Tabellen = new Dictionary<string, DataTable>();

    public Database( string Datei )
    {
      _ConnectionString = "Data Source=" + Datei;
    }

    /// <summary>
    /// Reads a whole table, once: every screen of it shares the rows. Every added, changed or
    /// deleted row is written back at once.
    /// </summary>
    public DataTable Tabelle( string Name )
    {
      if ( _Tabellen.ContainsKey( Name ) )
        return _Tabellen[ Name ];
      DataTable t = new DataTable( Name );
      _Tabellen[ Name ] = t;
      using ( SqliteConnection c = new SqliteConnection( _ConnectionString ) )
        new SqliteDataAdapter( "SELECT * FROM " + Name, c ).Fill( t );
      // New rows get the next ID here, so that they can be found again to be written back.
      DataColumn ID = t.Columns[ "ID" ];
      if ( ID != null )
      {
        ID.AutoIncrement = true;
        ID.AutoIncrementSeed = ( t.Rows.Count == 0 ) ? 1 : Convert.ToInt64( t.Compute( "MAX( ID )", "" ) ) + 1;
      }
      t.RowChanged += new DataRowChangeEventHandler( Schreiben );
      t.RowDeleted += new DataRowChangeEventHandler( Schreiben );
      return t;
    }

    private void Schreiben( object sender, DataRowChangeEventArgs e )
    {
      if ( e.Action == DataRowAction.Commit )
        return;
      DataTable t = ( DataTable ) sender;
      using ( SqliteConnection c = new SqliteConnection( _ConnectionString ) )
      {
        SqliteDataAdapter a = new SqliteDataAdapter( "SELECT * FROM " + t.TableName, c );
        new SqliteCommandBuilder( a ).ConflictOption = ConflictOption.OverwriteChanges;
        a.Update( new DataRow[] { e.Row } );
      }
    }

    public object Wert( string Sql, params object[] Werte )
    {
      using ( SqliteConnection c = new SqliteConnection( _ConnectionString ) )
      {
        SqliteCommand cmd = new SqliteCommand( Sql, c );
        for ( int i = 0; i < Werte.Length; i++ )
          cmd.Parameters.AddWithValue( "@p" + i, Werte[ i ] );
        c.Open();
        object o = cmd.ExecuteScalar();
        return ( o == DBNull.Value ) ? null : o;
      }
    }
  }
}

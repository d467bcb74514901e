namespace DAL.Common
{
  /// <summary>
  /// A company's table names: the four master tables as its record names them, any other table
  /// is the prefix and its name.
  /// </summary>
  public class Tabellennamen
  {
    public string Präfix, Adresstabelle, Artikeltabelle, Konstantentabelle, Textbausteintabelle;

    public Tabellennamen( string Präfix, string Adresstabelle, string Artikeltabelle, string Konstantentabelle, string Textbausteintabelle )
    {
      this.Präfix = Präfix;
      this.Adresstabelle = Adresstabelle;
      this.Artikeltabelle = Artikeltabelle;
      this.Konstantentabelle = Konstantentabelle;
      this.Textbausteintabelle = Textbausteintabelle;
    }

    public string Tabelle( string Name )
    {
      return Präfix + Name;
    }
  }
}

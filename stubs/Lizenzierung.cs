// Stand-in for the maker's licence key check, which cannot be had here. It refuses every key.
namespace Lizenzierung
{
  public class Schluesselpruefung
  {
    public static bool Pruefen( string Firma, string Lizenznehmer, string Schluessel )
    {
      return false;
    }
  }
}

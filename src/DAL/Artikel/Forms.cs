/*
 * Provides three grid screens over the company's article table that differ in title and in whether
 * the grid can be edited. ArtikelControl allows edits, while Verkaufspreisliste and
 * Etikettendrucken show the table read-only, and all three can print.
 */
using DAL.Common.Forms;
using DAL.Firmendaten;

namespace DAL.Artikel.Forms
{
  public class ArtikelControl : ControlPrint
  {
    public ArtikelControl( FirmenDaten FirmenDaten )
      : base( FirmenDaten, FirmenDaten.Tabellennamen.Artikeltabelle, "Artikel" )
    {
    }
  }

  public class Verkaufspreisliste : ControlPrint
  {
    public Verkaufspreisliste( FirmenDaten FirmenDaten )
      : base( FirmenDaten, FirmenDaten.Tabellennamen.Artikeltabelle, "Verkaufspreisliste" )
    {
      // Blocks edits in this grid only; printing still uses the whole filtered view.
      Grid.ReadOnly = true;
    }
  }

  public class Etikettendrucken : ControlPrint
  {
    public Etikettendrucken( FirmenDaten FirmenDaten )
      : base( FirmenDaten, FirmenDaten.Tabellennamen.Artikeltabelle, "Artikeletiketten" )
    {
      Grid.ReadOnly = true;
    }
  }
}

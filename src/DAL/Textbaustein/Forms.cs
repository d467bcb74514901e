/*
 * Passes the company data, its Textbausteintabelle name and the string Textbausteine to
 * ControlPrint.
 */
using DAL.Common.Forms;
using DAL.Firmendaten;

namespace DAL.Textbaustein.Forms
{
  public class TextbausteinControl : ControlPrint
  {
    public TextbausteinControl( FirmenDaten FirmenDaten )
      : base( FirmenDaten, FirmenDaten.Tabellennamen.Textbausteintabelle, "Textbausteine" )
    {
    }
  }
}

using System.Windows.Forms;
using DAL.Firmendaten;

namespace DAL.Common.Forms
{
  public class LocalSettingsDialog : Form
  {
    public LocalSettingsDialog( FirmenDaten FirmenDaten )
    {
    }
  }
}

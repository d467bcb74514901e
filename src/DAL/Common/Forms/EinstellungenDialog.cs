using System;
using System.Windows.Forms;

namespace DAL.Common.Forms
{
  /// <summary>
  /// A settings dialog: its content above an OK button that runs OkClick.
  /// </summary>
  public abstract class EinstellungenDialog : Form
  {
    protected void Aufbauen( Control Inhalt )
    {
      Button ok = new Button();
      ok.Text = "OK";
      ok.Dock = DockStyle.Bottom;
      ok.Click += new EventHandler( OkClick );
      Controls.Add( Inhalt );
      Controls.Add( ok );
      AcceptButton = ok;
    }

    protected abstract void OkClick( object sender, EventArgs e );
  }
}

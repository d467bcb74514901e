/*
 * Defines the base class for the screens the main window shows, and a keyed store of such screens.
 * ControlBase gives each screen a title, a Printable flag and an Aktivieren hook that runs on
 * every switch. ApplicationControls maps keys to screens and remembers which key is active.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ApplicationBase
{
  public class ControlBase : UserControl
  {
    public string Titel;

    public ControlBase()
    {
      // The title defaults to the runtime type name, so a derived ArtikelinfoControl is titled
      // "ArtikelinfoControl" unless its constructor sets another.
      Titel = GetType().Name;
    }

    public virtual bool Printable
    {
      get { return false; }
    }

    /// <summary>
    /// Called when the window switches to this screen, with the EventArgs of the command.
    /// </summary>
    public virtual void Aktivieren( EventArgs e )
    {
    }
  }

  public class ApplicationControls
  {
    private Dictionary<object, ControlBase> _Controls = new Dictionary<object, ControlBase>();
    public object CurrentActiveControlKey;

    public ControlBase this[ object Key ]
    {
      // An unknown key throws KeyNotFoundException; setting a key replaces any screen already
      // stored under it.
      get { return _Controls[ Key ]; }
      set { _Controls[ Key ] = value; }
    }

    public ControlBase CurrentActiveControl
    {
      // A null CurrentActiveControlKey makes the dictionary throw ArgumentNullException, so a
      // screen must be switched to first.
      get { return this[ CurrentActiveControlKey ]; }
    }

    public ICollection<ControlBase> AllControls
    {
      get { return _Controls.Values; }
    }
  }
}

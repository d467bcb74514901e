// Stand-in for the Teslab Outlookbar control, which cannot be had here: one header button per
// band, and only the current band's child shows.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Teslab.Outlookbar
{
  public class OutlookBarBand
  {
    public string Name;
    public Control ChildControl;

    public OutlookBarBand( string Name, string Security, Control ChildControl )
    {
      this.Name = Name;
      this.ChildControl = ChildControl;
    }
  }

  public class OutlookBar : Panel
  {
    public List<OutlookBarBand> Bands = new List<OutlookBarBand>();
    public event EventHandler CurrentBandChanged;
    private int _CurrentBand = -1;

    public int CurrentBand
    {
      get { return _CurrentBand; }
    }

    public int GetCurrentBand()
    {
      return _CurrentBand;
    }

    public void SetCurrentBand( int Index )
    {
      if ( Index == _CurrentBand )
        return;
      _CurrentBand = Index;
      Anordnen();
      if ( CurrentBandChanged != null )
        CurrentBandChanged( this, EventArgs.Empty );
    }

    private void Anordnen()
    {
      SuspendLayout();
      Controls.Clear();
      Bands[ _CurrentBand ].ChildControl.Dock = DockStyle.Fill;
      Controls.Add( Bands[ _CurrentBand ].ChildControl );
      for ( int i = Bands.Count - 1; i >= 0; i-- )
      {
        Button b = new Button();
        b.Text = Bands[ i ].Name;
        b.Tag = i;
        b.Dock = ( i <= _CurrentBand ) ? DockStyle.Top : DockStyle.Bottom;
        b.Click += new EventHandler( HeaderClick );
        Controls.Add( b );
        if ( i > _CurrentBand )
          Controls.SetChildIndex( b, 1 );
      }
      ResumeLayout();
    }

    private void HeaderClick( object sender, EventArgs e )
    {
      SetCurrentBand( ( int ) ( ( Button ) sender ).Tag );
    }
  }
}

/*
 * Small shared types: three enums, an event argument carrying a Belegart, a constant string and a
 * static lower date bound. Belegart and Kopfzeilenart share three names but are separate types
 * whose numbers differ from Bestellung on, 2 against 3.
 */
using System;

namespace DAL.Konstante
{
  public enum ProjektschalterID
  {
    Personaldaten
  }
}

namespace DAL.Konfiguration
{
  public enum Belegart
  {
    Angebot, Rechnung, Bestellung
  }
}

namespace DAL.Auftrag
{
  public enum Kopfzeilenart
  {
    Angebot, Rechnung, Materialschein, Bestellung
  }
}

namespace DAL.Auftragsbearbeitung
{
  public class WiederholungsdruckEventArg : EventArgs
  {
    public DAL.Konfiguration.Belegart Belegart;

    public WiederholungsdruckEventArg( DAL.Konfiguration.Belegart Belegart )
    {
      this.Belegart = Belegart;
    }
  }
}

namespace DAL.Kontakt
{
  public class KontaktItemView
  {
    public const string AlleAdressen = "*";
  }
}

namespace DAL.Stammdaten
{
  public class Datenbegrenzung
  {
    public class Datum
    {
      public static DateTime Ab = DateTime.MinValue;
    }
  }
}

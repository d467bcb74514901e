/*
 * Ties the application's control collection to one company and lists identifiers for what can be
 * opened. FirmaControls is an ApplicationControls that also carries a public FirmenDaten, which
 * stays null until a caller assigns it. FirmaControl gives one identifier per screen or command,
 * many of them echoing the screen classes' names. The identifiers take their numbers from
 * declaration order, starting at zero.
 */
using ApplicationBase;
using DAL.Firmendaten;

namespace GalleLin
{
  public class FirmaControls : ApplicationControls
  {
    public FirmenDaten FirmenDaten;
  }

  /// <summary>
  /// Inserting, removing or reordering a name shifts the number of every later one, so code that
  /// keeps these as integers would then read a different member.
  /// </summary>
  public enum FirmaControl
  {
    Kontakte, Konstanten, Konstantenliste, ArtikelVerkaufspreisliste, ArtikelEtiketten,
    Berechtigungen, Textbausteine, Artikel, Aktivitäten, Einkaufskonditionen, Verkaufskonditionen,
    Vertreterprovisionen, Rechnungsanschriften, Angebotsbearbeitung, RESchnellerfassung,
    Angebot_Schnellerfassung, Angebotkopieren, AngebotArchivieren, Angebotslisten,
    Auftragserstellung, Auftragsbearbeitung, Auftragkopieren, AuftragArchivieren,
    Fakturierungsfreigabe, Materialerfassung_Bearbeiten, Materialerfassung_PreiseAktualisieren,
    Materialerfassung_Auftragserstellung, Materialerfassung_Drucken, Bestellinformationen,
    Bestelllisten, Bestellvorschlag, Bestellbearbeitung, Rechnungsjournal, OffenePosten,
    Mahnungsdruck, Auftragslisten, Tagesabschluss, Fibu, Export, ExportSerienbriefdatei,
    ExportAdressendatei, ExportScannerArtikeldatei, Import, Sicherung, Wiederholungsdruck,
    Stapeldruck, ZusammenfassendeRechnungDrucken, Lagerbewegungen, Stücklängen,
    Inventur_Artikelbestand, Inventur_Erfassung, Inventur_NegativBestandNull,
    Inventur_Artikelbestandliste, Inventur_Inventurliste, Inventur_Abwertung, Inventur_Löschen,
    BelegnummernEinstellungen, BelegdruckEinstellungen, AuftragsbearbeitungEinstellungen,
    FormulartexteEinstellungen, FremdsprachenFormulartexteEinstellungen,
    TagesabschlussEinstellungen, ÜbersichtRechnungsjournal, ÜbersichtKundenkonten,
    ÜbersichtOffenePosten, ÜbersichtProvisionen, ÜbersichtLagerbewegungen, ÜbersichtInventur,
    Provisionsabrechnung, Verwaltung_CheckDatabase, Statistik_Export, Kundenstatistik,
    Artikelstatistik, Lagerliste, Lagerbewegungsliste, Datenservice_PreisListenAenderung,
    Datenservice_MoosburgerExcelVerarbeitung, Datenservice_BarcodeCS1504lesen, CocaColaStatistik
  }
}

/*
 * Builds the application's navigation sidebar and holds the static handlers that its items invoke.
 * The Get property assembles four fixed groups (assets, inventory, management, information), then
 * adds or inserts items and groups for each module enabled in Modules.Current, so the group and
 * item positions used by index depend on the order of those steps. Most handlers carry a
 * RequiredRole attribute and replace the IGUI Content with a fresh panel built by
 * ServicesHelper.Create; a few open dialogs, print previews or an external file instead.
 */
namespace Inwentaryzacja.UI {
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Reflection;
  using System.Security.Permissions;
  using System.Windows.Forms;

  using Inwentaryzacja.DB;
  using Inwentaryzacja.Localization;
  using Inwentaryzacja.Prints;
  using Inwentaryzacja.UI.Audyt;
  using Inwentaryzacja.UI.Importer;
  using Inwentaryzacja.UI.Koniec;
  using Inwentaryzacja.UI.Kolektor;
  using Inwentaryzacja.UI.Poczatek;
  using Inwentaryzacja.UI.Wypozyczenia;
  using Dorvetec.Core.Resources;
  using Dorvetec.GUI;
  using Dorvetec.ServiceProvider;
  using Dorvetec.Terminal;

  /// <summary>
  /// Sidebar - PUNKT STARTOWY aplikacji
  /// </summary>
  public class InwentaryzacjaSidebar {

    /// <summary>
    /// Zwraca panel boczny
    /// </summary>
    public virtual ISidebar Get {
      // Each read builds a new Sidebar from scratch, so module flags and the current user are
      // re-evaluated on every call.
      get {
        var licencja = Services.Get<ILicense>().Program;

        Item grpLast;

        // With no logged-in user, or a user in the management role, the slot opens the user
        // administration panel; any other user gets the password-change form instead.
        if (DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Zarządzanie programem")) // Zarządzanie programem
        {
          grpLast = new Item(Locale.Current.Sidebar_Management_Users, Icons.kontrahenci, PokazUzytkownikow);
        }
        else {
          grpLast = new Item(Locale.Current.Sidebar_Management_Password, Icons.kontrahenci, PokazHaslo);
        }

        // The item is always placed in the management group, but it is shown only when the users
        // module is enabled.
        grpLast.Visible = Modules.Current.Uzytkownicy;

        // Initial group indices: 0 assets, 1 inventory, 2 management, 3 information; the module
        // blocks below address groups by these numbers.
        var sid = new Sidebar(

          new Group(Locale.Current.Sidebar_Assets,
           new Item(Locale.Current.Sidebar_Assets_List, Icons.folder, PokazKartotekeSrodkow),
           new Item(Locale.Current.Sidebar_Assets_Liquidated, Icons.delete, PokazZlikwidowane),
           new Item(Locale.Current.Sidebar_Assets_Locations, Icons.www, PokazLokalizacje),
           new Item(Locale.Current.Sidebar_Assets_Import, Icons.download, PokazImporter),
           new Item(Locale.Current.Sidebar_Assets_Print, Icons.print, PokazWydrukKartoteki),
           new Item(Locale.Current.Sidebar_Assets_Export, Icons.upload, PokazEksport)
          ),

          new Group(Locale.Current.Sidebar_Inventory,
            new Item(Locale.Current.Sidebar_Inventory_New, Icons.view, PokazRozpocznijInwentaryzacje),
            new Item(Locale.Current.Sidebar_Inventory_Retrieve, Icons.kolektor, UzupelnijKolektor),
            new Item(Locale.Current.Sidebar_Inventory_Finish, Icons.check, PokazZakonczInwentaryzacje),
            new Item(Locale.Current.Sidebar_Inventory_Differences, Icons.print, PokazWydrukRoznic),
            new Item(Locale.Current.Sidebar_Inventory_Census, Icons.print, PokazWydrukZNatury)
          ),

          new Group(Locale.Current.Sidebar_Management,
            new Item(Locale.Current.Sidebar_Management_Label_Asset, Icons.view, PokazEtykietySrodek),
            new Item(Locale.Current.Sidebar_Management_Label_Location, Icons.view, PokazEtykietyLokalizacja),
            new Item(Locale.Current.Sidebar_Management_Configuration, Icons.config, PokazKonfiguracje),
            grpLast,
            new Item(Locale.Current.Sidebar_Management_License, Icons.license, Licencja),
            new Item(Locale.Current.Sidebar_Management_Query, Icons.sql, KonsolaSQL),
            new Item(Locale.Current.Sidebar_Management_Clear, Icons.delete, WyczyscBaze)),

          new Group(Locale.Current.Sidebar_Informations,
            new Item(Locale.Current.Sidebar_Informations_Help, Icons.pomoc, PokazPomoc),
            new Item(Locale.Current.Sidebar_Informations_ReportProblem, Icons.www, PokazMantisa),
            new Item(Locale.Current.Sidebar_Informations_About, Icons.info, PokazOProgramie))
          );

        if (Modules.Current.Filie) {
          // Inserting at index 2 of the management group places branches right after the two
          // label-template items, ahead of configuration.
          sid.Groups[2].Items.Insert(2, new Item(Locale.Current.Sidebar_Management_Branches, Icons.jednostki, PokazFilie));
          sid.Groups[0].Items.Add(new Item(Locale.Current.Sidebar_Assets_ChangeLocation, Icons.favorite, ZmianaFilii));
        }
        if (Modules.Current.WlasneRodzaje) {
          // Another insert at index 2 pushes the branches item from this block down to index 3, so
          // with both modules on the order is asset labels, location labels, asset kinds,
          // branches, configuration.
          sid.Groups[2].Items.Insert(2, new Item("Rodzaje środków", Icons.table, PokazRodzajeWlasne));
        }
        if (Modules.Current.Aktualizacje) {
          // Groups[3] is still the information group here only because the loans group is inserted
          // later; moving that block above this one would put the update item into management.
          sid.Groups[3].Items.Add(new Item(Locale.Current.Sidebar_Informations_Update, Icons.check, Aktualizacja));
        }
        if (Modules.Current.Naprawy) {
          sid.Groups[0].Items.Add(new Item("Przypomnienia o przeglądach", Icons.kalendarz, Przeglady));
        }
        // The audit group is appended after the four base groups. The acceptance-levels item
        // exists only when both audit flags are on.
        if (Modules.Current.Audyt) {
          var grp = new Group("Audyt",
                              new Item("Historia operacji", Icons.search, Audyt));

          if (Modules.Current.AudytAkceptacje) {
            grp.Items.Add(new Item("Poziomy akceptacji", Icons.check, Akceptacje));
          }

          sid.Add(grp);
        }

        if (Modules.Current.Wypozyczenia) {
          // Groups[2] must still be the management group here, so this insert has to run before
          // the loans group is inserted below. With the other modules on it lands ahead of asset
          // kinds and branches.
          sid.Groups[2].Items.Insert(2, new Item("Szablon etykiet osób", Icons.view, PokazEtykietyOsoby));
          var grp = new Group("Wypożyczenia",
                              new Item("Lista wypożyczeń", Icons.folder, PokazPrzekazane),
                              new Item("Wypożyczenie", Icons.scanner, Wypozyczenie),
                              new Item("Zwrot", Icons.scanner, Zwrot),
                              new Item("Osoby", Icons.kontrahenci, Osoby));

          // Inserting at index 2 places loans between inventory and management, shifting
          // management to 3 and information to 4 in the returned sidebar.
          sid.Groups.Insert(2, grp);

        }

        return sid;
      }
    }

    [RequiredRole(SecurityAction.Demand, Role = "Wypożyczenia")]
    public static void Wypozyczenie() {
      // The loan and return screens are the only handlers here without an IItem parameter in the
      // loans group besides the list and persons items.
      var gui = Services.Get<IGUI>();
      gui.Content = ServicesHelper.Create<Wypozyczenia.Wypozyczenie>();
    }

    [RequiredRole(SecurityAction.Demand, Role = "Wypożyczenia")]
    public static void Zwrot() {
      var gui = Services.Get<IGUI>();
      gui.Content = ServicesHelper.Create<Zwrot>();
    }

    [RequiredRole(SecurityAction.Demand, Role = "Przeprowadzanie inwentaryzacji")]
    public static void PokazRozpocznijInwentaryzacje(IItem item) {
      var gui = Services.Get<IGUI>();
      gui.Content = ServicesHelper.Create<PanelPoczatek>();
    }

    [RequiredRole(SecurityAction.Demand, Role = "Przeprowadzanie inwentaryzacji")]
    public static void PokazZakonczInwentaryzacje(IItem item) {
      var gui = Services.Get<IGUI>();
      gui.Content = ServicesHelper.Create<PanelKoniec>();
    }

    [RequiredRole(SecurityAction.Demand, Role = "Przeprowadzanie inwentaryzacji")]
    public static void UzupelnijKolektor(IItem item) {
      var gui = Services.Get<IGUI>();
      gui.Content = ServicesHelper.Create<PanelPolaczenie>();
    }

    [RequiredRole(SecurityAction.Demand, Role = "Zarządzanie programem")]
    public static void WyczyscBaze(IItem item) {
      var admin = Services.Get<IGUI>();
      // MessageBox returns the index of the pressed button, so 1 means the second button
      // (Clear_Yes); 0 or closing leaves the data untouched.
      var r = admin.MessageBox(Locale.Current.Clear_Warning, MessageBoxIcon.Warning, Locale.Current.Common_No, Locale.Current.Clear_Yes);
      if (r == 1) {
        // let's have some fun
        using (var pb = Services.Get<IGUI>().StartProgressBar("", 10)) {
          pb.IsCancellable = true;
          // A ten-step countdown: i = 10..5 uses Clear_Standby_5, 4..2 uses Clear_Standby_2, and 1
          // uses Clear_Standby_1, each formatted with the remaining seconds.
          for (int i = 10; i > 0; i--) {
            if (i >= 5) {
              pb.Message = Locale.Current.Clear_Standby_5.F(i);
            }
            else {
              if (i >= 2) {
                pb.Message = Locale.Current.Clear_Standby_2.F(i);
              }
              else {
                pb.Message = Locale.Current.Clear_Standby_1.F(i);
              }
            }

            // The one-second sleep runs on the calling thread, so the whole countdown takes about
            // ten seconds before deletion starts.
            System.Threading.Thread.Sleep(1000);
            pb.Inc();

            // Cancellation is checked after each tick; returning here leaves the using block and
            // skips every delete.
            if (pb.IsCancelled) {
              return;
            }
          }

          pb.Message = Locale.Current.Clear_Deleting;
          // Once deletion begins the progress bar can no longer be cancelled, so the user cannot
          // stop the transaction midway.
          pb.IsCancellable = false;

          using (var tran = Services.BeginTransaction()) {
            using (var p = tran.Get<IPersistence>()) {
              // File contents are removed before file records, and both only when the files module
              // is enabled; fixed-asset records and their change history are always removed.
              if (Modules.Current.Pliki) {
                p.Delete<Zawartosc>();
                p.Delete<Plik>();
              }

              p.Delete<SrodekTrwaly>();
              p.Delete<SrodekTrwalyZmiana>();
            }

            // Commit is reached only after all deletes have returned, so every delete in this
            // block is committed together.
            tran.Commit();
          }
        }

        // The confirmation appears only after the progress bar has been disposed, and only on the
        // path where deletion ran.
        admin.MessageBox(Locale.Current.Clear_Deleted, MessageBoxIcon.Information);
      }
    }

    [RequiredRole(SecurityAction.Demand, Role = "Zarządzanie programem")]
    public static void Licencja(IItem item) {
      IGUI admin = Services.Get<IGUI>();
      ILicense license = Services.Get<ILicense>();

      // The screen shown is the license service's own entry form, not a panel created here.
      admin.Content = license.EntryForm;
    }

    [RequiredRole(SecurityAction.Demand, Role = "Eksport kartoteki środków")]
    public static void PokazEksport(IItem item) {
      var gui = Services.Get<IGUI>();

      gui.Content = ServicesHelper.Create<Eksporter.PanelTyp>();
    }

    public static void ZmianaFilii(IItem item) {
      Services.Get<IGUI>().Content = ServicesHelper.Create<ZmianaFilii>();
    }

    [RequiredRole(SecurityAction.Demand, Role = "Dostęp do programu")]
    public static void PokazPomoc(IItem item) {
      // The manual is looked up by a fixed file name in the application directory; Process.Start
      // with a file path launches whatever program is associated with PDF files.
      string pdf = Path.Combine(DorvetecEnv.AppDir, "Instrukcja_Dorvetec_Inwnetaryzacja.pdf");
      if (File.Exists(pdf)) {
        System.Diagnostics.Process.Start(pdf);
      }
      else {
        var admin = Services.Get<IGUI>();
        admin.MessageBox(Locale.Current.Sidebar_Informations_Help_Missing, MessageBoxIcon.Error);
      }
    }
    
    [RequiredRole(SecurityAction.Demand, Role = "Dostęp do konfiguracji")]
    [RequiredRole(SecurityAction.Demand, Role = "Zarządzanie programem")]
    public static void PokazKonfiguracje(IItem item) {
      IGUI admin = Services.Get<IGUI>();
      admin.Content = ServicesHelper.Create<Konfiguracja>();
    }

    [RequiredRole(SecurityAction.Demand, Role = "Zmiana wzoru etykiet")]
    public static void PokazEtykietySrodek(IItem item) {
      IGUI admin = Services.Get<IGUI>();
      var label = ServicesHelper.Create<LabelDesigner>();
      admin.Content = label;
    }

    [RequiredRole(SecurityAction.Demand, Role = "Zmiana wzoru etykiet")]
    public static void PokazEtykietyLokalizacja(IItem item) {
      IGUI admin = Services.Get<IGUI>();
      var label = ServicesHelper.Create<LabelDesigner>();
      // Asset, location and person label templates share one designer; only the Kind set before
      // display differs, and the asset variant keeps the designer's default Kind.
      label.Kind = LabelDesigner.LabelKind.Location;
      admin.Content = label;
    }

    [RequiredRole(SecurityAction.Demand, Role = "Zmiana wzoru etykiet")]
    public static void PokazEtykietyOsoby(IItem item) {
      IGUI admin = Services.Get<IGUI>();
      var label = ServicesHelper.Create<LabelDesigner>();
      label.Kind = LabelDesigner.LabelKind.Person;
      admin.Content = label;
    }

    [RequiredRole(SecurityAction.Demand, Role = "Zarządzanie filiami")]
    public static void PokazFilie(IItem item) {
      Services.Get<IGUI>().Content = ServicesHelper.Create<FiliaBrowser>();
    }

    [RequiredRole(SecurityAction.Demand, Role = "Zarządzanie programem")]
    public static void PokazRodzajeWlasne(IItem item) {
      Services.Get<IGUI>().Content = ServicesHelper.Create<RodzajWlasnyList>();
    }

    [RequiredRole(SecurityAction.Demand, Role = "Podgląd kartoteki środków")]
    public static void PokazKartotekeSrodkow(IItem item) {
      Services.Get<IGUI>().Content = ServicesHelper.Create<SrodekTrwalyBrowser>();
    }

    [RequiredRole(SecurityAction.Demand, Role = "Podgląd kartoteki środków")]
    public static void PokazZlikwidowane() {
      var bws = ServicesHelper.Create<SrodekTrwalyBrowser>();
      // Same browser as the asset list, switched to liquidated assets before it becomes the
      // content.
      bws.PokazZlikwidowane = true;

      Services.Get<IGUI>().Content = bws;
    }

    [RequiredRole(SecurityAction.Demand, Role = "Podgląd kartoteki środków")]
    public static void PokazPrzekazane() {
      var bws = ServicesHelper.Create<SrodekTrwalyBrowser>();
      // The loans list reuses the asset browser in a read-only mode with its toolbar hidden, so
      // loans can only be viewed here.
      bws.PokazWypozyczone = true;
      bws.ReadOnly = true;
      bws.ShowToolbar = false;

      Services.Get<IGUI>().Content = bws;
    }

    [RequiredRole(SecurityAction.Demand, Role = "Podgląd kartoteki środków")]
    public static void PokazLokalizacje(IItem item) {
      IGUI admin = Services.Get<IGUI>();
      admin.Content = ServicesHelper.Create<LokalizacjaBrowser>();
    }

    [RequiredRole(SecurityAction.Demand, Role = "Import kartoteki środków")]
    public static void PokazImporter(IItem item) {
      IGUI admin = Services.Get<IGUI>();
      admin.Content = ServicesHelper.Create<Importer.PanelZrodlo>();
    }

    [RequiredRole(SecurityAction.Demand, Role = "Wydruk etykiet i raportów")]
    public static void PokazWydrukKartoteki(IItem item) {
      IGUI gui = Services.Get<IGUI>();

      using (var p = Services.Get<IPersistence>()) {
        List<IRow> lista = null;

        // When the asset browser is on screen, its rows are the print source; otherwise the list
        // stays null and the database path below is used.
        if (gui.Content is SrodekTrwalyBrowser) {
          lista = new List<IRow>();

          IList<SrodekTrwaly> selRec = (gui.Content as SrodekTrwalyBrowser).SelectedRecords;
          // The range question is always asked. Choosing all items (0), or having nothing
          // selected, prints all browser records; e.g. with 5 selected rows and "Zaznaczone
          // pozycje" chosen, only those 5 are printed.
          if (Services.Get<IGUI>().MessageBox("Wybierz zakres pozycji do uwzględnienia na wydruku.", MessageBoxIcon.Information, "Wszystkie pozycje","Zaznaczone pozycje") == 0 || selRec == null || selRec.Count < 1) {
            selRec = (gui.Content as SrodekTrwalyBrowser).Records;
          }

          foreach (var srodkiTrw in selRec) {
            lista.Add(srodkiTrw);
          }

          // An empty browser result is turned back into null so that printing falls back to
          // loading every asset from the database.
          if (lista.Count == 0) {
            lista = null;
          }
        }

        if (lista == null) {
          using (var x = gui.StartMessage(Locale.Current.Common_RetrievingData)) {
            lista = new List<IRow>(p.GetAll<SrodekTrwaly>());
          }
          // The database fallback leaves out liquidated assets. Rows taken
          // from the browser are not filtered this way.
          lista.RemoveAll(row => (row as SrodekTrwaly).Stan == STStan.Zlikwidowany);
        }

        // On both paths, rows whose location is set but denies access are dropped; rows with no
        // location are kept. Every row is assumed to be a SrodekTrwaly.
        lista.RemoveAll(row => ((row as SrodekTrwaly).Lokalizacja != null && (!(row as SrodekTrwaly).Lokalizacja.CzySaUprawnienia)));

        if (lista.Count == 0) {
          // If filtering left nothing, a warning replaces the preview.
          gui.MessageBox(Locale.Current.Assets_Print_NoData, MessageBoxIcon.Warning);
        }
        else {

          // The asset card document receives the filtered rows and is shown as a preview while the
          // print service is still open.
          using (var ser = Services.Get<IPrint>()) {
            var doc = ServicesHelper.Create<Kartoteka>();
            doc.Rows = lista;

            var wyd = ser.Prepare(doc);
            wyd.ShowPreview(true);
          }
        }
      }
    }

    [RequiredRole(SecurityAction.Demand, Role = "Wydruk etykiet i raportów")]
    public static void PokazWydrukRoznic(IItem item) {
      IGUI gui = Services.Get<IGUI>();

      using (var print = Services.Get<IPrint>()) {
        // The differences report and the physical count report are prepared from their types
        // alone, with no rows passed in from here.
        var wyd = print.Prepare<Roznice>();
        wyd.ShowPreview(true);
      }
    }

    [RequiredRole(SecurityAction.Demand, Role = "Wydruk etykiet i raportów")]
    public static void PokazWydrukZNatury(IItem item) {
      IGUI gui = Services.Get<IGUI>();

      using (var print = Services.Get<IPrint>()) {
        var wyd = print.Prepare<ZNatury>();
        wyd.ShowPreview(true);
      }
    }

    [RequiredRole(SecurityAction.Demand, Role = "Dostęp do programu")]
    public static void PokazMantisa(IItem item) {
      IGUI admin = Services.Get<IGUI>();
      admin.Content = ServicesHelper.Create<Problem>();
    }

    [RequiredRole(SecurityAction.Demand, Role = "Dostęp do programu")]
    public static void PokazOProgramie(IItem item) {
      // The about box is shown modally and does not replace the current content.
      var ao = ServicesHelper.Create<AboutBox>();
      ao.ShowDialog();
    }

    [RequiredRole(SecurityAction.Demand, Role = "Zarządzanie programem")]
    public static void KonsolaSQL(IItem item) {
      // A WinForms modal warning blocks until the user acknowledges it; the SQL console is then
      // shown regardless, since the only button is OK.
      System.Windows.Forms.MessageBox.Show(Locale.Current.Query_Warning,
        Locale.Current.Sidebar_Management_Query, MessageBoxButtons.OK, MessageBoxIcon.Warning);

      IGUI admin = Services.Get<IGUI>();
      // The console is created with new rather than ServicesHelper.Create, unlike the other
      // panels.
      admin.Content = new SQLConsole();
    }

    [RequiredRole(SecurityAction.Demand, Role = "Zarządzanie programem")]
    public static void PokazUzytkownikow(IItem item) {
      Services.Get<IAuthentication>().ShowAdminPanel();
    }

    /// <summary>
    /// This handler backs the slot offered to users outside the management role and carries no role
    /// attribute.
    /// </summary>
    public static void PokazHaslo(IItem item) {
      Services.Get<IAuthentication>().ShowChangePasswordForm();
    }

    [RequiredRole(SecurityAction.Demand, Role = "Zarządzanie programem")]
    public static void Aktualizacja() {
      var gui = Services.Get<IGUI>();
      // The message stays on screen while the update check runs and is disposed when
      // CheckForUpdates returns.
      using (var g = gui.StartMessage(Locale.Current.Common_RetrievingData)) {
        var ch = Services.Get<ICallHome>();
        // The version checked is the entry assembly's version, not this module's (this one's only
        // without an entry assembly, as in a web host).
        ch.CheckForUpdates((Assembly.GetEntryAssembly() ?? typeof(InwentaryzacjaSidebar).Assembly).GetName().Version);
      }
    }

    [RequiredRole(SecurityAction.Demand, Role = "Podgląd kartoteki środków")]
    public static void Przeglady() {
      var bws = ServicesHelper.Create<SrodekTrwalyBrowser>();
      // The asset browser is switched to assets with overdue inspections before being shown.
      bws.ZaleglePrzeglady = true;
      Services.Get<IGUI>().Content = bws;
    }

    [RequiredRole(SecurityAction.Demand, Role = "Audyt")]
    public static void Audyt() {
      // The operation history view is a browser over the asset change records that the database
      // clear also deletes.
      var audyt = ServicesHelper.Create<SrodekTrwalyZmianaBrowser>();
      Services.Get<IGUI>().Content = audyt;
    }

    [RequiredRole(SecurityAction.Demand, Role = "Zarządzanie programem")]
    public static void Akceptacje() {
      var ak = ServicesHelper.Create<AkceptacjaBrowser>();
      Services.Get<IGUI>().Content = ak;
    }

    /// <summary>
    /// Either the loans role or the management role opens it (one of several marks suffices).
    /// </summary>
    [RequiredRole(SecurityAction.Demand, Role = "Wypożyczenia")]
    [RequiredRole(SecurityAction.Demand, Role = "Zarządzanie programem")]
    public static void Osoby() {
      IGUI admin = Services.Get<IGUI>();
      admin.Content = ServicesHelper.Create<OsobaBrowser>();
    }
  }
}

/*
 * The employment edit form's controls and the flow around them. The constructor stores the person
 * and the employment, then InitializeComponent builds the pages with Lap, the label and field rows
 * with Mezo, and the read-only grids with Racs, and wires the handlers. On Load, AdatokBetoltese
 * fills the form, and the form closes if it returns false. OK runs TeljesValidalas, then
 * AdatokVisszairasa, SaveDB and Close. Closing always ends in Visszaallitas, which undoes unsaved
 * changes unless mentve was set. The grid loaders each clear a grid and refill it from the
 * employment's collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ber.CustomControls;
using ClassExtensions;

namespace Ber
{
    /// <summary>The controls of the employment form, its opening, its OK (save) and Cancel.</summary>
    public partial class JogviszonyTorzsForm
    {
        /// <summary>
        /// The employment being edited. Every grid loader reads it, AdatokVisszairasa writes into
        /// it, and Visszaallitas removes it or reloads it.
        /// </summary>
        private JOGVISZONY jogviszony;
        /// <summary>
        /// The owner of the employment. Visszaallitas removes a new, unsaved employment from this
        /// person's JOGVISZONY collection.
        /// </summary>
        private SZEMELY szemely;
        private int PotlekAktivSorIndex, EgyebJutUtolsoAktivSorIndex;
        private BerpotlekokForm berpotlekokForm;
        /// <summary>
        /// Pick list for other benefits. EgyebJuttatasokBezarva reads its AktualisEgyebJutAzon,
        /// where -1 means nothing was chosen.
        /// </summary>
        private EgyebJuttatasokForm egyebJuttatasokForm;
        /// <summary>
        /// Set only after a successful OK save. Visszaallitas checks it, so closing after OK keeps
        /// the changes instead of rolling them back.
        /// </summary>
        private bool mentve;

        /// <summary>
        /// Lap adds each page here in call order, and Load validates its fields for a new
        /// employment.
        /// </summary>
        private TabControl tabControl = new TabControl { Dock = DockStyle.Fill };
        private Label nevLabel = new Label { Dock = DockStyle.Top, Height = 28, Font = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold) };
        /// <summary>
        /// The group box titles name the keys that PotlekJuttat_KeyDown handles. The form's
        /// KeyPreview lets the form see those keys first.
        /// </summary>
        private GroupBoxControl BerpotlekGroupBox = new GroupBoxControl { Text = "Bérpótlékok (F1: lista, Ctrl+T: törlés)", Width = 520, Height = 260 },
            EgyebJutGroupBox = new GroupBoxControl { Text = "Egyéb juttatások (F1: lista, Ctrl+T: törlés)", Width = 520, Height = 260 };
        /// <summary>
        /// The only editable grid. InitializeComponent gives it a read-only PKOD column, a PNEV
        /// combo column whose values are POTAZON, and a decimal MERTEK column.
        /// </summary>
        private DataGridViewEx BerpotlekDataGridView = new DataGridViewEx { Dock = DockStyle.Fill };
        /// <summary>
        /// Racs creates and assigns the read-only grids in InitializeComponent.
        /// EgyebJutDataGridView is created here instead and gets its EKOD and ENEV columns later.
        /// </summary>
        private DataGridView HuzamosTavolletDataGridView, LevDataGridView, TBellatasokDataGridView, ElozoHaviBerDataGridView,
            ElozoMunkKorDataGridView, ElozoMunkIdoDataGridView,
            EgyebJutDataGridView = new DataGridView { Dock = DockStyle.Fill };
        private Button BerpotlekTorlesButton = new Button { Text = "Törlés", Dock = DockStyle.Bottom },
            EgyJutTorlesButton = new Button { Text = "Törlés", Dock = DockStyle.Bottom },
            OkButton = new Button { Text = "OK" }, MegseButton = new Button { Text = "Mégse" };
        /// <summary>
        /// Pick lists. Their KivalasztottAzon is an empty string when nothing is selected, which is
        /// the case the validation handlers flag and Egesz turns into null.
        /// </summary>
        private ListaUserControl foglJellListaControl = new ListaUserControl(),
            foglModListaControl = new ListaUserControl(),
            kilepOkListaControl = new ListaUserControl(),
            fEORListaControl = new ListaUserControl(),
            regiFEORListaControl = new ListaUserControl(),
            jogcimListaControl = new ListaUserControl(),
            nyenyiListaControl = new ListaUserControl(),
            munkaidoListaControl = new ListaUserControl(),
            kltsHelyListaControl = new ListaUserControl(),
            berFormListaControl = new ListaUserControl(),
            berfizListaControl = new ListaUserControl(),
            KotelezoenFizBerLista = new ListaUserControl(),
            tavDijVaneListaUserControl = new ListaUserControl(),
            OstermMagasabbLista = new ListaUserControl(),
            minJarAlapTextBoxListaUserControl = new ListaUserControl(),
            minJarAlapTagSzochoLista = new ListaUserControl(),
            egyeniSZJAListaControl = new ListaUserControl(),
            szakmTanJarFizModListaControl = new ListaUserControl(),
            szakmTanKepzesiIdoListaControl = new ListaUserControl(),
            kltsElszNyilatUserControl = new ListaUserControl();
        /// <summary>
        /// Plain text fields. The date fields are converted with DatumDBFormara when written back.
        /// </summary>
        private TextBox belepDatumTextBox = new TextBox(),
            kilepDatumTextBox = new TextBox(),
            utolsoMnapTextBox = new TextBox(),
            munkaKorTextBox = new TextBox { Width = 200 },
            jogcDatumTextBox = new TextBox(),
            mIdoKezdTextBox = new TextBox { Width = 200 },
            mIdoVegTextBox = new TextBox { Width = 200 },
            MunkKeretKezdetTextBox = new TextBox(),
            KozlemenyTextBox = new TextBox { Width = 200 },
            ostermIgszTextBox = new TextBox { Width = 200 },
            ostermCsalGazdSzamTextBox = new TextBox { Width = 200 },
            ostermRegszTextBox = new TextBox { Width = 200 },
            ostermAdoTextBox = new TextBox { Width = 200 },
            ostermMegjTextBox = new TextBox { Width = 200 },
            masikVallAdoTextBox = new TextBox { Width = 200 },
            masikVallNevTextBox = new TextBox { Width = 200 },
            fogyKedvKezdTextBox = new TextBox(),
            fogyKedvVegTextBox = new TextBox(),
            hazasKedvKezdTextBox = new TextBox(),
            hazasKedvVegTextBox = new TextBox(),
            GYEDMelletiMunkavegzesDatumTolTextBox = new TextBox(),
            GYEDMelletiMunkavegzesDatumIgTextBox = new TextBox(),
            GYESMelletiMunkavegzesDatumTolTextBox = new TextBox(),
            GYESMelletiMunkavegzesDatumIgTextBox = new TextBox(),
            szocSzovTolTextBox = new TextBox(),
            rehabtolTextBox = new TextBox(),
            rehabigTextBox = new TextBox(),
            Alatt25PalyakezdoMTextBox = new TextBox(),
            TartosAllaskeresoMTextBox = new TextBox(),
            GyedetKovetoenTolTextBox = new TextBox(),
            GyedetKovetoenIgTextBox = new TextBox(),
            GyedetKovetoen3GYTolTextBox = new TextBox(),
            GyedetKovetoen3GYIgTextBox = new TextBox(),
            SzabadValZonaMTextBox = new TextBox(),
            KutatoKedvMTextBox = new TextBox(),
            doktorjeloltekUtaniKedvMDateTextBox = new TextBox(),
            egyebReszMDateTextBox = new TextBox(),
            KarrierhidTolTextBox = new TextBox(),
            KarrierhidIgTextBox = new TextBox(),
            MegvaltozottMunkakepessegTolTextBox = new TextBox(),
            MegvaltozottMunkakepessegIGTextBox = new TextBox(),
            egyebKulfTolTextBox = new TextBox(),
            egyebKulfIgTextBox = new TextBox();
        /// <summary>
        /// Two-state fields, each built with its "yes" text first. AdatokVisszairasa reads "I"
        /// through IN and compares "X" directly. AdoLevonChBox is built without a pair, and its
        /// text is stored as it is.
        /// </summary>
        private ChooseBox FEOREletkortiltasChBox = new ChooseBox("X", ""),
            eltMunkrnTextBox = new ChooseBox("X", ""),
            BeosztasNelkOrakKezeleseChBox = new ChooseBox("I", "N"),
            szakkepzhozChooseBox = new ChooseBox("I", "N"),
            elozo8millTextBox = new ChooseBox("I", "N"),
            magJarAlapTextBox = new ChooseBox("I", "N"),
            NincsSzochoJarulekChBox = new ChooseBox("X", ""),
            KozfoglMunkaSzNapChBoxChBox = new ChooseBox("I", "N"),
            AdoLevonChBox = new ChooseBox { Width = 60 },
            masholTagTextBox = new ChooseBox("I", "N"),
            mas36TextBox = new ChooseBox("I", "N"),
            masikTagallBiztChooseBox = new ChooseBox("I", "N"),
            munkPiacJarTextBox = new ChooseBox("I", "N"),
            kovetelBeszamolTextBox = new ChooseBox("I", "N"),
            RendszeresEgyebJovedelemChBox = new ChooseBox("I", "N"),
            HozottEHOTextBox = new ChooseBox("I", "N"),
            EKHOValasztasaChBox = new ChooseBox("I", "N"),
            EKHOsKozteherTeljTextBox = new ChooseBox("X", ""),
            EKHO36OrasChBox = new ChooseBox("X", ""),
            EKHOSportoloChBox = new ChooseBox("X", ""),
            KATAValasztasaChBox = new ChooseBox("I", "N"),
            KATAMagasabbAdoChBox = new ChooseBox("I", "N"),
            KIVAMAgasabbChBox = new ChooseBox("I", "N"),
            fogyatKedvTextBox = new ChooseBox("I", "N"),
            hazasKedvTextBox = new ChooseBox("I", "N"),
            GYEDMelletiMunkavegzesTextBox = new ChooseBox("X", ""),
            GYESMelletiMunkavegzesTextBox = new ChooseBox("X", ""),
            FejlesztoFoglChBox = new ChooseBox("I", "N"),
            NyugdijasSzovChBox = new ChooseBox("I", "N"),
            szocSzovTextBox = new ChooseBox("I", "N"),
            rehabChooseBox = new ChooseBox("I", "N"),
            Alatt25PalyakezdoChBox = new ChooseBox("I", "N"),
            TartosAllaskeresoChBox = new ChooseBox("I", "N"),
            GyedetKovetoenChBox = new ChooseBox("I", "N"),
            GyedetKovetoen3GYChBox = new ChooseBox("I", "N"),
            SzabadValZonaChBox = new ChooseBox("I", "N"),
            KutatoKedvChBox = new ChooseBox("I", "N"),
            doktorjeloltekUtaniKedvTextBox = new ChooseBox("I", "N"),
            egyebReszMunkaidosKedvTextBox = new ChooseBox("I", "N"),
            egyebKozcFoglTextBox = new ChooseBox("I", "N"),
            KarrierhidChBox = new ChooseBox("I", "N"),
            MegvaltozottMunkakepessegChBox = new ChooseBox("I", "N"),
            KozutiFuvarozoChBox = new ChooseBox("I", "N"),
            egyebKulfTextBox = new ChooseBox("I", "N"),
            egyebIskSzovTextBox = new ChooseBox("I", "N"),
            egyebOsztDijTextBox = new ChooseBox("I", "N"),
            egyebEgyhaziSzemlTextBox = new ChooseBox("I", "N"),
            hallgatoiMunkTextBox = new ChooseBox("I", "N"),
            egyebAllaskTextBox = new ChooseBox("I", "N"),
            szabAlapaSzerkTextBox = new ChooseBox("I", "N");
        /// <summary>
        /// Numeric fields. Szam stores a blank box as null, while fields read through ValueDecimal
        /// directly never become null.
        /// </summary>
        private CalcBox hetiMunkaidoTextBox = new CalcBox(),
            eltKeretTextBox = new CalcBox(),
            haviberTextBox = new CalcBox(),
            oraBerTextBox = new CalcBox(),
            kifNapTextBox = new CalcBox(),
            tavdijEgyNapTextBox = new CalcBox(),
            tavdijEgyOraTextBox = new CalcBox(),
            ostermHavJarAlapTextBox = new CalcBox(),
            onTevKltsgTextBox = new CalcBox(),
            evaEgyTBAlapTextBox = new CalcBox(),
            nemEKHOSzerintAdozoCalcBox = new CalcBox(),
            hazasOsszegKedvTextBox = new CalcBox(),
            MunkakepessegCsokkenesCalcBox = new CalcBox(),
            egyebAllaskMaxTextBox = new CalcBox(),
            szabAlapTextBox = new CalcBox(),
            szabElozoTextBox = new CalcBox(),
            szabGyerTextBox = new CalcBox(),
            szabTanTextBox = new CalcBox(),
            szabEgyebTextBox = new CalcBox(),
            szabIdoAranyBox = new CalcBox();
        /// <summary>
        /// Heading placed on the discount page before the mutually exclusive discount rows.
        /// </summary>
        private Label SzocHoKedvLabel = new Label();
        /// <summary>
        /// These labels are passed to Mezo as row labels so the form keeps a reference to them.
        /// Mezo creates the other labels and discards them.
        /// </summary>
        private Label rehabtolLabel = new Label(), rehabigLabel = new Label(), Alatt25PalyakezdoLabel = new Label(), TartosAllaskeresoLabel = new Label(), GyedetKovetoenTolLabel = new Label(), GyedetKovetoenIgLabel = new Label(), GyedetKovetoen3GYTolLabel = new Label(), GyedetKovetoen3GYIgLabel = new Label(), SzabadValZonaLabel = new Label(), doktorjeloltekUtaniKedvMDateLabel = new Label(), egyebReszMDateLabel = new Label(), KarrierhidTolLabel = new Label(), KarrierhidIgLabel = new Label(), MegvaltozottMunkakepessegTOLLabel = new Label(), MegvaltozottMunkakepessegIGLabel = new Label(), KozutiFuvarozoLabel = new Label(), egyebKulfTolLabel = new Label(), egyebKulfigLabel = new Label(), egyebAllaskMaxLabel = new Label();

        /// <summary>The form of the employment; jogviszony null: a new employment of the person.</summary>
        public JogviszonyTorzsForm(SZEMELY szemely, JOGVISZONY jogviszony)
        {
            // The fields must be set before the Load handler runs, because it reads
            // this.jogviszony.
            this.szemely = szemely;
            this.jogviszony = jogviszony;
            // Builds every control and wires every handler before the form is shown.
            InitializeComponent();
            Load += (s, e) =>
            {
                // If loading fails, the form closes without showing data. For an employment with
                // JOGAZON 0, all fields are validated at once so missing required values show
                // their errors straight away.
                if (!AdatokBetoltese())
                    Close();
                else if (this.jogviszony.JOGAZON == 0)
                    ValidateChildren(tabControl);
            };
        }

        /// <summary>
        /// Builds the tabs in call order: Alapadatok, Bér, Őstermelő, Járulékok, EKHO/KATA,
        /// Kedvezmények, Szochó, Egyéb, Szabadság, the supplements page and the history page. Racs
        /// returns the history grids, which are stored in their fields. Editing a PNEV cell copies
        /// its POTAZON into PKOD. The cost-centre list is filled only when the company has cost
        /// centres. FormClosed calls Visszaallitas, so the Cancel button, the window's close box
        /// and OK all go through the rollback check.
        /// </summary>
        private void InitializeComponent()
        {
            Text = "Jogviszony törzsadatai";
            Size = new Size(1000, 700);
            KeyPreview = true;
            FlowLayoutPanel lap;
            lap = Lap("Alapadatok");
            Mezo(lap, "Foglalkoztatás jellege:", foglJellListaControl);
            Mezo(lap, "Foglalkoztatás módja:", foglModListaControl);
            Mezo(lap, "Belépés:", belepDatumTextBox);
            Mezo(lap, "Kilépés:", kilepDatumTextBox);
            Mezo(lap, "Kilépés oka:", kilepOkListaControl);
            Mezo(lap, "Utolsó munkanap:", utolsoMnapTextBox);
            Mezo(lap, "Munkakör:", munkaKorTextBox);
            Mezo(lap, "FEOR:", fEORListaControl);
            Mezo(lap, "Régi FEOR:", regiFEORListaControl);
            Mezo(lap, "FEOR 9: életkor miatti tiltás:", FEOREletkortiltasChBox);
            Mezo(lap, "Biztosítási jogcím:", jogcimListaControl);
            Mezo(lap, "Jogcím dátuma:", jogcDatumTextBox);
            Mezo(lap, "Alkalmazás minősége:", nyenyiListaControl);
            Mezo(lap, "Munkaidő:", munkaidoListaControl);
            Mezo(lap, "Heti munkaidő:", hetiMunkaidoTextBox);
            Mezo(lap, "Munkaidő kezdete:", mIdoKezdTextBox);
            Mezo(lap, "Munkaidő vége:", mIdoVegTextBox);
            Mezo(lap, "Eltérő munkarend:", eltMunkrnTextBox);
            Mezo(lap, "Munkaidőkeret (hó):", eltKeretTextBox);
            Mezo(lap, "Munkaidőkeret kezdete:", MunkKeretKezdetTextBox);
            Mezo(lap, "Beosztás nélküli órák:", BeosztasNelkOrakKezeleseChBox);
            Mezo(lap, "Költséghely:", kltsHelyListaControl);
            lap = Lap("Bér");
            Mezo(lap, "Bérforma:", berFormListaControl);
            Mezo(lap, "Havibér:", haviberTextBox);
            Mezo(lap, "Órabér:", oraBerTextBox);
            Mezo(lap, "Kifizetés napja:", kifNapTextBox);
            Mezo(lap, "Bérfizetés módja:", berfizListaControl);
            Mezo(lap, "Utalás közleménye:", KozlemenyTextBox);
            Mezo(lap, "Egysz. kötelezően fizetendő bér:", KotelezoenFizBerLista);
            Mezo(lap, "Szakképzési hozzájárulás:", szakkepzhozChooseBox);
            Mezo(lap, "Távolléti díj számítása:", tavDijVaneListaUserControl);
            Mezo(lap, "Távolléti díj / nap:", tavdijEgyNapTextBox);
            Mezo(lap, "Távolléti díj / óra:", tavdijEgyOraTextBox);
            lap = Lap("Őstermelő");
            Mezo(lap, "Igazolvány száma:", ostermIgszTextBox);
            Mezo(lap, "Családi gazdaság száma:", ostermCsalGazdSzamTextBox);
            Mezo(lap, "Regisztrációs szám:", ostermRegszTextBox);
            Mezo(lap, "Adószám:", ostermAdoTextBox);
            Mezo(lap, "Megjegyzés:", ostermMegjTextBox);
            Mezo(lap, "Előző évi bevétel 8 millió alatt:", elozo8millTextBox);
            Mezo(lap, "Magasabb járulékalap:", magJarAlapTextBox);
            Mezo(lap, "Havi járulékalap:", ostermHavJarAlapTextBox);
            Mezo(lap, "Magasabb alap negyedéve:", OstermMagasabbLista);
            lap = Lap("Járulékok");
            Mezo(lap, "Nincs szocho és egyéni járulék:", NincsSzochoJarulekChBox);
            Mezo(lap, "Közfogl. munkaszüneti napi díjazás:", KozfoglMunkaSzNapChBoxChBox);
            Mezo(lap, "Minimum járulékalap:", minJarAlapTextBoxListaUserControl);
            Mezo(lap, "Minimum járulékalap (tag, szocho):", minJarAlapTagSzochoLista);
            Mezo(lap, "Adóelőleg levonás módja:", AdoLevonChBox);
            Mezo(lap, "Máshol is tag:", masholTagTextBox);
            Mezo(lap, "Másik vállalat adószáma:", masikVallAdoTextBox);
            Mezo(lap, "Másik vállalat neve:", masikVallNevTextBox);
            Mezo(lap, "Máshol legalább 36 óra:", mas36TextBox);
            Mezo(lap, "Másik tagállamban biztosított:", masikTagallBiztChooseBox);
            Mezo(lap, "Munkaerőpiaci járulék:", munkPiacJarTextBox);
            Mezo(lap, "Önálló tev. költséghányad (%):", onTevKltsgTextBox);
            Mezo(lap, "Egyéni SZJA mód:", egyeniSZJAListaControl);
            Mezo(lap, "EVA egyéni TB alap:", evaEgyTBAlapTextBox);
            Mezo(lap, "Szakm. tanuló járulékfizetés:", szakmTanJarFizModListaControl);
            Mezo(lap, "Szakm. tanuló képzési idő:", szakmTanKepzesiIdoListaControl);
            Mezo(lap, "Követelés beszámítása:", kovetelBeszamolTextBox);
            Mezo(lap, "Költségelszámolási nyilatkozat:", kltsElszNyilatUserControl);
            Mezo(lap, "Rendszeres egyéb jövedelem:", RendszeresEgyebJovedelemChBox);
            lap = Lap("EKHO, KATA");
            Mezo(lap, "Hozott EHO:", HozottEHOTextBox);
            Mezo(lap, "EKHO választása:", EKHOValasztasaChBox);
            Mezo(lap, "EKHO-s közteher teljesítés:", EKHOsKozteherTeljTextBox);
            Mezo(lap, "EKHO 36 órás:", EKHO36OrasChBox);
            Mezo(lap, "EKHO hivatásos sportoló:", EKHOSportoloChBox);
            Mezo(lap, "Nem EKHO szerint adózó összeg:", nemEKHOSzerintAdozoCalcBox);
            Mezo(lap, "KATA választása:", KATAValasztasaChBox);
            Mezo(lap, "KATA magasabb adó:", KATAMagasabbAdoChBox);
            Mezo(lap, "KIVA magasabb alap:", KIVAMAgasabbChBox);
            lap = Lap("Kedvezmények");
            Mezo(lap, "Személyi kedvezmény:", fogyatKedvTextBox);
            Mezo(lap, "Személyi kedv. kezdete:", fogyKedvKezdTextBox);
            Mezo(lap, "Személyi kedv. vége:", fogyKedvVegTextBox);
            Mezo(lap, "Házastársi kedvezmény:", hazasKedvTextBox);
            Mezo(lap, "Házastársi kedv. kezdete:", hazasKedvKezdTextBox);
            Mezo(lap, "Házastársi kedv. vége:", hazasKedvVegTextBox);
            Mezo(lap, "Házastársi kedv. max. összeg:", hazasOsszegKedvTextBox);
            Mezo(lap, "Munkaképesség-csökkenés %:", MunkakepessegCsokkenesCalcBox);
            Mezo(lap, "GYED melletti munkavégzés:", GYEDMelletiMunkavegzesTextBox);
            Mezo(lap, "GYED mellett -tól:", GYEDMelletiMunkavegzesDatumTolTextBox);
            Mezo(lap, "GYED mellett -ig:", GYEDMelletiMunkavegzesDatumIgTextBox);
            Mezo(lap, "GYES melletti munkavégzés:", GYESMelletiMunkavegzesTextBox);
            Mezo(lap, "GYES mellett -tól:", GYESMelletiMunkavegzesDatumTolTextBox);
            Mezo(lap, "GYES mellett -ig:", GYESMelletiMunkavegzesDatumIgTextBox);
            Mezo(lap, "Fejlesztő foglalkoztatás:", FejlesztoFoglChBox);
            Mezo(lap, "Nyugdíjas szövetkezet tagja:", NyugdijasSzovChBox);
            Mezo(lap, "Szociális szövetkezet tagja:", szocSzovTextBox);
            Mezo(lap, "Szoc. szövetkezet -tól:", szocSzovTolTextBox);
            lap = Lap("Szochó kedvezmények");
            SzocHoKedvLabel.Text = "Egymást kizáró kedvezmények:"; SzocHoKedvLabel.AutoSize = true; lap.Controls.Add(SzocHoKedvLabel);
            Mezo(lap, "Rehabilitációs kedvezmény:", rehabChooseBox);
            Mezo(lap, "Rehab. -tól:", rehabtolTextBox, rehabtolLabel);
            Mezo(lap, "Rehab. -ig:", rehabigTextBox, rehabigLabel);
            Mezo(lap, "25 év alatti pályakezdő:", Alatt25PalyakezdoChBox);
            Mezo(lap, "Pályakezdő -tól:", Alatt25PalyakezdoMTextBox, Alatt25PalyakezdoLabel);
            Mezo(lap, "Tartósan álláskereső:", TartosAllaskeresoChBox);
            Mezo(lap, "Álláskereső -tól:", TartosAllaskeresoMTextBox, TartosAllaskeresoLabel);
            Mezo(lap, "GYED-et követően:", GyedetKovetoenChBox);
            Mezo(lap, "GYED után -tól:", GyedetKovetoenTolTextBox, GyedetKovetoenTolLabel);
            Mezo(lap, "GYED után -ig:", GyedetKovetoenIgTextBox, GyedetKovetoenIgLabel);
            Mezo(lap, "GYED után, 3 gyermek:", GyedetKovetoen3GYChBox);
            Mezo(lap, "3 gyermek -tól:", GyedetKovetoen3GYTolTextBox, GyedetKovetoen3GYTolLabel);
            Mezo(lap, "3 gyermek -ig:", GyedetKovetoen3GYIgTextBox, GyedetKovetoen3GYIgLabel);
            Mezo(lap, "Szabad vállalkozási zóna:", SzabadValZonaChBox);
            Mezo(lap, "Zóna -tól:", SzabadValZonaMTextBox, SzabadValZonaLabel);
            Mezo(lap, "Kutatók utáni kedvezmény:", KutatoKedvChBox);
            Mezo(lap, "Kutató -tól:", KutatoKedvMTextBox);
            Mezo(lap, "Doktorjelöltek utáni kedv.:", doktorjeloltekUtaniKedvTextBox);
            Mezo(lap, "Doktorjelölt -tól:", doktorjeloltekUtaniKedvMDateTextBox, doktorjeloltekUtaniKedvMDateLabel);
            Mezo(lap, "Részmunkaidős kedvezmény:", egyebReszMunkaidosKedvTextBox);
            Mezo(lap, "Részmunkaidő -tól:", egyebReszMDateTextBox, egyebReszMDateLabel);
            Mezo(lap, "Közcélú foglalkoztatás:", egyebKozcFoglTextBox);
            Mezo(lap, "Karrierhíd:", KarrierhidChBox);
            Mezo(lap, "Karrierhíd -tól:", KarrierhidTolTextBox, KarrierhidTolLabel);
            Mezo(lap, "Karrierhíd -ig:", KarrierhidIgTextBox, KarrierhidIgLabel);
            Mezo(lap, "Megváltozott munkaképesség:", MegvaltozottMunkakepessegChBox);
            Mezo(lap, "Megv. munkaképesség -tól:", MegvaltozottMunkakepessegTolTextBox, MegvaltozottMunkakepessegTOLLabel);
            Mezo(lap, "Megv. munkaképesség -ig:", MegvaltozottMunkakepessegIGTextBox, MegvaltozottMunkakepessegIGLabel);
            Mezo(lap, "Közúti árufuvarozó:", KozutiFuvarozoChBox, KozutiFuvarozoLabel);
            lap = Lap("Egyéb");
            Mezo(lap, "Külföldön dolgozik:", egyebKulfTextBox);
            Mezo(lap, "Külföld -tól:", egyebKulfTolTextBox, egyebKulfTolLabel);
            Mezo(lap, "Külföld -ig:", egyebKulfIgTextBox, egyebKulfigLabel);
            Mezo(lap, "Iskolaszövetkezet tagja:", egyebIskSzovTextBox);
            Mezo(lap, "Ösztöndíjas:", egyebOsztDijTextBox);
            Mezo(lap, "Egyházi személy:", egyebEgyhaziSzemlTextBox);
            Mezo(lap, "Hallgatói munkaszerződés:", hallgatoiMunkTextBox);
            Mezo(lap, "Álláskeresési járadék:", egyebAllaskTextBox);
            Mezo(lap, "Járadék max. összege:", egyebAllaskMaxTextBox, egyebAllaskMaxLabel);
            lap = Lap("Szabadság");
            Mezo(lap, "Alapszabadság szerkeszthető:", szabAlapaSzerkTextBox);
            Mezo(lap, "Alapszabadság:", szabAlapTextBox);
            Mezo(lap, "Előző évi szabadság:", szabElozoTextBox);
            Mezo(lap, "Gyermek után:", szabGyerTextBox);
            Mezo(lap, "Egyéb arányosítandó:", szabTanTextBox);
            Mezo(lap, "Egyéb:", szabEgyebTextBox);
            Mezo(lap, "Időarányos szabadság:", szabIdoAranyBox);
            lap = Lap("Bérpótlékok, juttatások");
            BerpotlekGroupBox.Controls.Add(BerpotlekDataGridView);
            BerpotlekGroupBox.Controls.Add(BerpotlekTorlesButton);
            EgyebJutGroupBox.Controls.Add(EgyebJutDataGridView);
            EgyebJutGroupBox.Controls.Add(EgyJutTorlesButton);
            lap.Controls.Add(BerpotlekGroupBox);
            lap.Controls.Add(EgyebJutGroupBox);
            lap = Lap("Távollét, levonások, előzmények");
            HuzamosTavolletDataGridView = Racs(lap, "Huzamos távollét", "Kód", "Megnevezés", "Kezdete", "Vége");
            LevDataGridView = Racs(lap, "Levonások", "Kód", "Megnevezés", "Összeg", "Százalék");
            TBellatasokDataGridView = Racs(lap, "TB ellátások", "Kód", "Megnevezés", "Összeg");
            ElozoHaviBerDataGridView = Racs(lap, "Előző évi havi járulékalapok", "Hó", "Rendszeres", "Nem rendszeres");
            ElozoMunkKorDataGridView = Racs(lap, "Előző munkakörök (FEOR)", "Érvényes", "FEOR");
            ElozoMunkIdoDataGridView = Racs(lap, "Előző heti munkaidők", "Érvényes", "Heti munkaidő");
            BerpotlekDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "PKOD", HeaderText = "Kód", ReadOnly = true, Width = 50 });
            BerpotlekDataGridView.Columns.Add(new DataGridViewComboBoxColumn { Name = "PNEV", HeaderText = "Bérpótlék", Width = 250, ValueMember = "POTAZON", DisplayMember = "POTNEV" });
            BerpotlekDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "MERTEK", HeaderText = "Mérték", ValueType = typeof(decimal) });
            EgyebJutDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "EKOD", HeaderText = "Kód", Width = 50 });
            EgyebJutDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "ENEV", HeaderText = "Juttatás", ReadOnly = true, Width = 300 });

            var gombok = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            gombok.Controls.Add(MegseButton);
            gombok.Controls.Add(OkButton);
            Controls.Add(tabControl);
            Controls.Add(nevLabel);
            Controls.Add(gombok);
            AcceptButton = OkButton;
            BerpotlekGridComboBetoltese();

            foglJellListaControl.Feltolt(typeof(Allando.FoglalkoztatasJellege));
            OstermMagasabbLista.Feltolt(Enumerable.Range(1, 4).Select(n => new KeyValuePair<string, string>(n.ToString(), n + ". negyedév")));
            if (Adatbazis.DB.vallalat.KTGHELY.Count > 0)
                kltsHelyListaControl.Feltolt(Adatbazis.DB.vallalat.KTGHELY.Select(k => new KeyValuePair<string, string>(k.Kod, k.KTGNEV)));

            rehabChooseBox.Validating += rehabChooseBox_Validating;
            rehabtolTextBox.Validating += rehabtolTextBox_Validating;
            rehabigTextBox.Validating += rehabigTextBox_Validating;
            GyedetKovetoenTolTextBox.Validating += GyedetKovetoenTolTextBox_Validating;
            GyedetKovetoenIgTextBox.Validating += GyedetKovetoenIgTextBox_Validating;
            GyedetKovetoen3GYChBox.Validating += GyedetKovetoen3GYChBox_Validating;
            GyedetKovetoen3GYTolTextBox.Validating += GyedetKovetoen3GYTolTextBox_Validating;
            GyedetKovetoen3GYIgTextBox.Validating += GyedetKovetoen3GYIgTextBox_Validating;
            KarrierhidChBox.Validating += KarrierhidChBox_Validating;
            MegvaltozottMunkakepessegChBox.Validating += MegvaltozottMunkakepessegChBox_Validating;
            MegvaltozottMunkakepessegTolTextBox.Validating += MegvaltozottMunkakepessegTolTextBox_Validating;
            MegvaltozottMunkakepessegIGTextBox.Validating += MegvaltozottMunkakepessegIGTextBox_Validating;
            KarrierhidTolTextBox.Validating += KarrierhidTolTextBox_Validating;
            KarrierhidIgTextBox.Validating += KarrierhidIgTextBox_Validating;
            egyebKulfTextBox.Validating += egyebKulfTextBox_Validating;
            egyebKulfTolTextBox.Validating += egyebKulfTolTextBox_Validating;
            egyebKulfIgTextBox.Validating += egyebKulfIgTextBox_Validating;
            egyebAllaskTextBox.Validating += egyebAllaskTextBox_Validating;
            egyebReszMunkaidosKedvTextBox.Validating += egyebReszMunkaidosKedvTextBox_Validating;
            doktorjeloltekUtaniKedvTextBox.Validating += doktorjeloltekUtaniKedvTextBox_Validating;
            Alatt25PalyakezdoChBox.Validating += Alatt25PalyakezdoChBox_Validating;
            TartosAllaskeresoChBox.Validating += TartosAllaskeresoChBox_Validating;
            GyedetKovetoenChBox.Validating += GyedetKovetoenChBox_Validating;
            SzabadValZonaChBox.Validating += SzabadValZonaChBox_Validating;
            foglJellListaControl.Validating += foglJellListaControl_Validating;
            foglModListaControl.Validating += foglModListaControl_Validating;
            BerpotlekDataGridView.RowValidated += BerpotlekDataGridView_RowValidated;
            BerpotlekDataGridView.DataError += BerpotlekDataGridView_DataError;
            BerpotlekDataGridView.CellEndEdit += (s, e) =>
            {
                if (e.RowIndex >= 0 && BerpotlekDataGridView.Columns[e.ColumnIndex].Name == "PNEV")
                    BerpotlekDataGridView.Rows[e.RowIndex].Cells["PKOD"].Value = BerpotlekDataGridView.Rows[e.RowIndex].Cells["PNEV"].Value;
            };
            BerpotlekTorlesButton.Click += BerpotlekTorlesButton_Click;
            EgyJutTorlesButton.Click += EgyJutTorlesButton_Click;
            KeyDown += (s, e) => PotlekJuttat_KeyDown(s, e);
            OkButton.Click += OkButton_Click;
            MegseButton.Click += (s, e) => Close();
            FormClosed += (s, e) => Visszaallitas();
        }

        /// <summary>
        /// Adds a tab titled cim and returns its panel, so the following Mezo calls place their
        /// rows on that page.
        /// </summary>
        private FlowLayoutPanel Lap(string cim)
        {
            var lap = new TabPage(cim);
            // AutoScroll lets long pages, such as the discount page, scroll. TopDown puts each
            // Mezo row under the previous one.
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown };
            lap.Controls.Add(panel);
            // Pages appear in the order Lap is called.
            tabControl.TabPages.Add(lap);
            return panel;
        }

        /// <summary>A field with its label in one row of the page.</summary>
        private static void Mezo(FlowLayoutPanel lap, string cimke, Control kontrol, Label label = null)
        {
            // WrapContents false keeps the label and its control on one line. Zero margin keeps
            // the rows tight.
            var sor = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0) };
            // A label the caller passes in is reused so the form's field points at the shown
            // label. Otherwise a new one is made and not kept.
            label = label ?? new Label();
            label.Text = cimke;
            // The fixed 200-pixel width lines up every control in one column.
            label.Width = 200;
            label.TextAlign = ContentAlignment.MiddleLeft;
            // Only pick lists are resized. Other controls keep the width set in their field
            // initializers.
            if (kontrol is ListaUserControl)
                kontrol.Width = 220;
            sor.Controls.Add(label);
            sor.Controls.Add(kontrol);
            lap.Controls.Add(sor);
        }

        private void foglJellListaControl_Validating(object sender, CancelEventArgs e)
        {
            // When KellEMutatni returns false, the current error text is left unchanged.
            if (!KellEMutatni(foglJellListaControl)) return;
            // Sets the message when nothing is selected and clears it with an empty string
            // otherwise. e.Cancel is never set, so focus can still leave the control.
            errorProviderAll.SetError(foglJellListaControl, foglJellListaControl.KivalasztottAzon == "" ? "A foglalkoztatás jellegét meg kell adni!" : "");
        }

        private void foglModListaControl_Validating(object sender, CancelEventArgs e)
        {
            if (!KellEMutatni(foglModListaControl)) return;
            errorProviderAll.SetError(foglModListaControl, foglModListaControl.KivalasztottAzon == "" ? "A foglalkoztatás módját meg kell adni!" : "");
        }

        /// <summary>The other benefit chosen in the pick list goes into the current row (a new one when the row has none).</summary>
        private void EgyebJuttatasokBezarva()
        {
            // The form is enabled again whether or not a benefit was chosen.
            Enabled = true;
            // -1 means the pick list closed without a choice, so no data changes and the grid is
            // only reloaded.
            if (egyebJuttatasokForm.AktualisEgyebJutAzon != -1)
            {
                // The current row's Tag holds its JOGEJUT. It is null when there is no current row
                // or the row has no Tag, for example the grid's empty new row.
                JOGEJUT jut = EgyebJutDataGridView.CurrentRow?.Tag as JOGEJUT;
                // In that case, a new JOGEJUT is added to the employment and then filled in.
                if (jut == null)
                    jogviszony.JOGEJUT.Add(jut = new JOGEJUT());
                jut.EGYEBAZ = egyebJuttatasokForm.AktualisEgyebJutAzon;
                // Saved at once, not on OK, so the choice is stored when the pick list closes.
                Adatbazis.DB.SaveDB();
            }
            // Reloads from the collection so the row shows the looked-up benefit name and gets its
            // Tag.
            EgyebJuttatasokGridBetoltese();
        }

        private void EgyJutTorlesButton_Click(object sender, EventArgs e)
        {
            // Runs only when the current row carries a JOGEJUT and the user answers Yes. Button2
            // makes No the default.
            if (EgyebJutDataGridView.CurrentRow?.Tag is JOGEJUT jut && MsgBox.Show("Biztos hogy törli a kiválasztott juttatást?", "Figyelem!",
                MsgButtons.YesNo, MsgBoxIcon.Question, MessageBoxDefaultButton.Button2, MsgBoxAnimateStyle.FadeIn, "", "", "") == MsgBoxDialogResult.Yes)
            {
                // Deleted and saved at once, then the grid is rebuilt so the removed row
                // disappears.
                Adatbazis.DB.DbForintBer.DeleteObject(jut);
                Adatbazis.DB.SaveDB();
                EgyebJuttatasokGridBetoltese();
            }
        }

        /// <summary>
        /// Potlek rows sorted by name. With ValueMember POTAZON, each PNEV cell holds a POTAZON and
        /// shows its POTNEV.
        /// </summary>
        private void BerpotlekGridComboBetoltese()
        {
            ((DataGridViewComboBoxColumn)BerpotlekDataGridView.Columns["PNEV"]).DataSource = Adatbazis.DB.DbForintBer.POTLEK.OrderBy(p => p.POTNEV).ToList();
        }

        /// <summary>The employment's wage supplements, each row's Tag its JOGPOTLEK.</summary>
        private void BerpotlekGridBetoltese()
        {
            // Cleared first, because rows are appended.
            BerpotlekDataGridView.Rows.Clear();
            // POTAZON goes into both PKOD and PNEV. The combo column displays it as the supplement
            // name, and the Tag keeps the JOGPOTLEK for later edits.
            foreach (JOGPOTLEK p in jogviszony.JOGPOTLEK.OrderBy(p => p.JOGPOTAZ))
                BerpotlekDataGridView.Rows[BerpotlekDataGridView.Rows.Add(p.POTAZON, p.POTAZON, p.POTMERT)].Tag = p;
        }

        private void EgyebJuttatasokGridBetoltese()
        {
            // Cleared first so reloading does not duplicate rows.
            EgyebJutDataGridView.Rows.Clear();
            // A code with no matching EGYEBJUT row gets a null name, so its ENEV cell is blank.
            foreach (JOGEJUT j in jogviszony.JOGEJUT.OrderBy(j => j.JOGEJUTAZ))
                EgyebJutDataGridView.Rows[EgyebJutDataGridView.Rows.Add(j.EGYEBAZ,
                    Adatbazis.DB.DbForintBer.EGYEBJUT.FirstOrDefault(e => e.EGYEBAZ == j.EGYEBAZ)?.EGYEBNEV)].Tag = j;
        }

        private void HuzamosTavolletDataGridBetoltese()
        {
            // Ordered by start date. A missing absence type gives a blank name, and both dates are
            // formatted with toStringSpecHu.
            Betolt(HuzamosTavolletDataGridView, jogviszony.HuzamosTavollet.OrderBy(h => h.DATUMTOL).Select(h => new object[] { h.TAVOKAZ,
                Adatbazis.DB.DbForintBer.TAVOK.FirstOrDefault(t => t.TAVOKAZ == h.TAVOKAZ)?.NEV, h.DATUMTOL.toStringSpecHu(), h.DATUMIG.toStringSpecHu() }));
        }

        private void LevGridBetoltese()
        {
            // Ordered by Sorrend. A deduction whose Levonas is null shows a blank name.
            Betolt(LevDataGridView, jogviszony.JOGLEVON.OrderBy(l => l.Sorrend).Select(l => new object[] { l.LEVAZON, l.Levonas?.LEVNEV, l.LEVFT, l.LEVSZAZ }));
        }

        private void TBellatasokGridBetoltese()
        {
            // A benefit with no TBELLATAS shows a blank name.
            Betolt(TBellatasokDataGridView, jogviszony.JOGTBELL.OrderBy(t => t.JOGTBELLAZ).Select(t => new object[] { t.ELLAZON, t.TBELLATAS?.ELLNEV, t.ELLATAS }));
        }

        /// <summary>The previous year's monthly contribution bases.</summary>
        private void ElozoHaviBerDataGridBetoltese()
        {
            // Months in ascending order, one row each.
            Betolt(ElozoHaviBerDataGridView, jogviszony.EGBiztJarulekElozoEv.OrderBy(e => e.Ho).Select(e => new object[] { e.Ho, e.RendszeresJarulekAlap, e.NemRendszeresJarulekAlap }));
        }

        private void ElozoMunkKorDataGridBetoltese()
        {
            // The cast to DateTime? lets the nullable toStringSpecHu overload format the date.
            Betolt(ElozoMunkKorDataGridView, jogviszony.EMUNKAKOR.OrderBy(m => m.MEDDIG).Select(m => new object[] { ((DateTime?)m.MEDDIG).toStringSpecHu(), m.FEORSZAM }));
        }

        private void ElozoMunkIdoDataGridBetoltese()
        {
            // The same cast and formatting as the job history, ordered by end date.
            Betolt(ElozoMunkIdoDataGridView, jogviszony.JOGMUNKAIDO.OrderBy(m => m.Datumig).Select(m => new object[] { ((DateTime?)m.Datumig).toStringSpecHu(), m.HETIMIDO }));
        }

        /// <summary>
        /// Each array becomes one row, so its items must follow the column order given to Racs.
        /// </summary>
        private static void Betolt(DataGridView racs, IEnumerable<object[]> sorok)
        {
            // The grid is cleared before refilling so reloading does not duplicate rows.
            racs.Rows.Clear();
            foreach (object[] sor in sorok)
                racs.Rows.Add(sor);
        }

        /// <summary>A read-only grid in its frame on the page.</summary>
        private static DataGridView Racs(FlowLayoutPanel lap, string cim, params string[] oszlopok)
        {
            // Read-only with no new-row line: these grids only show history.
            var racs = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
            // Each header text is also the column name.
            foreach (string o in oszlopok)
                racs.Columns.Add(o, o);
            // The fixed size lets the frames flow side by side on the page.
            var keret = new GroupBox { Text = cim, Width = 440, Height = 160 };
            keret.Controls.Add(racs);
            lap.Controls.Add(keret);
            return racs;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // If validation fails, the form stays open and nothing is written back.
            if (!TeljesValidalas(true))
                return;
            // The fields are copied into the employment before saving, or SaveDB would store the
            // old values.
            AdatokVisszairasa();
            Adatbazis.DB.SaveDB();
            // Set before Close, because Close raises FormClosed, and Visszaallitas would otherwise
            // roll back what was just saved.
            mentve = true;
            Close();
        }

        /// <summary>Cancel: a new employment is dropped, a stored one and its supplements get back their saved values.</summary>
        private void Visszaallitas()
        {
            // Nothing to undo after a save or without an employment.
            if (mentve || jogviszony == null)
                return;
            // JOGAZON 0 is an employment not yet stored, so it is removed from the person. A
            // stored one is reloaded with Ujratolt.
            if (jogviszony.JOGAZON == 0)
                szemely.JOGVISZONY.Remove(jogviszony);
            else
                Adatbazis.DB.Ujratolt(jogviszony);
            // ToList loops over a copy, so removing supplements does not change the collection
            // being enumerated. Supplements with JOGPOTAZ 0 are dropped, and the rest are
            // reloaded.
            foreach (JOGPOTLEK p in jogviszony.JOGPOTLEK.ToList())
                if (p.JOGPOTAZ == 0)
                    jogviszony.JOGPOTLEK.Remove(p);
                else
                    Adatbazis.DB.Ujratolt(p);
        }

        /// <summary>
        /// Only the text "I" gives true. "N", a blank or any other text gives false, never null.
        /// </summary>
        private static bool? IN(ChooseBox c) => c.Text == "I";
        /// <summary>
        /// A blank or whitespace box gives null. Otherwise the box's ValueDecimal is used.
        /// </summary>
        private static decimal? Szam(CalcBox c) => c.Text.Trim() == "" ? null : (decimal?)c.ValueDecimal;
        /// <summary>
        /// A blank string gives null. Otherwise the decimal from toDecimal is cast to int, which
        /// drops any fraction, so 3.7 becomes 3. A value beyond the int range throws
        /// OverflowException.
        /// </summary>
        private static int? Egesz(string s) => s.Trim() == "" ? null : (int?)Segedeszkoz.toDecimal(s);

        /// <summary>Writes every field that AdatokBetoltese loads back into the employment.</summary>
        private void AdatokVisszairasa()
        {
            // The short alias only shortens the assignments below. The employment object is the
            // same.
            JOGVISZONY j = jogviszony;
            j.FoglalkozasJellege = foglJellListaControl.KivalasztottAzon;
            j.FOGMOD = foglModListaControl.KivalasztottAzon;
            j.BELEPES = DatumDBFormara(belepDatumTextBox.Text);
            j.KILEPES = DatumDBFormara(kilepDatumTextBox.Text);
            // Egesz turns an empty selection into null and a chosen key into its number.
            j.KILEPOK = Egesz(kilepOkListaControl.KivalasztottAzon);
            j.UTMUNKNAP = DatumDBFormara(utolsoMnapTextBox.Text);
            j.MUNKAKOR = munkaKorTextBox.Text;
            j.MUNKATR = munkaidoListaControl.KivalasztottAzon;
            // Read through ValueDecimal, not Szam, so a blank box is not stored as null.
            j.HETIMIDO = hetiMunkaidoTextBox.ValueDecimal;
            j.NAPKEZD = mIdoKezdTextBox.Text;
            j.NAPVEG = mIdoVegTextBox.Text;
            // "X" is this box's yes value, so any other text stores false.
            j.ELTERO = eltMunkrnTextBox.Text == "X";
            j.KERETHO = Egesz(eltKeretTextBox.Text);
            // Looked up by code among the company's cost centres. No selection, or a code with no
            // match, stores null.
            j.KTGHELY1 = Adatbazis.DB.vallalat.KTGHELY.FirstOrDefault(k => k.Kod == kltsHelyListaControl.KivalasztottAzon);
            j.KIFNAP = kifNapTextBox.Text;
            j.BERFORM = berFormListaControl.KivalasztottAzon;
            j.HAVIBER = Szam(haviberTextBox);
            j.ORABER = Szam(oraBerTextBox);
            j.SZAKKEPZKOT = IN(szakkepzhozChooseBox);
            j.BERFIZMOD = berfizListaControl.KivalasztottAzon;
            j.UtalasKozlemeny = KozlemenyTextBox.Text;
            j.MunkKeretKezdete = DatumDBFormara(MunkKeretKezdetTextBox.Text);
            // Compared directly, so this field stores false instead of null for any text other
            // than "I".
            j.BeosztasNelkOrakKezelese = BeosztasNelkOrakKezeleseChBox.Text == "I";
            j.EgyszKotelezoenFizBer = KotelezoenFizBerLista.KivalasztottAzon;
            j.OSTERMIG = ostermIgszTextBox.Text;
            j.CSALGAZD = ostermCsalGazdSzamTextBox.Text;
            j.REGSZAM = ostermRegszTextBox.Text;
            j.MGADOSZ = ostermAdoTextBox.Text;
            j.MEGJ = ostermMegjTextBox.Text;
            j.OSTNEMH = IN(elozo8millTextBox);
            j.OSTMAGAS = IN(magJarAlapTextBox);
            j.OSTHAVI = Szam(ostermHavJarAlapTextBox);
            // The list keys run from "1" to "4", so the quarter is stored as 1 to 4, or null when
            // nothing is picked.
            j.OstermeloMagasJarNegyedev = Egesz(OstermMagasabbLista.KivalasztottAzon);
            j.NincsSzochoEsEgyeniJarulek = NincsSzochoJarulekChBox.Text == "X";
            j.KozfoglMunkszunDijazas = IN(KozfoglMunkaSzNapChBoxChBox);
            j.MinimumJarulekAlap = minJarAlapTextBoxListaUserControl.KivalasztottAzon;
            j.MinimumJarulekAlapTagSzocho = minJarAlapTagSzochoLista.KivalasztottAzon;
            // This box has no yes/no pair, so its text is stored unchanged.
            j.ELLEVONMOD = AdoLevonChBox.Text;
            j.MASHOLTAG = IN(masholTagTextBox);
            j.MASHOLASZ = masikVallAdoTextBox.Text;
            j.MASHOLNEV = masikVallNevTextBox.Text;
            j.MASHOL36 = IN(mas36TextBox);
            j.MVISZONY = IN(munkPiacJarTextBox);
            j.ONALLSZAZ = Szam(onTevKltsgTextBox);
            j.EVSZJAMOD = egyeniSZJAListaControl.KivalasztottAzon;
            j.EVATBALAP = Szam(evaEgyTBAlapTextBox);
            j.SZAKMTEBE = szakmTanJarFizModListaControl.KivalasztottAzon;
            j.SzakmunkasTanuloKepzseiIdeje = szakmTanKepzesiIdoListaControl.KivalasztottAzon;
            j.BESZKOVET = IN(kovetelBeszamolTextBox);
            j.JarSzemelyiKedv = IN(fogyatKedvTextBox);
            j.SzemelyiKedvKezdete = DatumDBFormara(fogyKedvKezdTextBox.Text);
            j.SzemelyiKedvVege = DatumDBFormara(fogyKedvVegTextBox.Text);
            j.HozottEHO = IN(HozottEHOTextBox);
            j.JarHazasKedvezmeny = hazasKedvTextBox.Text == "I";
            j.HazasKedvKezdete = DatumDBFormara(hazasKedvKezdTextBox.Text);
            j.HazasKedvVege = DatumDBFormara(hazasKedvVegTextBox.Text);
            // Read straight from ValueDecimal, like the next field, so a blank box is not stored
            // as null.
            j.HazasKedvMaxOsszeg = hazasOsszegKedvTextBox.ValueDecimal;
            j.NemEKHOSzerintAdozoOsszeg = nemEKHOSzerintAdozoCalcBox.ValueDecimal;
            j.EKHOsKozteherTeljesites = EKHOsKozteherTeljTextBox.Text == "X";
            j.EKHO36Oras = EKHO36OrasChBox.Text == "X";
            j.EKHOHivatasosSportolo = EKHOSportoloChBox.Text == "X";
            j.KATAValasztasa = IN(KATAValasztasaChBox);
            j.KATAMagasabbAdoValasztasa = KATAMagasabbAdoChBox.Text == "I";
            j.KIVAMagasabbAlap = IN(KIVAMAgasabbChBox);
            j.KTGELSZ = kltsElszNyilatUserControl.KivalasztottAzon;
            j.FEORSZAM = fEORListaControl.KivalasztottAzon;
            j.FEORREGI = regiFEORListaControl.KivalasztottAzon;
            j.JOGCIMAZON = jogcimListaControl.KivalasztottAzon;
            j.JOGCIMDAT = DatumDBFormara(jogcDatumTextBox.Text);
            j.ALKMINAZON = nyenyiListaControl.KivalasztottAzon;
            // Also read straight from ValueDecimal.
            j.MunkakepessegCsokkenesSzazalek = MunkakepessegCsokkenesCalcBox.ValueDecimal;
            j.GYEDMelletiMunkavegzes = GYEDMelletiMunkavegzesTextBox.Text == "X";
            j.GYEDMelletiMunkavegzesDatumTol = DatumDBFormara(GYEDMelletiMunkavegzesDatumTolTextBox.Text);
            j.GYEDMelletiMunkavegzesDatumIg = DatumDBFormara(GYEDMelletiMunkavegzesDatumIgTextBox.Text);
            j.GYESMelletiMunkavegzes = GYESMelletiMunkavegzesTextBox.Text == "X";
            j.GYESMelletiMunkavegzesDatumTol = DatumDBFormara(GYESMelletiMunkavegzesDatumTolTextBox.Text);
            j.GYESMelletiMunkavegzesDatumIg = DatumDBFormara(GYESMelletiMunkavegzesDatumIgTextBox.Text);
            j.RendszeresJovedelem = IN(RendszeresEgyebJovedelemChBox);
            // The boolean that the leave fields below depend on.
            j.IALAPSZAB = IN(szabAlapaSzerkTextBox);
            j.ALAPSZAB = Szam(szabAlapTextBox);
            j.SZABELEV = Szam(szabElozoTextBox);
            j.SZABGYER = Szam(szabGyerTextBox);
            // This CalcBox is read as text through Egesz, so a fractional entry is truncated to
            // whole days.
            j.SzabadsagEgyebAranyositando = Egesz(szabTanTextBox.Text);
            j.SZABEGY = Szam(szabEgyebTextBox);
            j.TavolletiDijSzamitasiMod = tavDijVaneListaUserControl.KivalasztottAzon;
            j.TAVDIJNAP = Szam(tavdijEgyNapTextBox);
            j.TAVDIJORA = Szam(tavdijEgyOraTextBox);
            j.REHAB = IN(rehabChooseBox);
            // Each discount's flag and its date range are written together, so the stored flag
            // matches its dates.
            j.REHABTOL = DatumDBFormara(rehabtolTextBox.Text);
            j.REHABIG = DatumDBFormara(rehabigTextBox.Text);
            j.EKHOValasztasa = IN(EKHOValasztasaChBox);
            j.KULFDOLG = IN(egyebKulfTextBox);
            j.KULFDOLGTOL = DatumDBFormara(egyebKulfTolTextBox.Text);
            j.KULFDOLGIG = DatumDBFormara(egyebKulfIgTextBox.Text);
            j.ISKSZOVTAG = IN(egyebIskSzovTextBox);
            j.OSZTONDIJAS = IN(egyebOsztDijTextBox);
            j.EGYHAZISZEM = IN(egyebEgyhaziSzemlTextBox);
            j.FejlesztoFoglalkoztatas = IN(FejlesztoFoglChBox);
            j.NyugdijasSzovetkezetTag = IN(NyugdijasSzovChBox);
            j.HallgatoiMunkaszerzodes = hallgatoiMunkTextBox.Text == "I";
            j.ALLASKERJAR = IN(egyebAllaskTextBox);
            j.ALLASKERFT = Szam(egyebAllaskMaxTextBox);
            j.RESZMUNKKEDV = IN(egyebReszMunkaidosKedvTextBox);
            j.RESZMUNKDATE = DatumDBFormara(egyebReszMDateTextBox.Text);
            j.KOZCELUFOGL = IN(egyebKozcFoglTextBox);
            j.Alatt25PalyakezdoKedv = IN(Alatt25PalyakezdoChBox);
            j.FEOR9VEletkoerAlapjanTiltas = FEOREletkortiltasChBox.Text == "X";
            j.Alatt25PalyakezdoKedvDatumtol = DatumDBFormara(Alatt25PalyakezdoMTextBox.Text);
            j.TartosAllaskeresoKedv = IN(TartosAllaskeresoChBox);
            j.TartosAllaskeresoKedvDatumtol = DatumDBFormara(TartosAllaskeresoMTextBox.Text);
            j.GyedetKovetoKedv = IN(GyedetKovetoenChBox);
            j.GyedetKovetoKedvDatumtol = DatumDBFormara(GyedetKovetoenTolTextBox.Text);
            j.GyedetKovetoKedvDatumig = DatumDBFormara(GyedetKovetoenIgTextBox.Text);
            j.GyedetKoveto3GYKedv = IN(GyedetKovetoen3GYChBox);
            j.GyedetKoveto3GYKedvDatumtol = DatumDBFormara(GyedetKovetoen3GYTolTextBox.Text);
            j.GyedetKoveto3GYKedvDatumig = DatumDBFormara(GyedetKovetoen3GYIgTextBox.Text);
            j.SzabadValZonaKedv = IN(SzabadValZonaChBox);
            j.SzabadValZonaKedvDatumtol = DatumDBFormara(SzabadValZonaMTextBox.Text);
            j.KutatokUtaniKedv = IN(KutatoKedvChBox);
            j.KutatokUtaniKedvDatumtol = DatumDBFormara(KutatoKedvMTextBox.Text);
            j.DoktorjeloltUtaniKedv = IN(doktorjeloltekUtaniKedvTextBox);
            j.DoktorjeloltUtaniKedvDatumtol = DatumDBFormara(doktorjeloltekUtaniKedvMDateTextBox.Text);
            j.MegvaltozottMunkakepesseg = IN(MegvaltozottMunkakepessegChBox);
            j.MegvaltozottMunkakepessegDatumtol = DatumDBFormara(MegvaltozottMunkakepessegTolTextBox.Text);
            j.MegvaltozottMunkakepessegDatumig = DatumDBFormara(MegvaltozottMunkakepessegIGTextBox.Text);
            j.KozutiArufuvarozo = IN(KozutiFuvarozoChBox);
            j.SzocSzovetkezetTagja = IN(szocSzovTextBox);
            j.SzocSzovetkezetTagjaDatumtol = DatumDBFormara(szocSzovTolTextBox.Text);
            j.KARRIERHID = IN(KarrierhidChBox);
            j.KARRIERHIDTOL = DatumDBFormara(KarrierhidTolTextBox.Text);
            j.KARRIERHIDIG = DatumDBFormara(KarrierhidIgTextBox.Text);
            // The last field written. Nothing is saved here; OkButton_Click calls SaveDB
            // afterwards.
            j.MasikTagallambanBiztositott = IN(masikTagallBiztChooseBox);
        }
    }
}

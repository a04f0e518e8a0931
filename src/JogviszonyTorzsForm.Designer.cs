using System;
using System.Linq;
using System.Windows.Forms;
using ClassExtensions;

namespace Ber
{
    public partial class JogviszonyTorzsForm : OsForm
    {
        private bool AdatokBetoltese()
        {
            SuspendLayout();

            _ = Adatbazis.DB.DbForintBer;

            if (jogviszony == null)
            {
                jogviszony = new JOGVISZONY();
                szemely.JOGVISZONY.Add(jogviszony);
                
                KontrollKonfiguracioBeallitasa(true, true);
                
                kifNapTextBox.Text = "";
                nevLabel.Text = Segedeszkoz.TeljesNev(szemely, Segedeszkoz.NevTipus.Mostani);
                ResumeLayout();
                return true;
            }

            if (szemely == null)
            {
                MsgBox.Show("Az adatbázisban a kért objektum nem található", "Hiba!", MsgButtons.OK, MsgBoxIcon.Error);
                return false;
            }

            Adatbazis.DB.Ujratolt(Adatbazis.DB.vallalat);
            Adatbazis.DB.Ujratolt(jogviszony);

            foglJellListaControl.Enabled = false;
            foglModListaControl.Enabled = false;

            HuzamosTavolletDataGridBetoltese();
            EgyebJuttatasokGridBetoltese();
            BerpotlekGridBetoltese();
            LevGridBetoltese();
            TBellatasokGridBetoltese();
            ElozoHaviBerDataGridBetoltese();
            ElozoMunkKorDataGridBetoltese();
            ElozoMunkIdoDataGridBetoltese();

            #region Szöveges mezők, betűk, melyek listából, vagy tetszőlegesek

            try
            {
                foglJellListaControl.KivalasztottAzonEx = jogviszony.FoglalkozasJellege;
            }
            catch
            {
                ErvenytelenDBErtek(foglJellListaControl, false);
            }

            try
            {
                foglModListaControl.KivalasztottAzonEx = jogviszony.FOGMOD;
            }
            catch
            {
                ErvenytelenDBErtek(foglModListaControl, false);
            }
            foglJellListaControl_Validating(null, null);
            foglModListaControl_Validating(null, null);

            nevLabel.Text = Segedeszkoz.TeljesNev(szemely, Segedeszkoz.NevTipus.Mostani);
            belepDatumTextBox.Text = jogviszony.BELEPES.toStringSpecHu();
            kilepDatumTextBox.Text = jogviszony.KILEPES.toStringSpecHu();
            try
            {
                kilepOkListaControl.KivalasztottAzonEx = jogviszony.KILEPOK.ToString();
            }
            catch
            {
                ErvenytelenDBErtek(kilepOkListaControl, true);
            }
            utolsoMnapTextBox.Text = jogviszony.UTMUNKNAP.toStringSpecHu();
            munkaKorTextBox.Text = jogviszony.MUNKAKOR;
            try
            {
                munkaidoListaControl.KivalasztottAzonEx = jogviszony.MUNKATR;
            }
            catch
            {
                ErvenytelenDBErtek(munkaidoListaControl, true);
            }
            if (jogviszony.FoglalkozasJellege == Allando.FoglalkoztatasJellege.SzakmunkasTanulo3 &&
              jogviszony.HETIMIDO == 0)
            {
                hetiMunkaidoTextBox.Value = "";
            }
            else
            {
                hetiMunkaidoTextBox.ValueDecimal = jogviszony.HETIMIDO;
            }
            mIdoKezdTextBox.Text = jogviszony.NAPKEZD;
            mIdoVegTextBox.Text = jogviszony.NAPVEG;
            eltMunkrnTextBox.Text = jogviszony.ELTERO == true ? "X" : "";
            eltKeretTextBox.Value = jogviszony.KERETHO.ToString();

            if (jogviszony.KTGHELY1 != null)
            {
                try
                {
                    kltsHelyListaControl.KivalasztottAzonEx = jogviszony.KTGHELY1.Kod.ToString();
                }
                catch
                {
                    ErvenytelenDBErtek(kltsHelyListaControl, true);
                }
            }
            else
            {
                kltsHelyListaControl.KivalasztottAzonEx = "";
            }

            kifNapTextBox.Value = jogviszony.KIFNAP;
            try
            {
                berFormListaControl.KivalasztottAzonEx = jogviszony.BERFORM;
            }
            catch
            {
                ErvenytelenDBErtek(berFormListaControl, true);
            }
            haviberTextBox.Value = jogviszony.HAVIBER.ToString();
            oraBerTextBox.Value = jogviszony.ORABER.ToString();
            szakkepzhozChooseBox.Text = jogviszony.SZAKKEPZKOT == true ? "I" : "N";
            try
            {
                berfizListaControl.KivalasztottAzonEx = jogviszony.BERFIZMOD;
            }
            catch
            {
                ErvenytelenDBErtek(berfizListaControl, true);
            }
            KozlemenyTextBox.Text = jogviszony.UtalasKozlemeny;
            MunkKeretKezdetTextBox.Text=jogviszony.MunkKeretKezdete.toStringSpecHu();
            BeosztasNelkOrakKezeleseChBox.Text= jogviszony.BeosztasNelkOrakKezelese ? "I" : "N";
            try
            {
                KotelezoenFizBerLista.KivalasztottAzonEx = jogviszony.EgyszKotelezoenFizBer;
            }
            catch
            {
                ErvenytelenDBErtek(KotelezoenFizBerLista, true);
            }
            ostermIgszTextBox.Text = jogviszony.OSTERMIG;
            ostermCsalGazdSzamTextBox.Text = jogviszony.CSALGAZD;
            ostermRegszTextBox.Text = jogviszony.REGSZAM;
            ostermAdoTextBox.Text = jogviszony.MGADOSZ;
            ostermMegjTextBox.Text = jogviszony.MEGJ;
            elozo8millTextBox.Text = jogviszony.OSTNEMH == true ? "I" : "N";
            magJarAlapTextBox.Text = jogviszony.OSTMAGAS == true ? "I" : "N";
            ostermHavJarAlapTextBox.Value = jogviszony.OSTHAVI.ToString();
            OstermMagasabbLista.KivalasztottAzon = (jogviszony.OstermeloMagasJarNegyedev ?? 1).ToString();
            NincsSzochoJarulekChBox.Text = jogviszony.NincsSzochoEsEgyeniJarulek == true ? "X" : "";
            KozfoglMunkaSzNapChBoxChBox.Text = jogviszony.KozfoglMunkszunDijazas == true ? "I" : "N";
            try
            {
                minJarAlapTextBoxListaUserControl.KivalasztottAzonEx = jogviszony.MinimumJarulekAlap;
            }
            catch
            {
                ErvenytelenDBErtek(minJarAlapTextBoxListaUserControl, true);
            }
            try
            {
                minJarAlapTagSzochoLista.KivalasztottAzonEx = jogviszony.MinimumJarulekAlapTagSzocho;
            }
            catch
            {
                ErvenytelenDBErtek(minJarAlapTagSzochoLista, true);
            }
            AdoLevonChBox.Text = jogviszony.ELLEVONMOD;
            masholTagTextBox.Text = jogviszony.MASHOLTAG == true ? "I" : "N";
            masikVallAdoTextBox.Text = jogviszony.MASHOLASZ;
            masikVallNevTextBox.Text = jogviszony.MASHOLNEV;
            mas36TextBox.Text = jogviszony.MASHOL36 == true ? "I" : "N";
            munkPiacJarTextBox.Text = jogviszony.MVISZONY == true ? "I" : "N";
            onTevKltsgTextBox.Value = jogviszony.ONALLSZAZ.ToString();
            try
            {
                egyeniSZJAListaControl.KivalasztottAzonEx = jogviszony.EVSZJAMOD;
            }
            catch
            {
                ErvenytelenDBErtek(egyeniSZJAListaControl, true);
            }
            evaEgyTBAlapTextBox.Value = jogviszony.EVATBALAP.ToString();
            try
            {
                szakmTanJarFizModListaControl.KivalasztottAzonEx = jogviszony.SZAKMTEBE;
            }
            catch
            {
                ErvenytelenDBErtek(szakmTanJarFizModListaControl, true);
            }

            try
            {
                szakmTanKepzesiIdoListaControl.KivalasztottAzonEx = jogviszony.SzakmunkasTanuloKepzseiIdeje;
            }
            catch
            {
                ErvenytelenDBErtek(szakmTanKepzesiIdoListaControl, true);
            }
            kovetelBeszamolTextBox.Text = jogviszony.BESZKOVET == true ? "I" : "N";
            fogyatKedvTextBox.Text = jogviszony.JarSzemelyiKedv == true ? "I" : "N";
            fogyKedvKezdTextBox.Text = jogviszony.SzemelyiKedvKezdete.toStringSpecHu();
            fogyKedvVegTextBox.Text = jogviszony.SzemelyiKedvVege.toStringSpecHu();
            HozottEHOTextBox.Text = jogviszony.HozottEHO == true ? "I" : "N";
            hazasKedvTextBox.Text = jogviszony.JarHazasKedvezmeny ? "I" : "N";
            hazasKedvKezdTextBox.Text = jogviszony.HazasKedvKezdete.toStringSpecHu();
            hazasKedvVegTextBox.Text = jogviszony.HazasKedvVege.toStringSpecHu();
            hazasOsszegKedvTextBox.ValueDecimal = jogviszony.HazasKedvMaxOsszeg;
            nemEKHOSzerintAdozoCalcBox.ValueDecimal = jogviszony.NemEKHOSzerintAdozoOsszeg ?? 0;
            EKHOsKozteherTeljTextBox.Text = jogviszony.EKHOsKozteherTeljesites ? "X" : "";
            EKHO36OrasChBox.Text = jogviszony.EKHO36Oras == true ? "X" : "";
            EKHOSportoloChBox.Text = jogviszony.EKHOHivatasosSportolo == true ? "X" : "";
            KATAValasztasaChBox.Text = jogviszony.KATAValasztasa == true ? "I" : "N";
            KATAMagasabbAdoChBox.Text = jogviszony.KATAMagasabbAdoValasztasa ? "I" : "N";
            KIVAMAgasabbChBox.Text = jogviszony.KIVAMagasabbAlap == true ? "I" : "N";

            try
            {
                kltsElszNyilatUserControl.KivalasztottAzonEx = jogviszony.KTGELSZ;
            }
            catch
            {
                ErvenytelenDBErtek(kltsElszNyilatUserControl, true);
            }

            try
            {
                fEORListaControl.KivalasztottAzonEx = jogviszony.FEORSZAM;
            }
            catch
            {
                ErvenytelenDBErtek(fEORListaControl, true);
            }

            try
            {
                regiFEORListaControl.KivalasztottAzonEx = jogviszony.FEORREGI;
            }
            catch
            {
                ErvenytelenDBErtek(regiFEORListaControl, true);
            }

            try
            {
                jogcimListaControl.KivalasztottAzonEx = jogviszony.JOGCIMAZON;
            }
            catch
            {
                ErvenytelenDBErtek(jogcimListaControl, true);
            }
            jogcDatumTextBox.Text = jogviszony.JOGCIMDAT.toStringSpecHu();
            try
            {
                nyenyiListaControl.KivalasztottAzonEx = jogviszony.ALKMINAZON;
            }
            catch
            {
                ErvenytelenDBErtek(nyenyiListaControl, true);
            }

            MunkakepessegCsokkenesCalcBox.ValueDecimal = jogviszony.MunkakepessegCsokkenesSzazalek ?? 0;
            GYEDMelletiMunkavegzesTextBox.Text = jogviszony.GYEDMelletiMunkavegzes ? "X" : "";
            GYEDMelletiMunkavegzesDatumTolTextBox.Text = jogviszony.GYEDMelletiMunkavegzesDatumTol.toStringSpecHu() ;
            GYEDMelletiMunkavegzesDatumIgTextBox.Text = jogviszony.GYEDMelletiMunkavegzesDatumIg.toStringSpecHu();
            GYESMelletiMunkavegzesTextBox.Text = jogviszony.GYESMelletiMunkavegzes ? "X" : "";
            GYESMelletiMunkavegzesDatumTolTextBox.Text = jogviszony.GYESMelletiMunkavegzesDatumTol.toStringSpecHu();
            GYESMelletiMunkavegzesDatumIgTextBox.Text = jogviszony.GYESMelletiMunkavegzesDatumIg.toStringSpecHu();
            RendszeresEgyebJovedelemChBox.Text = jogviszony.RendszeresJovedelem == true ? "I" : "N";

            szabAlapaSzerkTextBox.Text = jogviszony.IALAPSZAB == true ? "I" : "N";
            szabAlapTextBox.Value = jogviszony.ALAPSZAB.ToString();
            szabElozoTextBox.ValueDecimal = jogviszony.SZABELEV ?? 0;
            szabGyerTextBox.Value = jogviszony.SZABGYER.ToString();
            szabTanTextBox.Value = jogviszony.SzabadsagEgyebAranyositando.ToString();
            szabEgyebTextBox.Value = jogviszony.SZABEGY.ToString();
            szabIdoAranyBox.ValueDecimal = Segedeszkoz.IdoaranyosSzabadsag(jogviszony, jogviszony.ALAPSZAB == null ? null :
               (int?)jogviszony.ALAPSZAB, jogviszony.SZABGYER == null ? null : (int?)jogviszony.SZABGYER, jogviszony.SzabadsagEgyebAranyositando,
               jogviszony.SZABELEV, jogviszony.SZABEGY == null ? null : (int?)jogviszony.SZABEGY,jogviszony.BELEPES,jogviszony.KILEPES);

            try
            {
                tavDijVaneListaUserControl.KivalasztottAzonEx = jogviszony.TavolletiDijSzamitasiMod;
            }
            catch
            {
                ErvenytelenDBErtek(tavDijVaneListaUserControl, true);
            }
            tavdijEgyNapTextBox.Value = jogviszony.TAVDIJNAP.ToString();
            tavdijEgyOraTextBox.Value = jogviszony.TAVDIJORA.ToString();

            rehabChooseBox.Text = jogviszony.REHAB == true ? "I" : "N";
            rehabtolTextBox.Text = jogviszony.REHABTOL.toStringSpecHu();
            rehabigTextBox.Text = jogviszony.REHABIG.toStringSpecHu();
            EKHOValasztasaChBox.Text = jogviszony.EKHOValasztasa == true ? "I" : "N";

            egyebKulfTextBox.Text = jogviszony.KULFDOLG == true ? "I" : "N";
            egyebKulfTolTextBox.Text = jogviszony.KULFDOLGTOL.toStringSpecHu();
            egyebKulfIgTextBox.Text = jogviszony.KULFDOLGIG.toStringSpecHu();
            egyebIskSzovTextBox.Text = jogviszony.ISKSZOVTAG == true ? "I" : "N";
            egyebOsztDijTextBox.Text = jogviszony.OSZTONDIJAS == true ? "I" : "N";
            egyebEgyhaziSzemlTextBox.Text = jogviszony.EGYHAZISZEM == true ? "I" : "N";
            FejlesztoFoglChBox.Text = jogviszony.FejlesztoFoglalkoztatas == true ? "I" : "N";
            NyugdijasSzovChBox.Text = jogviszony.NyugdijasSzovetkezetTag == true ? "I" : "N";
            hallgatoiMunkTextBox.Text = jogviszony.HallgatoiMunkaszerzodes ? "I" : "N";
            egyebAllaskTextBox.Text = jogviszony.ALLASKERJAR == true ? "I" : "N";
            egyebAllaskMaxTextBox.Value = jogviszony.ALLASKERFT.ToString();
            egyebReszMunkaidosKedvTextBox.Text = jogviszony.RESZMUNKKEDV == true ? "I" : "N";
            egyebReszMDateTextBox.Text = jogviszony.RESZMUNKDATE.toStringSpecHu();
            egyebKozcFoglTextBox.Text = jogviszony.KOZCELUFOGL == true ? "I" : "N";
            Alatt25PalyakezdoChBox.Text = jogviszony.Alatt25PalyakezdoKedv == true ? "I" : "N";
            FEOREletkortiltasChBox.Text= jogviszony.FEOR9VEletkoerAlapjanTiltas == true ? "X" : "";
            Alatt25PalyakezdoMTextBox.Text = jogviszony.Alatt25PalyakezdoKedvDatumtol.toStringSpecHu();
            TartosAllaskeresoChBox.Text = jogviszony.TartosAllaskeresoKedv == true ? "I" : "N";
            TartosAllaskeresoMTextBox.Text = jogviszony.TartosAllaskeresoKedvDatumtol.toStringSpecHu();
            GyedetKovetoenChBox.Text = jogviszony.GyedetKovetoKedv == true ? "I" : "N";
            GyedetKovetoenTolTextBox.Text = jogviszony.GyedetKovetoKedvDatumtol.toStringSpecHu();
            GyedetKovetoenIgTextBox.Text = jogviszony.GyedetKovetoKedvDatumig.toStringSpecHu();
            GyedetKovetoen3GYChBox.Text = jogviszony.GyedetKoveto3GYKedv == true ? "I" : "N";
            GyedetKovetoen3GYTolTextBox.Text = jogviszony.GyedetKoveto3GYKedvDatumtol.toStringSpecHu();
            GyedetKovetoen3GYIgTextBox.Text = jogviszony.GyedetKoveto3GYKedvDatumig.toStringSpecHu();
            SzabadValZonaChBox.Text = jogviszony.SzabadValZonaKedv == true ? "I" : "N";
            SzabadValZonaMTextBox.Text = jogviszony.SzabadValZonaKedvDatumtol.toStringSpecHu();
            KutatoKedvChBox.Text = jogviszony.KutatokUtaniKedv == true ? "I" : "N";
            KutatoKedvMTextBox.Text = jogviszony.KutatokUtaniKedvDatumtol.toStringSpecHu();
            doktorjeloltekUtaniKedvTextBox.Text = jogviszony.DoktorjeloltUtaniKedv == true ? "I" : "N";
            doktorjeloltekUtaniKedvMDateTextBox.Text = jogviszony.DoktorjeloltUtaniKedvDatumtol.toStringSpecHu();
            MegvaltozottMunkakepessegChBox.Text = jogviszony.MegvaltozottMunkakepesseg == true ? "I" : "N";
            MegvaltozottMunkakepessegTolTextBox.Text = jogviszony.MegvaltozottMunkakepessegDatumtol.toStringSpecHu();
            MegvaltozottMunkakepessegIGTextBox.Text = jogviszony.MegvaltozottMunkakepessegDatumig.toStringSpecHu();
            KozutiFuvarozoChBox.Text = jogviszony.KozutiArufuvarozo == true ? "I" : "N";
            szocSzovTextBox.Text = jogviszony.SzocSzovetkezetTagja == true ? "I" : "N";
            szocSzovTolTextBox.Text = jogviszony.SzocSzovetkezetTagjaDatumtol.toStringSpecHu();
            KarrierhidChBox.Text = jogviszony.KARRIERHID == true ? "I" : "N";
            KarrierhidTolTextBox.Text = jogviszony.KARRIERHIDTOL.toStringSpecHu();
            KarrierhidIgTextBox.Text = jogviszony.KARRIERHIDIG.toStringSpecHu();
            masikTagallBiztChooseBox.Text = jogviszony.MasikTagallambanBiztositott == true ? "I" : "N";
            if (Adatbazis.DB.vallalat.AdofizetesModja?.ToString() == Allando.AdofizetesModja.KIVA5)
            {
                SzabadValZonaChBox.Text = "N";
                SzabadValZonaMTextBox.Text = "";

                KutatoKedvChBox.Text = "N";
                KutatoKedvMTextBox.Text = "";

                rehabChooseBox.Text = "N";
                rehabtolTextBox.Text = "";
                rehabigTextBox.Text = "";

                egyebReszMDateTextBox.Text = "";
                egyebReszMunkaidosKedvTextBox.Text = "N";

                MegvaltozottMunkakepessegChBox.Text = "N";
                MegvaltozottMunkakepessegTolTextBox.Text = "";
                MegvaltozottMunkakepessegIGTextBox.Text = "";

                KozutiFuvarozoChBox.Text = "N";

                KarrierhidChBox.Text = "N";
                KarrierhidTolTextBox.Text = "";
                KarrierhidIgTextBox.Text = "";

                doktorjeloltekUtaniKedvMDateTextBox.Text = "";
                doktorjeloltekUtaniKedvTextBox.Text = "N";

                FEOREletkortiltasChBox.Text = "";
            }
            #endregion

            ValidateChildren(tabControl);
            if (jogviszony.FoglalkozasJellege == Allando.FoglalkoztatasJellege.EgyszerusitettFoglalkoztats6 && 
                jogviszony.SZAMFEJT.FirstOrDefault() !=null)
            {
                belepDatumTextBox.ReadOnly = true;
                kilepDatumTextBox.ReadOnly = true;
            }
            ResumeLayout();
            return true;
        }

        private bool TeljesValidalas(bool kellMsgBox)
        {
            DateTime? belepes = OsForm.DatumDBFormara(belepDatumTextBox.Text);
            DateTime? kilepes = OsForm.DatumDBFormara(kilepDatumTextBox.Text);
            if (TobbJogviszonyOsszefuggesSzabalyok(kellMsgBox, foglJellListaControl.KivalasztottAzon,
                foglModListaControl.KivalasztottAzon, jogviszony, szemely, belepes, kilepes) != "")
                return false;

            ValidateChildren(tabControl);
            Control hibasKontrol;
            if (!VaneHiba(this, errorProviderAll, out hibasKontrol))
            {
                if (kellMsgBox)
                    HibasKontrolKezeles(hibasKontrol);
                return false;
            }
            return true;
        }

        public static string TobbJogviszonyOsszefuggesSzabalyok(bool kellMsgBox,
            string FoglJelleg, string FoglMod, JOGVISZONY jogviszonyKihagyhato, SZEMELY szemely,
            DateTime? belepes, DateTime? kilepes)
        {
            string hibaszoveg = "";
            if (Adatbazis.DB.vallalat.VTIPUS == Allando.VallalkozasTipusa.Egyeni2 ||
                    Adatbazis.DB.vallalat.VTIPUS == Allando.VallalkozasTipusa.Ostermelo3)
            {
                if (FoglJelleg == Allando.FoglalkoztatasJellege.Ostermelo_Vallakozo1)
                {
                    if (Adatbazis.DB.Jogviszonyok(Szamfejtes.Tipus.Vallalkozo).Any(j => j.SZEMELYAZ != szemely.SZEMELYAZ))
                    {
                        hibaszoveg = "Egyéni vállalkozásban csak egy személyhez tartozhat vállalkozói vagy mg. őstermelői jogviszony!";
                        if (kellMsgBox)
                            MsgBox.Hiba(hibaszoveg, "Hiba!");
                        return hibaszoveg;
                    }
                }
            }

            if (FoglJelleg != Allando.FoglalkoztatasJellege.Egyeb5)
            {
                foreach (JOGVISZONY jv in szemely.JOGVISZONY)
                    if (jogviszonyKihagyhato == null || jogviszonyKihagyhato.JOGAZON != jv.JOGAZON)
                    {
                        if (Szamfejtes.TipusJellegbol(jv.FoglalkozasJellege) ==
                            Szamfejtes.TipusJellegbol(FoglJelleg))
                            if (jv.FOGMOD == FoglMod ||
                                Szamfejtes.TipusJellegbol(FoglJelleg) == Szamfejtes.Tipus.Nincs)
                            {
                                if (Segedeszkoz.VanAtfedesazIdoszakokKozott(jv.BELEPES, jv.KILEPES,
                                  belepes, kilepes))
                                {
                                    hibaszoveg = "Ha egy személynek egy vállalatban több megegyező jellegű jogviszonya van, nem lehet átfedés közöttük!";
                                    if (kellMsgBox)
                                        MsgBox.Hiba(hibaszoveg, "Hiba!");
                                    return hibaszoveg;
                                }
                            }
                    }
            }
            return "";
        }
    }
}

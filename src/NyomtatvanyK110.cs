/*
 * Builds a K110 declaration set: one company-level A form filled from the employer record, then
 * one M form per employee that has an SZJA record, all appended to nyomtatvanyLista. Letrehoz
 * drives the flow. It fills the A form's fields first, then walks the employees in name order,
 * setting aktualisSzemely before each LetrehozSzemelyes call because the M header and fields read
 * it. Each M form raises the A form's maganszemelyek_szama counter, so the A form is loaded into
 * its nyomtatvany only after the loop. Errors accumulate in hibaLista, whose count each public
 * method returns, and the database is saved at the end of a run that had at least one employee.
 */
using System.Collections.Generic;
using System.Linq;
using log4net;
using System.Reflection;

namespace Ber
{
    class NyomtatvanyK110 : NyomtatvanyAlap
    {
        /// <summary>
        /// Sorted copy of the input list; its order decides the order of the M forms after the A
        /// form in nyomtatvanyLista.
        /// </summary>
        List<SZEMELY> Szemelyek;
        /// <summary>
        /// Employer read from the first person of the input list and used for every form; stays
        /// null when the list is empty, and Letrehoz returns before any use in that case.
        /// </summary>
        VALLAL vallalat;
        /// <summary>
        /// Person being processed; FejlecKitoltesK110M and the name and tax ID fields in
        /// LetrehozSzemelyes read it, so it must be set before each of those calls.
        /// </summary>
        SZEMELY aktualisSzemely;

        /// <summary>
        /// When true, the A form's adatszolg_jellege is set to H; when false that field keeps
        /// whatever the dictionary started with.
        /// </summary>
        bool Helyesbites;

        public NyomtatvanyK110(List<SZEMELY> szemelyek, bool helyesbites)
        {
            Helyesbites = helyesbites;

            // Orders by family name, then given name, then tax ID, so people sharing a full name
            // are ordered by tax ID.
            Szemelyek = szemelyek.OrderBy(sz => sz.VEZNEV).ThenBy(sz => sz.UTONEV).ThenBy(sz => sz.ADOAZON).ToList();
            // Only this one person's VALLAL is read, taken from the input list's first element
            // rather than the sorted one.
            if (szemelyek.Count() > 0)
            {
                vallalat = szemelyek.First().VALLAL;
            }
            // Fresh containers per instance, so each object holds one form set.
            Nyomtatvanyok = new nyomtatvanyok();
            nyomtatvanyLista = new List<nyomtatvany>();
        }
        //Cégnyomtatványi elemek feltöltése
        private void FejlecKitoltesK110A(nyomtatvany ny, bool KellHiba)
        {

            ny.nyomtatvanyinformacio = new nyomtatvanyinformacio();
            // The identifier is the SzamfDatumEv prefix plus K110A; Letrehoz builds the element
            // dictionary from the same concatenation, so header and fields refer to the same form
            // type.
            ny.nyomtatvanyinformacio.nyomtatvanyazonosito = Segedeszkoz.SzamfDatumEv + "K110A";
            ny.nyomtatvanyinformacio.nyomtatvanyverzio = "1.0";

            ny.nyomtatvanyinformacio.adozo = new adozo();
            ny.nyomtatvanyinformacio.adozo.nev = vallalat.VNEV;
            ny.nyomtatvanyinformacio.adozo.adoszam = vallalat.ADOSZAM;

            // On the A form the remark carries the company name; the M form puts the person's name
            // here instead.
            ny.nyomtatvanyinformacio.megjegyzes = vallalat.VNEV;
        }
        //Maganszemélyes nyomtatványi elemek feltöltése
        private void FejlecKitoltesK110M(nyomtatvany ny, bool KellHiba)
        {
            // Reads aktualisSzemely, so it has to run after Letrehoz has set that field for the
            // current person.
            ny.nyomtatvanyinformacio = new nyomtatvanyinformacio();
            ny.nyomtatvanyinformacio.nyomtatvanyazonosito = Segedeszkoz.SzamfDatumEv + "K110M";
            ny.nyomtatvanyinformacio.adozo = new adozo();
            ny.nyomtatvanyinformacio.adozo.nev = vallalat.VNEV;
            ny.nyomtatvanyinformacio.adozo.adoszam = vallalat.ADOSZAM;
            ny.nyomtatvanyinformacio.megjegyzes = Segedeszkoz.TeljesNev(aktualisSzemely, Segedeszkoz.NevTipus.Mostani);

            munkavallalo mvMunkavallalo = new munkavallalo();
            mvMunkavallalo.nev = Segedeszkoz.TeljesNev(aktualisSzemely, Segedeszkoz.NevTipus.Mostani);
            mvMunkavallalo.adoazonosito = aktualisSzemely.ADOAZON;
            // The employee block in Item identifies whose M form this is by name and tax ID.
            ny.nyomtatvanyinformacio.Item = mvMunkavallalo;

            // An error is recorded only when KellHiba is true and name, tax number and tax ID all
            // equal the empty string.
            if (ny.nyomtatvanyinformacio.adozo.nev == "" && ny.nyomtatvanyinformacio.adozo.adoszam == "" && ny.nyomtatvanyinformacio.adozo.adoazonosito == "" && KellHiba)
            {
                hibaLista.Add("Az adózó következő 3 paramétere közül legalább egyet meg kell adni: Név,adószám,adóazonosító!");
            }
        }

        //Nyomtatvány létrehozása
        public override int Letrehoz()
        {
            // With no employees the method returns before touching the progress bar or vallalat;
            // the returned count includes this message.
            if (Szemelyek.Count == 0)
            {
                hibaLista.Add("Nincsenek dolgozók a kiválasztott halmazban!");
                return (hibaLista.Count());
            }

            Program.foForm.progressBar.Minimum = 0;
            // One step per employee plus one for loading the A form; for example 5 employees give
            // a maximum of 6, reached by the increment after the loop.
            Program.foForm.progressBar.Maximum = Szemelyek.Count() + 1;
            Program.foForm.progressBar.Value = 0;
            Program.foForm.progressBar.Visible = true;

            //A(7)-es ív
            NyomtatvanyElemDictionary cegesK110A = new NyomtatvanyElemDictionary(Segedeszkoz.SzamfDatumEv + "K110A", this);
            nyomtatvany nyK110A = new nyomtatvany();
            // Added before any M form, so the company form stays first in nyomtatvanyLista.
            nyomtatvanyLista.Add(nyK110A);
            LetrehozCeges(cegesK110A, nyK110A);

            foreach (SZEMELY sz in Szemelyek)
            {
                aktualisSzemely = sz;

                //M(14)-es ív elkészítése - ciklusban a dolgozóadatokból
                LetrehozSzemelyes(sz, cegesK110A);

                // Advances even when LetrehozSzemelyes skipped the person for lacking SZJA data,
                // so the bar still reaches its maximum.
                Program.foForm.progressBar.Value++;
            }

            Program.foForm.progressBar.Value++;
            Program.foForm.progressBar.Visible = false;

            // Loaded only after the loop because each M form raised maganszemelyek_szama; for
            // example 4 employees of whom 1 has no SZJA record leave the counter at 3. No person
            // is passed for the company form.
            NyomtatvanybaFeltolt(ref nyK110A, ref cegesK110A, null, false);

            Adatbazis.DB.SaveDB(true, true, false);

            return hibaLista.Count();
        }
        public int LetrehozCeges(NyomtatvanyElemDictionary ceges, nyomtatvany nyK110A)
        {
            FejlecKitoltesK110A(nyK110A, false);

            // Only the correction case writes this field.
            if (Helyesbites) ceges["adatszolg_jellege"].Value = "H";

            ceges["vallalat_nev"].Value = vallalat.VNEV;
            ceges["adoszam"].Value = vallalat.ADOSZAM;
            ceges["szekhely_iranyitoszam"].Value = vallalat.IRSZAM;
            ceges["szekhely_varos"].Value = vallalat.HELYSEG;
            ceges["szekhely_kozter_nev"].Value = vallalat.UTCA;
            ceges["szekhely_kozter_jelleg"].Value = vallalat.KOZTER;
            ceges["szekhely_hazszam"].Value = vallalat.HAZSZAM;
            ceges["szekhely_epulet"].Value = vallalat.EPULET;
            ceges["szekhely_lepcsohaz"].Value = vallalat.LEPCSO;
            ceges["szekhely_emelet"].Value = vallalat.EMELET;
            ceges["szekhely_ajto"].Value = vallalat.AJTO;

            ceges["ugyintezo_telefonszama"].Value = vallalat.TELEFON;
            ceges["ugyintezo_neve"].Value = vallalat.UGYINT;

            // Reset to zero here and raised once per M form by LetrehozSzemelyes, so this method
            // must run before the employee loop.
            ceges["maganszemelyek_szama"].ValueD = 0;
            // Any value other than true makes the mailing address a copy of the seat address in
            // the else branch.
            if (vallalat.VANLEVCIM == true)
            {
                ceges["levelezesi_iranyitoszam"].Value = vallalat.LIRSZAM;
                ceges["levelezesi_varos"].Value = vallalat.LHELYSEG;
                ceges["levelezesi_kozter_jelleg"].Value = vallalat.LKOZTER;
                ceges["levelezesi_kozter_nev"].Value = vallalat.LUTCA;
                ceges["levelezesi_hazszam"].Value = vallalat.LHAZSZAM;
                ceges["levelezesi_epulet"].Value = vallalat.LEPULET;
                ceges["levelezesi_lepcsohaz"].Value = vallalat.LLEPCSO;
                ceges["levelezesi_emelet"].Value = vallalat.LEMELET;
                ceges["levelezesi_ajto"].Value = vallalat.LAJTO;
            }
            else
            {
                ceges["levelezesi_iranyitoszam"].Value = vallalat.IRSZAM;
                ceges["levelezesi_varos"].Value = vallalat.HELYSEG;
                ceges["levelezesi_kozter_jelleg"].Value = vallalat.KOZTER;
                ceges["levelezesi_kozter_nev"].Value = vallalat.UTCA;
                ceges["levelezesi_hazszam"].Value = vallalat.HAZSZAM;
                ceges["levelezesi_epulet"].Value = vallalat.EPULET;
                ceges["levelezesi_lepcsohaz"].Value = vallalat.LEPCSO;
                ceges["levelezesi_emelet"].Value = vallalat.EMELET;
                ceges["levelezesi_ajto"].Value = vallalat.AJTO;
            }

            // This is the total error count so far, not only errors raised in this method.
            return hibaLista.Count();
        }
        public int LetrehozSzemelyes(SZEMELY szemely, NyomtatvanyElemDictionary ceges)
        {
            // Only the person's first SZJA record is used; with none, the person gets no M form,
            // is not counted and no error is added.
            SzemelySZJAAdat szIvAdat = szemely.SzemelySZJAAdat.FirstOrDefault();
            if (szIvAdat == null) return (hibaLista.Count());

            ceges["maganszemelyek_szama"].ValueD++;

            //Új nyomtatvány létrehozása
            nyomtatvany nyK110M = new nyomtatvany();
            nyomtatvanyLista.Add(nyK110M);
            FejlecKitoltesK110M(nyK110M, false);
            //Elemlistára töltése
            NyomtatvanyElemDictionary nyomtatvanyK110M = new NyomtatvanyElemDictionary(Segedeszkoz.SzamfDatumEv + "K110M", this);
            nyomtatvanyK110M.JogviszonySorszam = 1;
            nyomtatvanyK110M["vallalat_nev"].Value = vallalat.VNEV;
            nyomtatvanyK110M["adoszam"].Value = vallalat.ADOSZAM;
            // Marked H when the record's LakasKedvNyilatkozat flag is true, otherwise empty.
            nyomtatvanyK110M["m_helyesbites"].Value = (szIvAdat.LakasKedvNyilatkozat ? "H" : "");
            nyomtatvanyK110M["adoazonosito_jel"].Value = aktualisSzemely.ADOAZON;
            nyomtatvanyK110M["csaladi_titulus"].Value = aktualisSzemely.TITULUS;
            nyomtatvanyK110M["csaladi_vnev"].Value = aktualisSzemely.VEZNEV;
            nyomtatvanyK110M["csaladi_knev"].Value = aktualisSzemely.UTONEV;




            //Állandó rovatok másolása 01 végû rovatokból
            nyomtatvanyK110M.JogviszonySorszam = 1;
            // The _01 variants repeat the identity fields already set above, with page number 1.
            nyomtatvanyK110M["oldalszam_01"].ValueD = 1;
            nyomtatvanyK110M["adozo_adoszam_01"].Value = vallalat.ADOSZAM;
            nyomtatvanyK110M["adoazonosito_jel_01"].Value = aktualisSzemely.ADOAZON;
            nyomtatvanyK110M["csaladi_titulus_01"].Value = aktualisSzemely.TITULUS;
            nyomtatvanyK110M["csaladi_vnev_01"].Value = aktualisSzemely.VEZNEV;
            nyomtatvanyK110M["csaladi_knev_01"].Value = aktualisSzemely.UTONEV;

            //Lakcím
            nyomtatvanyK110M["iranyitoszam"].Value = szIvAdat.K110Iranyitoszam;
            nyomtatvanyK110M["varos"].Value = szIvAdat.K110Helyseg;
            nyomtatvanyK110M["kozter_nev"].Value = szIvAdat.K110KozteruletNeve;
            nyomtatvanyK110M["kozter_jelleg"].Value = szIvAdat.K110KozteruletJellege;
            nyomtatvanyK110M["hazszam"].Value = szIvAdat.K110Hazszam;
            nyomtatvanyK110M["epulet"].Value = szIvAdat.K110Epulet;
            nyomtatvanyK110M["lepcsohaz"].Value = szIvAdat.K110Lepcsohaz;
            nyomtatvanyK110M["emelet"].Value = szIvAdat.K110Emelet;
            nyomtatvanyK110M["szekhely_ajto"].Value = szIvAdat.K110Ajto;





            // Unlike the A form, this call passes the person along with the dictionary.
            NyomtatvanybaFeltolt(ref nyK110M, ref nyomtatvanyK110M, szemely, false);

            return hibaLista.Count();
        }

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}

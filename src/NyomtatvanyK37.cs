/*
 * Builds a K37 declaration set: an A form with the employer's identity and seat and mailing
 * addresses, then one M form per employee that has an SZJA record, each holding that person's K37
 * amount and correction flag. Letrehoz sets aktualisSzemely before each LetrehozSzemelyes call
 * because the M header and name fields read it, and loads the A form only after the loop, since
 * every M form raises the A form's maganszemelyek_szama counter. Each public method returns the
 * running size of hibaLista, and the database is saved once at the end of a run with at least one
 * employee.
 */
using System.Collections.Generic;
using System.Linq;
using log4net;
using System.Reflection;

namespace Ber
{
    class NyomtatvanyK37 : NyomtatvanyAlap
    {
        /// <summary>
        /// Employees sorted by name and tax ID; this order becomes the order of the M forms.
        /// </summary>
        List<SZEMELY> Szemelyek;
        /// <summary>
        /// Employer of the input list's first person, used for every form; null when the list is
        /// empty, which Letrehoz checks before use.
        /// </summary>
        VALLAL vallalat;
        /// <summary>
        /// Set by Letrehoz before each LetrehozSzemelyes call and read by the M header and name
        /// fields.
        /// </summary>
        SZEMELY aktualisSzemely;

        /// <summary>
        /// Controls only the A form's adatszolg_jellege; each person's own correction flag is
        /// separate.
        /// </summary>
        bool Helyesbites;

        public NyomtatvanyK37(List<SZEMELY> szemelyek, bool helyesbites)
        {
            Helyesbites = helyesbites;

            // Ties on family and given name are broken by tax ID.
            Szemelyek = szemelyek.OrderBy(sz => sz.VEZNEV).ThenBy(sz => sz.UTONEV).ThenBy(sz => sz.ADOAZON).ToList();
            if (szemelyek.Count() > 0)
            {
                vallalat = szemelyek.First().VALLAL;
            }
            Nyomtatvanyok = new nyomtatvanyok();
            nyomtatvanyLista = new List<nyomtatvany>();
        }
        //Cégnyomtatványi elemek feltöltése
        private void FejlecKitoltesK37A(nyomtatvany ny, bool KellHiba)
        {

            ny.nyomtatvanyinformacio = new nyomtatvanyinformacio();
            // Built from the same prefix as the dictionary in Letrehoz, so header and element list
            // match the same form type.
            ny.nyomtatvanyinformacio.nyomtatvanyazonosito = Segedeszkoz.SzamfDatumEv + "K37A";
            ny.nyomtatvanyinformacio.nyomtatvanyverzio = "1.0";

            ny.nyomtatvanyinformacio.adozo = new adozo();
            ny.nyomtatvanyinformacio.adozo.nev = vallalat.VNEV;
            ny.nyomtatvanyinformacio.adozo.adoszam = vallalat.ADOSZAM;

            ny.nyomtatvanyinformacio.megjegyzes = vallalat.VNEV;
        }
        //Maganszemélyes nyomtatványi elemek feltöltése
        private void FejlecKitoltesK37M(nyomtatvany ny, bool KellHiba)
        {
            // Depends on aktualisSzemely being the current employee.
            ny.nyomtatvanyinformacio = new nyomtatvanyinformacio();
            ny.nyomtatvanyinformacio.nyomtatvanyazonosito = Segedeszkoz.SzamfDatumEv + "K37M";
            ny.nyomtatvanyinformacio.adozo = new adozo();
            ny.nyomtatvanyinformacio.adozo.nev = vallalat.VNEV;
            ny.nyomtatvanyinformacio.adozo.adoszam = vallalat.ADOSZAM;
            ny.nyomtatvanyinformacio.megjegyzes = Segedeszkoz.TeljesNev(aktualisSzemely, Segedeszkoz.NevTipus.Mostani);

            munkavallalo mvMunkavallalo = new munkavallalo();
            mvMunkavallalo.nev = Segedeszkoz.TeljesNev(aktualisSzemely, Segedeszkoz.NevTipus.Mostani);
            mvMunkavallalo.adoazonosito = aktualisSzemely.ADOAZON;
            ny.nyomtatvanyinformacio.Item = mvMunkavallalo;

            // Adds an error only when KellHiba is true and name, tax number and tax ID are all
            // empty strings.
            if (ny.nyomtatvanyinformacio.adozo.nev == "" && ny.nyomtatvanyinformacio.adozo.adoszam == "" && ny.nyomtatvanyinformacio.adozo.adoazonosito == "" && KellHiba)
            {
                hibaLista.Add("Az adózó következő 3 paramétere közül legalább egyet meg kell adni: Név,adószám,adóazonosító!");
            }
        }

        //Nyomtatvány létrehozása
        public override int Letrehoz()
        {
            // An empty set returns at once with this single message counted, before vallalat is
            // read.
            if (Szemelyek.Count == 0)
            {
                hibaLista.Add("Nincsenek dolgozók a kiválasztott halmazban!");
                return (hibaLista.Count());
            }

            Program.foForm.progressBar.Minimum = 0;
            // One step per employee and one for the final A form load; 3 employees give a maximum
            // of 4.
            Program.foForm.progressBar.Maximum = Szemelyek.Count() + 1;
            Program.foForm.progressBar.Value = 0;
            Program.foForm.progressBar.Visible = true;

            //A(7)-es ív
            NyomtatvanyElemDictionary cegesK37A = new NyomtatvanyElemDictionary(Segedeszkoz.SzamfDatumEv + "K37A", this);
            nyomtatvany nyK37A = new nyomtatvany();
            // Added first so the company form precedes every M form in nyomtatvanyLista.
            nyomtatvanyLista.Add(nyK37A);
            LetrehozCeges(cegesK37A, nyK37A);

            foreach (SZEMELY sz in Szemelyek)
            {
                aktualisSzemely = sz;

                //M(14)-es ív elkészítése - ciklusban a dolgozóadatokból
                LetrehozSzemelyes(sz, cegesK37A);

                // Counts skipped employees too, so the bar still reaches its maximum.
                Program.foForm.progressBar.Value++;
            }

            Program.foForm.progressBar.Value++;
            Program.foForm.progressBar.Visible = false;

            // Deferred until after the loop so maganszemelyek_szama holds the final count of M
            // forms; for example 3 employees of whom 1 lacks SZJA data give 2.
            NyomtatvanybaFeltolt(ref nyK37A, ref cegesK37A, null, false);

            Adatbazis.DB.SaveDB(true, true, false);

            return hibaLista.Count();
        }
        public int LetrehozCeges(NyomtatvanyElemDictionary ceges, nyomtatvany nyK37A)
        {
            FejlecKitoltesK37A(nyK37A, false);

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

            // Starts the counter that LetrehozSzemelyes raises, so this must precede the employee
            // loop.
            ceges["maganszemelyek_szama"].ValueD = 0;
            // Without a separate mailing address, the seat address fields are copied into the
            // mailing fields.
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

            // Running total of errors, including those from earlier steps.
            return hibaLista.Count();
        }
        public int LetrehozSzemelyes(SZEMELY szemely, NyomtatvanyElemDictionary ceges)
        {
            // Only the first SZJA record counts; a person without one gets no form, no count and
            // no error.
            SzemelySZJAAdat szIvAdat = szemely.SzemelySZJAAdat.FirstOrDefault();
            if (szIvAdat == null) return (hibaLista.Count());

            ceges["maganszemelyek_szama"].ValueD++;

            //Új nyomtatvány létrehozása
            nyomtatvany nyK37M = new nyomtatvany();
            nyomtatvanyLista.Add(nyK37M);
            FejlecKitoltesK37M(nyK37M, false);
            //Elemlistára töltése
            NyomtatvanyElemDictionary nyomtatvanyK37M = new NyomtatvanyElemDictionary(Segedeszkoz.SzamfDatumEv + "K37M", this);
            nyomtatvanyK37M.JogviszonySorszam = 1;
            nyomtatvanyK37M["vallalat_nev"].Value = vallalat.VNEV;
            nyomtatvanyK37M["adoszam"].Value = vallalat.ADOSZAM;
            // H when K37Helyesbit is true, otherwise empty; this is per person, separate from the
            // A form's Helyesbites.
            nyomtatvanyK37M["m_helyesbites"].Value = (szIvAdat.K37Helyesbit ? "H" : "");
            // The amount is written numerically through ValueD, unlike the text fields around it.
            nyomtatvanyK37M["osszeg"].ValueD = szIvAdat.K37Osszeg;
            nyomtatvanyK37M["adoazonosito_jel"].Value = aktualisSzemely.ADOAZON;
            nyomtatvanyK37M["csaladi_titulus"].Value = aktualisSzemely.TITULUS;
            nyomtatvanyK37M["csaladi_vnev"].Value = aktualisSzemely.VEZNEV;
            nyomtatvanyK37M["csaladi_knev"].Value = aktualisSzemely.UTONEV;

            // The person is passed along with the form, unlike the A form load, which passes null.
            NyomtatvanybaFeltolt(ref nyK37M, ref nyomtatvanyK37M, szemely, false);

            return hibaLista.Count();
        }

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}

using System.Collections.Generic;
using System.Linq;
using ClassExtensions;

namespace Ber
{
    /// <summary>
    /// Monthly return 08 of the company's persons: the employer's A form and, for each person with
    /// current payrolls in the month, an M form filled by the sheet methods (10, 12, 13).
    /// </summary>
    partial class Nyomtatvany08 : NyomtatvanyAlap
    {
        List<SZEMELY> Szemelyek;
        int Honap;
        VALLAL vallalat;
        SZEMELY aktualisSzemely;
        bool TobbMunkaidoHonapbanVagyNullasFelmIdo;

        public Nyomtatvany08(List<SZEMELY> szemelyek, int honap)
        {
            Honap = honap;
            Szemelyek = szemelyek.OrderBy(sz => sz.VEZNEV).ThenBy(sz => sz.UTONEV).ThenBy(sz => sz.ADOAZON).ToList();
            vallalat = szemelyek.FirstOrDefault()?.VALLAL;
            Nyomtatvanyok = new nyomtatvanyok();
            nyomtatvanyLista = new List<nyomtatvany>();
        }

        public override int Letrehoz()
        {
            if (Szemelyek.Count == 0)
            {
                hibaLista.Add("Nincsenek dolgozók a kiválasztott halmazban!");
                return hibaLista.Count;
            }
            nyomtatvany nyA = new nyomtatvany();
            nyomtatvanyLista.Add(nyA);
            Fejlec(nyA, "08", null);
            NyomtatvanyElemDictionary ceges = new NyomtatvanyElemDictionary(Segedeszkoz.SzamfDatumEv + "08", this);
            ALapFejlec("01", ceges, true);

            foreach (SZEMELY szemely in Szemelyek)
            {
                List<SZAMFEJT> szamfejtesek = szemely.JOGVISZONY.SelectMany(j => j.SZAMFEJT)
                    .Where(s => s.IDOSZAK == Honap && s.AKTUALIS == true && s.HOKOZI == false).ToList();
                if (szamfejtesek.Count == 0)
                    continue;
                aktualisSzemely = szemely;
                nyomtatvany nyM = new nyomtatvany();
                nyomtatvanyLista.Add(nyM);
                Fejlec(nyM, "08M", szemely);
                NyomtatvanyElemDictionary szem = new NyomtatvanyElemDictionary(Segedeszkoz.SzamfDatumEv + "08M", this);
                // Each person's sheet 13 rows start on the first row of the first page.
                int egyszerusitettJogviszonySzam = 0;
                foreach (SZAMFEJT sz in szamfejtesek)
                {
                    Lap08M_10(sz, szem, ceges, 1);
                    Lap08M_12(sz, szem, ceges, 1);
                    Lap08M_13(sz, szem, ceges, 1, ref egyszerusitettJogviszonySzam);
                }
                NyomtatvanybaFeltolt(ref nyM, ref szem, szemely, false);
            }
            NyomtatvanybaFeltolt(ref nyA, ref ceges, null, false);
            return hibaLista.Count;
        }

        /// <summary>The header: the employer as taxpayer, and the person (M form) as employee.</summary>
        private void Fejlec(nyomtatvany ny, string azonosito, SZEMELY szemely)
        {
            ny.nyomtatvanyinformacio = new nyomtatvanyinformacio();
            ny.nyomtatvanyinformacio.nyomtatvanyazonosito = Segedeszkoz.SzamfDatumEv + azonosito;
            ny.nyomtatvanyinformacio.adozo = new adozo { nev = vallalat.VNEV, adoszam = vallalat.ADOSZAM };
            ny.nyomtatvanyinformacio.megjegyzes = szemely == null ? vallalat.VNEV : Segedeszkoz.TeljesNev(szemely);
            if (szemely != null)
                ny.nyomtatvanyinformacio.Item = new munkavallalo { nev = Segedeszkoz.TeljesNev(szemely), adoazonosito = szemely.ADOAZON };
        }

        /// <summary>
        /// The share of an amount for one of (at most two) working-time periods of the month: the
        /// first period gets amount * arany, the closing one the rest; a single period gets it all.
        /// </summary>
        private decimal AranytSzamol(decimal? osszeg, decimal arany, bool utolso, int jogviszonySzama)
        {
            decimal o = osszeg ?? 0;
            if (!TobbMunkaidoHonapbanVagyNullasFelmIdo)
                return o.Kerekit();
            if (!utolso)
                return (o * arany).Kerekit();
            return o - (o * arany).Kerekit();
        }

        /// <summary>The employment's insurance-relationship code.</summary>
        private string AlkalmazasMinosegeKod(SZAMFEJT sz)
        {
            return sz.JOGVISZONY.ALKMINAZON;
        }

        /// <summary>The employment's start, short (yyMMdd), "000000" when it has none.</summary>
        private string JogviszonyTolRovidFejelc(SZAMFEJT sz)
        {
            return sz.JOGVISZONY.BELEPES?.ToString("yyMMdd") ?? "000000";
        }
    }
}

/*
 * Builds a single BEVTERVK form, version 3.0, for one person. It fills the header, then the name,
 * birth and signature fields, and moves the dictionary into the form. Letrehoz returns the number
 * of collected messages.
 */
using log4net;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;


namespace Ber
{
    class NyomtatvanyBEVTERVK : NyomtatvanyAlap
    {
        VALLAL vallalat;
        SZEMELY szemely;

        /// <summary>
        /// Starts with an empty form container and an empty list of generated forms for the given
        /// person.
        /// </summary>
        public NyomtatvanyBEVTERVK(SZEMELY Szemely)
        {
            szemely = Szemely;
            vallalat = szemely.VALLAL;
            Nyomtatvanyok = new nyomtatvanyok();
            nyomtatvanyLista = new List<nyomtatvany>();
        }

        /// <summary>
        /// The taxpayer ID starts as the person's own tax ID. It is replaced by the
        /// employer-derived individual company ID whenever that value is not empty.
        /// </summary>
        private void FejlecKitoltes(nyomtatvany ny)
        {
            ny.nyomtatvanyinformacio = new nyomtatvanyinformacio();
            ny.nyomtatvanyinformacio.nyomtatvanyazonosito = "BEVTERVK";
            ny.nyomtatvanyinformacio.nyomtatvanyverzio = "3.0";
            ny.nyomtatvanyinformacio.adozo = new adozo();
            ny.nyomtatvanyinformacio.adozo.adoazonosito = szemely.ADOAZON;
            ny.nyomtatvanyinformacio.adozo.nev = Segedeszkoz.TeljesNev(szemely, Segedeszkoz.NevTipus.Mostani);
            if (Segedeszkoz.EgyeniCegAdoazonosito(vallalat) != "")
                ny.nyomtatvanyinformacio.adozo.adoazonosito = Segedeszkoz.EgyeniCegAdoazonosito(vallalat);
        }

        /// <summary>
        /// The new form is added to nyomtatvanyLista before it is filled. The field values are then
        /// moved into it by NyomtatvanybaFeltolt.
        /// </summary>
        public override int Letrehoz()
        {
            nyomtatvany ny = new nyomtatvany();
            nyomtatvanyLista.Add(ny);

            FejlecKitoltes(ny);
            NyomtatvanyElemDictionary szem = new NyomtatvanyElemDictionary("BEVTERVK",this);
            szem["adoazonosito"].Value = szemely.ADOAZON;
            szem["adozo_titulus"].Value = szemely.TITULUS;
            szem["adozo_csaladi_neve"].Value = szemely.VEZNEV;
            szem["adozo_utoneve"].Value = szemely.UTONEV;
            szem["szuletesi_csaladi_nev"].Value = szemely.LVEZNEV;
            szem["szuletesi_utonev"].Value = szemely.LUTONEV;
            szem["szuletesi_ido"].Value = datumforma(szemely.SZULIDO, false);
            szem["alairas_helyseg"].Value = szemely.HELYSEG;
            szem["alairas_datuma"].Value = datumforma(Globalis.AktualisSzamfejtesiDatum, false);

            NyomtatvanybaFeltolt(ref ny, ref szem, szemely, false);
            return hibaLista.Count();
        }

        /// <summary>
        /// Class-level log4net logger.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}

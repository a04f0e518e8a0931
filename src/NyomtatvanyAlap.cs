using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

namespace Ber
{
    /// <summary>
    /// Base of the tax-form generators: Letrehoz fills the forms into nyomtatvanyLista and collects
    /// the problems in hibaLista; XmlKiir writes them as one form-exchange (ÁNYK import) file.
    /// </summary>
    abstract class NyomtatvanyAlap
    {
        public nyomtatvanyok Nyomtatvanyok;
        public List<nyomtatvany> nyomtatvanyLista;
        public List<string> hibaLista = new List<string>();

        /// <summary>Builds the forms; returns the number of entries in hibaLista.</summary>
        public abstract int Letrehoz();

        /// <summary>
        /// Puts every non-empty field of the dictionary into the form's fields. No table maps the
        /// field names to the form's own field codes, so each field is written under the name the
        /// code gives it, with its page when that is not the first.
        /// </summary>
        protected void NyomtatvanybaFeltolt(ref nyomtatvany ny, ref NyomtatvanyElemDictionary elemek, SZEMELY szemely, bool b)
        {
            List<mezo> mezok = new List<mezo>(ny.mezok ?? new mezo[0]);
            foreach (NyomtatvanyElem e in elemek.Elemek)
                if (!string.IsNullOrEmpty(e.Value))
                    mezok.Add(new mezo { eazon = e.Nev, oldal = e.Oldal == 1 ? null : e.Oldal.ToString(), Value = e.Value });
            ny.mezok = mezok.ToArray();
        }

        /// <summary>A date as the forms take it (yyyyMMdd); "" for none. The flag does not change the format.</summary>
        protected string datumforma(DateTime? datum, bool b = false)
        {
            return datum == null || datum == DateTime.MinValue ? "" : datum.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>The first page, from kezdoOldal on, where the repeated sheet lapSzam is not filled yet.</summary>
        protected int ElsoSzabadOldal(NyomtatvanyElemDictionary d, string lapSzam, int kezdoOldal)
        {
            while (!string.IsNullOrEmpty(d.Keres("jogviszony_sorszam" + lapSzam, kezdoOldal)?.Value))
                kezdoOldal++;
            return kezdoOldal;
        }

        /// <summary>Writes the forms made by Letrehoz into the export folder; returns the file's path.</summary>
        public string XmlKiir(string fajlNev)
        {
            Nyomtatvanyok.nyomtatvany = nyomtatvanyLista.ToArray();
            string ut = Path.Combine(Adatbazis.DB.ExportMappa, fajlNev);
            XmlSerializerNamespaces nevterek = new XmlSerializerNamespaces();
            nevterek.Add("", nyomtatvanyok.Nevter);
            using (StreamWriter w = new StreamWriter(ut))
                new XmlSerializer(typeof(nyomtatvanyok)).Serialize(w, Nyomtatvanyok, nevterek);
            return ut;
        }
    }

    /// <summary>
    /// The fields of one form by name. JogviszonySorszam is the page of the repeated sheets that
    /// the next reads and writes go to; a field not yet written reads as empty.
    /// </summary>
    class NyomtatvanyElemDictionary
    {
        public int JogviszonySorszam = 1;
        public readonly List<NyomtatvanyElem> Elemek = new List<NyomtatvanyElem>();

        /// <summary>The form id and the generator would pick the form's field map; none is kept (see NyomtatvanybaFeltolt).</summary>
        public NyomtatvanyElemDictionary(string nyomtatvanyAzonosito, NyomtatvanyAlap szulo)
        {
        }

        public NyomtatvanyElem this[string nev]
        {
            get
            {
                NyomtatvanyElem e = Keres(nev, JogviszonySorszam);
                if (e == null)
                    Elemek.Add(e = new NyomtatvanyElem { Nev = nev, Oldal = JogviszonySorszam });
                return e;
            }
        }

        public NyomtatvanyElem Keres(string nev, int oldal)
        {
            return Elemek.Find(e => e.Nev == nev && e.Oldal == oldal);
        }
    }

    /// <summary>One field: its text, or its amount (a whole number, written even when 0 by ValueD, left empty by ValueD_Ures).</summary>
    class NyomtatvanyElem
    {
        public string Nev;
        public int Oldal;
        public string Value;

        public decimal ValueD
        {
            get => decimal.TryParse(Value, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d) ? d : 0;
            set => Value = value.ToString("0", CultureInfo.InvariantCulture);
        }

        public decimal ValueD_Ures
        {
            get => ValueD;
            set => Value = value == 0 ? "" : value.ToString("0", CultureInfo.InvariantCulture);
        }
    }

    // The form-exchange XML (the file ÁNYK imports).
    [XmlRoot(Namespace = Nevter)]
    public class nyomtatvanyok
    {
        public const string Nevter = "http://www.apeh.hu/abev/nyomtatvanyok/2005/01";
        [XmlElement("nyomtatvany")]
        public nyomtatvany[] nyomtatvany;
    }

    public class nyomtatvany
    {
        public nyomtatvanyinformacio nyomtatvanyinformacio;
        [XmlArrayItem("mezo")]
        public mezo[] mezok;
    }

    public class nyomtatvanyinformacio
    {
        public string nyomtatvanyazonosito;
        public string nyomtatvanyverzio;
        public adozo adozo;
        [XmlElement("munkavallalo", typeof(munkavallalo))]
        public object Item;
        public string megjegyzes;
    }

    public class adozo
    {
        public string nev;
        public string adoszam;
        public string adoazonosito;
    }

    public class munkavallalo
    {
        public string nev;
        public string adoazonosito;
    }

    public class mezo
    {
        [XmlAttribute]
        public string eazon;
        [XmlAttribute]
        public string oldal;
        [XmlText]
        public string Value;
    }
}

/*
 * One deduction kind of a code list. DB.Megnyit fills the list from CSVReader.Levonasok when the
 * table is empty, and JOGLEVON rows point here by LEVAZON.
 */
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A kind of deduction (code list).</summary>
    public partial class Levonas : Entitas
    {
        [Key]
        public int LEVAZON { get; set; }
        public string LEVNEV { get; set; }
        public bool? ADOACSOKK { get; set; }
        public bool? KIFKORLAT { get; set; }
        public string BRUNET { get; set; }
        public string ADLAPSOR { get; set; }
    }
}

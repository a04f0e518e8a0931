using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A value of a person's tax data sheet under its label (e.g. "1-D"), read by form 53.</summary>
    public partial class SZJAAdatlapAdat : Entitas
    {
        [Key]
        public int ID { get; set; }
        public int SZEMELYAZ { get; set; }
        public string Cimke { get; set; }
        public decimal? SzamErtek { get; set; }
        public string StringErtek { get; set; }

        public SZEMELY SZEMELY { get => Hivatkozas<SZEMELY>(); set => Hivatkozas(value); }
    }
}

using System;
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A dependant of a person.</summary>
    public partial class ELTARTOTT : Entitas
    {
        [Key]
        public int ELTARTAZ { get; set; }
        public int SZEMELYAZ { get; set; }
        public string VNEV { get; set; }
        public string KNEV { get; set; }
        public string ADOAZON { get; set; }
        public DateTime? SZULIDO { get; set; }

        public SZEMELY SZEMELY { get => Hivatkozas<SZEMELY>(); set => Hivatkozas(value); }
    }
}

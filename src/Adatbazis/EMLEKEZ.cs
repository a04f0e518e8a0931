/*
 * A reminder row, keyed by EMLEKAZ and tied by SZEMELYAZ to a person, whose SZEMELY.EMLEKEZ
 * collection lists it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Adatbazis;

namespace Ber
{
    /// <summary>A reminder noted for a person.</summary>
    public partial class EMLEKEZ : Entitas
    {
        [Key]
        public int EMLEKAZ { get; set; }
        public int SZEMELYAZ { get; set; }
        public DateTime? EMLEKD { get; set; }
        public string EMLEKSZ { get; set; }

        public SZEMELY SZEMELY { get => Hivatkozas<SZEMELY>(); set => Hivatkozas(value); }
    }
}

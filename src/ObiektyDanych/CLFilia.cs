/*
 * Plain data holder for one filia: an integer Id plus ten string fields, each filled by
 * CLListaFilii from the XML column of the same name in one row.
 */
using System;

namespace SelroTro.ObiektyDanych
{
    public class CLFilia
    {
        public int Id { get; set; }
        public String Nazwa { get; set; }
        public String Ulica { get; set; }
        public String Kod { get; set; }
        public String Miasto { get; set; }
        public String Nip { get; set; }
        public String Telefon { get; set; }
        public String Fax { get; set; }
        public String Email { get; set; }
        public String Bank { get; set; }
        public String Rachunek { get; set; }
    }
}

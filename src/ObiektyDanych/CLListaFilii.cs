/*
 * Reads Filie.xml into a DataSet and turns each row of its Filia table into a CLFilia keyed by Id,
 * building a new dictionary on every call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace SelroTro.ObiektyDanych
{
    public static class CLListaFilii
    {
        /// <summary>
        /// Zwraca słownik filii (klucz: Id filii) odczytany z pliku Filie.xml obok programu.
        /// </summary>
        public static Dictionary<int, CLFilia> ZwrocSlownikIdFilia(bool Odswiez, CLUzytkownik Uzytkownik)
        {
            DataSet ds = new DataSet();
            // The path is built from the application's base directory, not the working directory,
            // so the file is found however the program is started.
            ds.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Filie.xml"));

            Dictionary<int, CLFilia> slownik = new Dictionary<int, CLFilia>();
            // If the XML has no Filia element, the table lookup yields null and the loop throws.
            foreach (DataRow dr in ds.Tables["Filia"].Rows)
            {
                CLFilia Filia = new CLFilia();
                // An empty or non-numeric Id makes int.Parse throw; "12" gives key 12.
                Filia.Id = int.Parse(dr["Id"].ToString());
                Filia.Nazwa = dr["Nazwa"].ToString();
                Filia.Ulica = dr["Ulica"].ToString();
                Filia.Kod = dr["Kod"].ToString();
                Filia.Miasto = dr["Miasto"].ToString();
                Filia.Nip = dr["Nip"].ToString();
                Filia.Telefon = dr["Telefon"].ToString();
                Filia.Fax = dr["Fax"].ToString();
                Filia.Email = dr["Email"].ToString();
                Filia.Bank = dr["Bank"].ToString();
                Filia.Rachunek = dr["Rachunek"].ToString();
                // Add throws on a repeated Id, so two rows with Id 1 stop the whole load.
                slownik.Add(Filia.Id, Filia);
            }
            return slownik;
        }
    }
}

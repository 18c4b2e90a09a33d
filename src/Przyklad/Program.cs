using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SelroTro.Ogolne;
using SelroTro.RaportyWydruki;

namespace SelroTro.Przyklad
{
    /// <summary>
    /// Przykład: zastępuje program główny SelroTro, który otwiera moduły.
    /// Użycie: Przyklad plik.csv "nazwa raportu" "opis"
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            CLOgolne.AktualnieWybranaFilia = 1;
            List<String> lsListaCSV = new List<String>(File.ReadAllLines(args[0]));
            Application.EnableVisualStyles();
            Application.Run(new FmRaportyWydruki(args[1], lsListaCSV, args[2]));
        }
    }
}

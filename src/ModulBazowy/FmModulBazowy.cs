using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.ModulBazowy
{
    /// <summary>
    /// Formatka bazowa modułu systemu SelroTro: przechowuje tożsamość modułu ustawianą przez moduł.
    /// </summary>
    public class FmModulBazowy : Form
    {
        public String Nazwa { get; set; }
        public String Opis { get; set; }
        public String Wersja { get; set; }
        public bool Instalacja { get; set; }
        public String Kod { get; set; }
        public String TypModulu { get; set; }
        public Image Ikona { get; set; }

        //Ikony modułów wg typu modułu (pusta grafika zastępcza)
        public static Dictionary<String, Image> ListaIkon = new Dictionary<String, Image>()
        {
            { "Raport", new Bitmap(16, 16) }
        };
    }
}

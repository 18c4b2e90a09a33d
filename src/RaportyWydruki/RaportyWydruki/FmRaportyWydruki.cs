/*
 * Lets the user choose which columns of a semicolon-separated list of text rows to print, order
 * them, set printer options and open a print preview. The first list entry supplies the column
 * names; the user moves them between the available list and the print list by drag-and-drop or
 * buttons, and can reorder the print list. On preview, the print list's order defines the columns
 * of a data table filled from every list entry. A separate header table carries the report title
 * and, optionally, branch details. Both tables go in one DataSet that is passed with the printer
 * settings to Wydruk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using SelroTro.Ogolne;

namespace SelroTro.RaportyWydruki
{
    public partial class FmRaportyWydruki : SelroTro.ModulBazowy.FmModulBazowy
    {
        /// <summary>
        /// Description text that becomes the second header row when branch data is included.
        /// </summary>
        private String opisRap;
        /// <summary>
        /// Rows of semicolon-separated values; index 0 holds the column names and is also copied
        /// into the printed table like any other row.
        /// </summary>
        private List<String> lsListaCSV;
        private String sNazwaRaportu;

        /// <summary>
        /// ListaCSV must be assigned before ZaladujKolumnyDoWydruku, which reads its first entry;
        /// an empty list makes that call throw.
        /// </summary>
        public FmRaportyWydruki(String NazwaRaportu, List<String> ListaCSV, string opis)
        {
            InitializeComponent();
            KonstruktorModulu();
            lsListaCSV = ListaCSV;
            ZaladujDrukarki();
            ZaladujKolumnyDoWydruku();
            sNazwaRaportu = NazwaRaportu;
            opisRap = opis;

            // For this report name the font drops to 9 and the left-right margin to 10, the lowest
            // value the margin control accepts.
            if (NazwaRaportu == "Raport całościowy")
            {
                nudRozCzcionki.Value = 9;
                nudMargLP.Value = 10;
            }

        }

        /// <summary>
        /// Fills the metadata properties inherited from the base module form; the icon is looked up
        /// by key in the inherited ListaIkon.
        /// </summary>
        private void KonstruktorModulu()
        {
            Nazwa = "RaportWydruk";
            Opis = "Moduł wydruku raportów";
            Wersja = "1.0";
            Instalacja = true;
            Kod = "RRD";
            TypModulu = "Raport";
            Ikona = ListaIkon["Raport"];
        }

        private void ZaladujDrukarki()  //załadowanie listy drukarek
        {
            foreach (String s in PrinterSettings.InstalledPrinters)
            {
                cbDrukarki.Items.Add(s);
            }
            // A new PrinterSettings starts with the system default printer, so its name preselects
            // that printer in the combo box.
            PrinterSettings x = new PrinterSettings();
            cbDrukarki.Text = x.PrinterName.ToString(); //domyślna drukarka
        }

        private void ZaladujKolumnyDoWydruku()
        {
            // Column names are taken from the first row only, and all of them start in the
            // available list.
            String[] arrWzorzec = lsListaCSV[0].Split(';');
            lbNaglowki.Items.Clear();
            lbDoWydruku.Items.Clear();
            foreach (String s in arrWzorzec)
            {
                lbNaglowki.Items.Add(s);
            }

        }

        private void lbNaglowki_DragDrop(object sender, DragEventArgs e)
        {
            // The dragged items arrive as a single string joined with '|', as built in the
            // MouseDown handlers.
            string obj = (string)e.Data.GetData(DataFormats.StringFormat);
            string[] arr = obj.Split('|');

            foreach (string s in arr)
            {
                // Dropping items back onto the list they came from hits this check on the first
                // item and returns, so the drop leaves the lists unchanged.
                if (lbNaglowki.Items.Contains(s))
                    return;
                lbNaglowki.Items.Add(s);
            }

            // Items are removed from the print list only after they have been added here, which
            // completes the move.
            foreach (string s in arr)
                lbDoWydruku.Items.Remove(s);
        }

        private void lbNaglowki_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void lbNaglowki_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts only when something is already selected; pressing the mouse with no
            // selection does nothing.
            if (lbNaglowki.SelectedItems.Count > 0)
            {
                string obj = "";

                foreach (string s in lbNaglowki.SelectedItems)
                {
                    obj += s + "|";
                }

                // Drops the trailing '|' added after the last item.
                obj = obj.Remove(obj.Length - 1);
                lbNaglowki.DoDragDrop(obj, DragDropEffects.Move);
            }
        }

        private void lbDoWydruku_DragDrop(object sender, DragEventArgs e)
        {
            string obj = (string)e.Data.GetData(DataFormats.StringFormat);
            string[] arr = obj.Split('|');

            foreach (string s in arr)
            {
                // Same early return as in the other list: a drop onto the source list changes
                // nothing.
                if (lbDoWydruku.Items.Contains(s))
                    return;
                lbDoWydruku.Items.Add(s);
            }

            foreach (string s in arr)
                lbNaglowki.Items.Remove(s);
        }

        private void lbDoWydruku_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void lbDoWydruku_MouseDown(object sender, MouseEventArgs e)
        {
            if (lbDoWydruku.SelectedItems.Count > 0)
            {
                string obj = "";

                foreach (string s in lbDoWydruku.SelectedItems)
                {
                    obj += s + "|";
                }

                obj = obj.Remove(obj.Length - 1);
                lbDoWydruku.DoDragDrop(obj, DragDropEffects.Move);
            }
        }

        private void butWPrawo_Click(object sender, EventArgs e)
        {
            if (lbNaglowki.SelectedItems.Count <= 0) return;
            // Selected items are first copied to a separate list, because removing them while
            // enumerating SelectedItems would change the collection being enumerated.
            List<string> x = new List<string>();
            foreach (string s in lbNaglowki.SelectedItems)
            {
                lbDoWydruku.Items.Add(s);
                x.Add(s);
            }
            foreach (string s in x)
            {
                lbNaglowki.Items.Remove(s);
            }
        }

        private void butWLewo_Click(object sender, EventArgs e)
        {
            if (lbDoWydruku.SelectedItems.Count <= 0) return;
            // Same copy-then-remove order as for the opposite move.
            List<string> x = new List<string>();
            foreach (string s in lbDoWydruku.SelectedItems)
            {
                lbNaglowki.Items.Add(s);
                x.Add(s);
            }
            foreach (string s in x)
            {
                lbDoWydruku.Items.Remove(s);
            }
        }

        private void butDoGory_Click(object sender, EventArgs e)
        {
            // Works only with exactly one selected item. Example: the item at index 2 is removed,
            // inserted again at 1 and reselected; index 0 is left unchanged.
            if (lbDoWydruku.SelectedItems.Count != 1) return;
            int i = lbDoWydruku.SelectedIndex;
            if (i > 0)
            {
                String x = lbDoWydruku.SelectedItem.ToString();
                lbDoWydruku.Items.RemoveAt(i);
                i = i - 1;
                lbDoWydruku.Items.Insert(i, x);
                lbDoWydruku.SetSelected(i, true);
            }
        }

        private void butNaDol_Click(object sender, EventArgs e)
        {
            if (lbDoWydruku.SelectedItems.Count != 1) return;
            int i = lbDoWydruku.SelectedIndex;
            // The last item cannot move down. Example with 4 items: index 2 goes to 3, while index
            // 3 stays where it is.
            if (i < lbDoWydruku.Items.Count - 1)
            {
                String x = lbDoWydruku.SelectedItem.ToString();
                lbDoWydruku.Items.RemoveAt(i);
                i = i + 1;
                lbDoWydruku.Items.Insert(i, x);
                lbDoWydruku.SetSelected(i, true);
            }
        }

        private void butAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void butDrukuj_Click(object sender, EventArgs e)
        {
            // With no columns chosen, no data table could be built, so the preview is refused.
            if (lbDoWydruku.Items.Count == 0)
            {
                MessageBox.Show("Nie wybrano kolumn do wydruku.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //Utworzenie bazy danych dla wydruku
            DataSet ds = UtworzBazeDanych(cbDaneFirmy.Checked);

            //Ustawienia wydruku
            PrintDialog dlgPrint = new PrintDialog();
            PrinterSettings prs = dlgPrint.PrinterSettings;
            prs.PrinterName = cbDrukarki.Text;

            // Margin control values are passed as whole numbers; PrinterSettings margins are
            // measured in hundredths of an inch, so the default 70 means 0.7 inch.
            prs.DefaultPageSettings.Margins.Top = (int)nudMargGD.Value;
            prs.DefaultPageSettings.Margins.Bottom = (int)nudMargGD.Value;
            prs.DefaultPageSettings.Margins.Left = (int)nudMargLP.Value;
            prs.DefaultPageSettings.Margins.Right = (int)nudMargLP.Value;

            // Duplex is set only when the chosen printer reports that it can print on both sides.
            // The binding direction follows the page orientation.
            if (cbDuplex.Checked && prs.CanDuplex)
            {
                if (rbPionowo.Checked)
                    prs.Duplex = Duplex.Vertical;
                else
                    prs.Duplex = Duplex.Horizontal;
            }

            if (rbPionowo.Checked)
                prs.DefaultPageSettings.Landscape = false;
            else
                prs.DefaultPageSettings.Landscape = true;
            float rozmiarczcionki = (float)nudRozCzcionki.Value;

            // The font size and the frame flag are passed straight to Wydruk, which then shows the
            // preview.
            Wydruk wyd = new Wydruk(prs, ds, rozmiarczcionki, cbRamka.Checked);
            wyd.Podglad();
        }

        /// <summary>
        /// Returns a DataSet with two tables, "Naglowek" and "Tablica", added in that order.
        /// </summary>
        private DataSet UtworzBazeDanych(bool czyDaneFiliaRaport)
        {
            DataSet ds = new DataSet();

            //Utworzenie tabeli z nagłówkiem wydruku
            DataTable Naglowek = new DataTable("Naglowek");
            DataColumn dc = new DataColumn("Nazwa", Type.GetType("System.String"));
            DataColumn dc1 = new DataColumn("Wartosc", Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Centrowanie", Type.GetType("System.String"));
            DataColumn dc3 = new DataColumn("Powieksz", Type.GetType("System.String"));
            Naglowek.Columns.Add(dc);
            Naglowek.Columns.Add(dc1);
            Naglowek.Columns.Add(dc2);
            Naglowek.Columns.Add(dc3);

            // The first header row always holds the report name; the column values are stored as
            // strings.
            DataRow drnag = Naglowek.NewRow();
            drnag["Nazwa"] = "";
            drnag["Wartosc"] = sNazwaRaportu;
            drnag["Centrowanie"] = "S";
            drnag["Powieksz"] = "30";
            Naglowek.Rows.Add(drnag);

            // When branch data is requested, the rows added are the description, a blank row, and
            // then the branch name, address, tax number, phone and fax, e-mail, bank and account.
            if (czyDaneFiliaRaport == true)
            {
                Naglowek.Rows.Add(string.Empty, opisRap, "L", "0");
                Naglowek.Rows.Add(string.Empty, string.Empty, "L", "0");
                SelroTro.ObiektyDanych.CLFilia Filia = zwrocDaneFilii();
                Naglowek.Rows.Add(string.Empty, Filia.Nazwa, "L", "0");
                Naglowek.Rows.Add(string.Empty, "ul. " + Filia.Ulica + ", " + Filia.Kod + " " + Filia.Miasto, "L", "0");
                Naglowek.Rows.Add(string.Empty, "NIP " + Filia.Nip, "L", "0");
                Naglowek.Rows.Add(string.Empty, "tel. " + Filia.Telefon + ", fax " + Filia.Fax, "L", "0");
                Naglowek.Rows.Add(string.Empty, "e-mail: " + Filia.Email, "L", "0");
                Naglowek.Rows.Add(string.Empty, Filia.Bank, "L", "0");
                Naglowek.Rows.Add(string.Empty, Filia.Rachunek, "L", "0");
            }

            ds.Tables.Add(Naglowek);


            //Utworzenie tabeli tabela wyboranych kolumn
            DataTable tabela = UtworzTabeleIWybraneKolumny();

            //Przepisanie danych do tej tabeli:
            PrzepiszDoTabeliWybraneKolumnyDane(tabela);

            ds.Tables.Add(tabela);
            return ds;
        }

        /// <summary>
        /// Columns are created in the print list's current order, so reordering with the up and
        /// down buttons changes the printed column order.
        /// </summary>
        private DataTable UtworzTabeleIWybraneKolumny()
        {
            DataTable tabela = new DataTable("Tablica");
            foreach (object o in lbDoWydruku.Items)
            {
                DataColumn dc = new DataColumn((String)o, Type.GetType("System.String"));
                tabela.Columns.Add(dc);
            }
            return tabela;
        }

        private SelroTro.ObiektyDanych.CLFilia zwrocDaneFilii()
        {
            try
            {
                // Loads a dictionary of branches keyed by id and picks the currently selected
                // branch.
                Dictionary<int, SelroTro.ObiektyDanych.CLFilia> pFilie = SelroTro.ObiektyDanych.CLListaFilii.ZwrocSlownikIdFilia(false, null);
                return pFilie[CLOgolne.AktualnieWybranaFilia];
            }
            catch { return null; }
        }

        /// <summary>
        /// Each selected column name is first mapped to its position in the header row. Example:
        /// header "A;B;C" with print columns C then A turns the row "1;2;3" into C=3, A=1. Header
        /// names must be unique for the Add calls to succeed, and each row needs at least as many
        /// fields as the highest mapped position.
        /// </summary>
        private void PrzepiszDoTabeliWybraneKolumnyDane(DataTable Tabela)
        {
            Dictionary<String, int> slowIndex = new Dictionary<string, int>();
            String[] arrNaglowki = lsListaCSV[0].Split(';');
            int x = 0;
            foreach (String s in arrNaglowki)
            {
                slowIndex.Add(s, x);
                x++;
            }

            // The header entry is included in this loop, so the column names also appear as the
            // first data row.
            foreach (String s in lsListaCSV)
            {
                String[] arrDaneWiersz = s.Split(';');
                DataRow dr = Tabela.NewRow();
                foreach (DataColumn dc in Tabela.Columns)
                {
                    dr[dc.ColumnName] = arrDaneWiersz[slowIndex[dc.ColumnName]];
                }
                Tabela.Rows.Add(dr);
            }

        }

        private void cbDaneFirmy_CheckedChanged(object sender, EventArgs e)
        {
            
        }
    }
}

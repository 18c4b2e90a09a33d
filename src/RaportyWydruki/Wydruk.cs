/*
 * Lays out and prints a report from a DataSet: a "Naglowek" table of label/value pairs, followed
 * by a "Tablica" grid of text cells. On the first PrintPage event it builds a layout table with
 * one row per text cell and measures each cell with the page Graphics. It then equalises the
 * grid's column widths, fits them to the printable width, assigns X/Y positions line by line and
 * splits the rows into pages by their Y coordinate. Each PrintPage event draws the cells of the
 * current page plus a date and page label, and asks for more pages until the last page number is
 * reached.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Drawing.Imaging;


namespace SelroTro.RaportyWydruki
{
    #region Opis i wyliczenia

    /// <summary>
    /// Obsługka formatki do drukowania.
    /// Obługuje:
    /// 1. Nagłówek (nagłówek i wartość po jego prawej stronie)
    /// 2. Tablica (dowolna tablica)
    /// </summary>
    #endregion

    public class Wydruk : PrintDocument
    {
        /// <summary>
        /// When false, no cell frames are drawn, even for grid cells marked with Obrys "T"; header
        /// cells are never framed.
        /// </summary>
        private bool ramka = true;

        #region Deklaracje

        /// <summary>
        /// Page width and height are taken from the printer's default page bounds once, here, while
        /// margins are read again each time layout or drawing needs them. RozmiarCzcionki is the
        /// base size that every per-cell percentage enlargement is applied to.
        /// </summary>
        public Wydruk(PrinterSettings UstawieniaDrukarki, DataSet Dane, float RozmiarCzcionki, bool _ramka)
        {
            PrinterSettings = UstawieniaDrukarki;
            dsDane = Dane;
            fRozmiarCzcionki = RozmiarCzcionki;
            iNumerStrony = 1;
            iMaksNrStrony = 0;
            ramka = _ramka;
            iMaks_Szerokosc = PrinterSettings.DefaultPageSettings.Bounds.Width;
            iMaks_Wysokosc = PrinterSettings.DefaultPageSettings.Bounds.Height;
            WspTekstow = new Dictionary<string, RectangleF>();
            PolozenieNaStronie = new Dictionary<string, int>();
            // All layout and drawing runs from this handler, so Print or a preview both produce
            // pages through the same PrintPage loop.
            this.PrintPage += new PrintPageEventHandler(this.Wydruk_PrintPage);
        }
        ~Wydruk()
        {
            this.PrintPage -= new PrintPageEventHandler(this.Wydruk_PrintPage);            
        }

        //==========================================================================================
        //Właściwości
        //==========================================================================================
        //Obszar drukowania
        private int iMaks_Szerokosc;
        /// <summary>
        /// Both sizes are in the same units as the page margins and are the reference for fitting
        /// widths and for splitting rows into pages.
        /// </summary>
        private int iMaks_Wysokosc;

        //Numeracja stron
        private int iNumerStrony;
        /// <summary>
        /// Stays 0 until the layout is built on the first page event; it then holds the highest
        /// NumerStrony in the layout table.
        /// </summary>
        private int iMaksNrStrony;

        private DataSet dsDane;
        private float fRozmiarCzcionki;
        /// <summary>
        /// Font family for the report cells; the date and page label use their own fixed 10-point
        /// font.
        /// </summary>
        private string sStylCzcionki = "Times New Roman";

        #endregion

        #region Metody
        /// <summary>
        /// The preview dialog runs the same PrintPage loop, and the page counter is back at 1 when
        /// it finishes, so a later Drukuj starts from the first page.
        /// </summary>
        public void Podglad()
        {
            PrintPreviewDialog PPD = new PrintPreviewDialog();
            PPD.Document = this;
            PPD.ShowDialog();
        }
        public void Drukuj()
        {
            base.Print();
        }

        #region Obsługa wydruków / podglądów / eksportu / aktualizacja przeglądów

        #endregion

        #region PrintDocument

        //==========================================================================================
        // Wydruk
        //==========================================================================================

        bool WydrukGotowy;

        /// <summary>
        /// Handles one page per call: it builds the layout if needed, draws the current page, then
        /// either requests the next page or ends the job.
        /// </summary>
        private void Wydruk_PrintPage(Object sender, PrintPageEventArgs PPEArgs)
        {
            // The flag is never cleared, so the layout is computed once per instance with the
            // Graphics of the first page event, and every later preview or print reuses that
            // table.
            if (!WydrukGotowy)
            {
                WydrukGotowy = true;
                PrzygotujWydruk(PPEArgs.Graphics);
            }
            RysujStroneTekstu(PPEArgs.Graphics);            

            // Example: with iMaksNrStrony = 3, calls 1 and 2 set HasMorePages and advance the
            // counter, and call 3 stops the job.
            if (iNumerStrony < iMaksNrStrony)
            {
                PPEArgs.HasMorePages = true;
                iNumerStrony++;
            }
            else
            {
                PPEArgs.HasMorePages = false;
                // Resetting to 1 lets the same instance be previewed or printed again from the
                // first page.
                iNumerStrony = 1;
            }
        }

        #endregion

        #region Rysowanie

        //Tekst
        private void RysujStroneTekstu(Graphics Graf)
        {
            // Draws the top-right date and page label, then every layout row whose NumerStrony
            // equals the current page, using the coordinates and sizes computed in
            // PrzygotujWydruk.
            string sTekstDataStrony;
            int iPozioma;
            float fSzerokoscTekstu;
            Font drawFont;

            drawFont = new Font("Times New Roman", 10);

            //Rysuje datę drukowania i strony (tylko na pierwszej stronie)
            iPozioma = PrinterSettings.DefaultPageSettings.Margins.Left;
            sTekstDataStrony = "Data wydruku: " + DateTime.Now.ToString();
            fSzerokoscTekstu = Graf.MeasureString(sTekstDataStrony, drawFont).Width;
            // Right-aligns the label so that it ends one left margin away from the page's right
            // edge; e.g. width 850, margin 100 and text width 200 give x = 550. The page label
            // reuses this x, so it starts under the date.
            int iPoczatekX = iMaks_Szerokosc - iPozioma - (int)fSzerokoscTekstu;

            // The date is printed only on page 1, with the page label below it at y = 40; on other
            // pages the page label moves up to y = 20.
            if (iNumerStrony == 1)
            {
                Graf.DrawString(sTekstDataStrony, drawFont, Brushes.Black, new Point(iPoczatekX, 20));
                Graf.DrawString("Strona " + iNumerStrony.ToString() + " z " + iMaksNrStrony.ToString(), drawFont, Brushes.Black, new Point(iPoczatekX, 40));
            }
            else
                Graf.DrawString("Strona " + iNumerStrony.ToString() + " z " + iMaksNrStrony.ToString(), drawFont, Brushes.Black, new Point(iPoczatekX, 20));

            drawFont.Dispose();

            //Pobieram tablicę tylko dla tablic z tej strony            
            DataRow[] TabelkaDane = dtTekstWspStrona.Select("NumerStrony = " + iNumerStrony.ToString());


            //Jeżeli są nowe dane do wypisania to ...
            if (TabelkaDane.Length != 0)
            {
                //Rysuje dane do wypisania
                for (int i = 0; i < TabelkaDane.Length; i++)
                {
                    {
                        // Grid cells never get a Powiekszenie value, so the empty result falls
                        // back to "0", which keeps the base font size.
                        string sPowiekszenie = "0";
                        try
                        {
                            sPowiekszenie = TabelkaDane[i]["Powiekszenie"].ToString();
                            if (sPowiekszenie == "") sPowiekszenie = "0";
                        }
                        catch { sPowiekszenie = "0"; }


                        // Enlarges the font by a percentage of the base size; e.g. base 10 and
                        // Powiekszenie "20" give 10 + 200/100 = 12.
                        float finalFontSize = fRozmiarCzcionki + ((fRozmiarCzcionki * int.Parse(sPowiekszenie)) / 100);
                        Font Czcionka = new Font(sStylCzcionki, finalFontSize);

                        string sCzyCentrowac = TabelkaDane[i]["Centrowanie"].ToString();

                        float fWspX = float.Parse(TabelkaDane[i]["WspX"].ToString());
                        float fWspY = float.Parse(TabelkaDane[i]["WspY"].ToString());
                        float fSzerokosc = float.Parse(TabelkaDane[i]["Szerokosc"].ToString());
                        float fWysokosc = float.Parse(TabelkaDane[i]["Wysokosc"].ToString());
                        RectangleF prostBgraf = new RectangleF(fWspX, fWspY, fSzerokosc, fWysokosc);

                        // "S" and "P" stretch the cell to the whole printable width (page width
                        // minus two left margins), so the text is laid out across the page rather
                        // than in its measured box.
                        if ((sCzyCentrowac == "S") || (sCzyCentrowac == "P"))
                            prostBgraf.Width = iMaks_Szerokosc - (2 * PrinterSettings.DefaultPageSettings.Margins.Left);

                        //Rysuje obramowanie kratki
                        if (ramka && TabelkaDane[i]["Obrys"].ToString() == "T")
                            Graf.DrawRectangle(new Pen(Brushes.Black, 1), prostBgraf.X, prostBgraf.Y, prostBgraf.Width, prostBgraf.Height);
                        // The text is centred vertically in every cell. It is centred horizontally
                        // except for "P", which aligns it to the left edge of the widened box.
                        StringFormat opis_tekstu = new StringFormat();
                        opis_tekstu.LineAlignment = StringAlignment.Center;
                        opis_tekstu.Alignment = StringAlignment.Center;
                        if (sCzyCentrowac == "P")
                            opis_tekstu.Alignment = StringAlignment.Near;
                        string sTekst = TabelkaDane[i]["Tekst"].ToString();
                        // Empty cells still get a frame when framed, but no text is drawn.
                        if (sTekst != "")
                            Graf.DrawString(sTekst, Czcionka, Brushes.Black,
                                new RectangleF(prostBgraf.X, prostBgraf.Y, prostBgraf.Width, prostBgraf.Height), opis_tekstu);
                        Czcionka.Dispose();
                    }
                }
            }

        }


        /// <summary>
        /// Na podstawie czcionki i rozmiaru tekstu zwraca prostokat w jaki należy włożyć ten tekst
        /// </summary>
        /// <param name="Tekst"></param>
        /// <returns></returns>
        private Size ZwrocProstDlaTekstu(Graphics Graf, string Tekst, string Powieksz)
        {
            // Uses the same percentage enlargement as drawing does, so the measured box matches
            // the font that RysujStroneTekstu renders with later; the size is truncated to whole
            // units.
            float finalFontSize = fRozmiarCzcionki + ((fRozmiarCzcionki * float.Parse(Powieksz)) / 100);
            Font Czcionka = new Font(sStylCzcionki, finalFontSize);
            SizeF Zmierzono = Graf.MeasureString(Tekst, Czcionka);

            return new Size((int)Zmierzono.Width, (int)Zmierzono.Height);
        }
        #endregion

        #endregion


        #region Generowanie danych do wydruku

        #region Ostatnie wydruki

        /// <summary>
        /// Po przygotowaniu znane jest NumerStrony, tabela w której szukać to: dtTekstWspStrona
        /// </summary>
        /// <param name="Graf"></param>

        private void PrzygotujWydruk(Graphics Graf)
        {
            // Each step reads columns that the earlier steps fill: sizes are needed for widths,
            // widths for X positions, positions for fitting and shifting, and final Y values for
            // page numbers.
            ZalozTabeleWspolrzednychStron();

            ObliczSzerokoscWysokoscPolTekstu(Graf);

            // Only the grid (Typ 1) gets equal column widths and page fitting; header cells keep
            // their individually measured widths.
            NormalizujSzerokoscPolTekstu(1);

            ObliczPolozeniePolTekstu(Graf);

            DopasujSzerokoscTabeliDoStronyTekstu(1);

            //Tutaj zmiana numerów wszystkich tabel ponieważ tabela podzielona na strony jednak pochodzi z tabel sprzed podzialu + podział na strony
            PodzielNaStronyTekst();

            // Must run last, because page numbers exist only after PodzielNaStronyTekst.
            ZnajdzZaznaczOstatniaStrone();

        }

        /// <summary>
        /// Funkcja potrzebna aby oznaczyc która strona jest ostatnia - będe potrzebować tej wielkości w rysowaniu aby wypisywać nr strony na dole strony
        /// </summary>
        private void ZnajdzZaznaczOstatniaStrone()
        {

            // Rows were added in line order and Y grows with the line number, so the last row
            // carries the highest page number.
            int ostatnia_strona = int.Parse(dtTekstWspStrona.Rows[dtTekstWspStrona.Rows.Count - 1]["NumerStrony"].ToString());
            iMaksNrStrony = ostatnia_strona;
        }

        #endregion

        #region Tablica do Tekstu


        /// <summary>
        /// Na podstawie tablic DataSet'a (tabel) oraz stylów tworzy tabele, do ktorej wlozy potem dane, aby wyliczyc dynamiczne przypisanie stylu na wartosci.
        /// </summary>
        private void ZalozTabeleWspolrzednychStron()
        {
            // Builds a fresh layout table on each call, with one row per printable cell: its text,
            // style, line and column index, and geometry columns that later steps fill.
            dtTekstWspStrona = new DataTable();

            DataColumn dcTyp;
            dcTyp = new DataColumn("Typ", Type.GetType("System.String"));
            DataColumn dcTekst;
            dcTekst = new DataColumn("Tekst", Type.GetType("System.String"));
            DataColumn dcCentrowanie;
            dcCentrowanie = new DataColumn("Centrowanie", Type.GetType("System.String"));
            DataColumn dcPowiekszenie;
            dcPowiekszenie = new DataColumn("Powiekszenie", Type.GetType("System.String"));
            DataColumn dcObrys;
            dcObrys = new DataColumn("Obrys", Type.GetType("System.String"));
            DataColumn dcNumerLinii;
            dcNumerLinii = new DataColumn("NumerLinii", Type.GetType("System.Int32"));
            DataColumn dcNumerKolumny;
            dcNumerKolumny = new DataColumn("NumerKolumny", Type.GetType("System.Int32"));

            //Nie wywalam, raczej najlepiej zeby bylo niezalezne od programu wykonującego.
            DataColumn dcWspX;
            dcWspX = new DataColumn("WspX", Type.GetType("System.Double"));
            DataColumn dcWspY;
            dcWspY = new DataColumn("WspY", Type.GetType("System.Double"));
            DataColumn dcSzerokosc;
            dcSzerokosc = new DataColumn("Szerokosc", Type.GetType("System.Double"));
            DataColumn dcWysokosc;
            dcWysokosc = new DataColumn("Wysokosc", Type.GetType("System.Double"));
            DataColumn dcNumerStrony;
            dcNumerStrony = new DataColumn("NumerStrony", Type.GetType("System.Int32"));

            dtTekstWspStrona.Columns.Add(dcTyp);
            dtTekstWspStrona.Columns.Add(dcTekst);
            dtTekstWspStrona.Columns.Add(dcCentrowanie);
            dtTekstWspStrona.Columns.Add(dcPowiekszenie);
            dtTekstWspStrona.Columns.Add(dcObrys);
            dtTekstWspStrona.Columns.Add(dcNumerLinii);
            dtTekstWspStrona.Columns.Add(dcNumerKolumny);
            dtTekstWspStrona.Columns.Add(dcWspX);
            dtTekstWspStrona.Columns.Add(dcWspY);
            dtTekstWspStrona.Columns.Add(dcSzerokosc);
            dtTekstWspStrona.Columns.Add(dcWysokosc);
            dtTekstWspStrona.Columns.Add(dcNumerStrony);

            int i = 0;

            //Pobieram tabele z nagłówkiem
            foreach (DataRow Wiersz in dsDane.Tables["Naglowek"].Rows)
            {
                DataRow Wiersz1;
                Wiersz1 = dtTekstWspStrona.NewRow();
                // Each header row yields two cells on the same line: the label in column 0 and the
                // value in column 1, both with the row's Centrowanie and Powieksz and no frame.
                Wiersz1["Typ"] = "0";
                Wiersz1["Tekst"] = Wiersz["Nazwa"].ToString();
                Wiersz1["Centrowanie"] = Wiersz["Centrowanie"].ToString();
                Wiersz1["Powiekszenie"] = Wiersz["Powieksz"].ToString();
                Wiersz1["Obrys"] = "N";
                Wiersz1["NumerLinii"] = i;
                Wiersz1["NumerKolumny"] = 0;
                dtTekstWspStrona.Rows.Add(Wiersz1);

                DataRow Wiersz2;
                Wiersz2 = dtTekstWspStrona.NewRow();
                Wiersz2["Typ"] = "0";
                Wiersz2["Tekst"] = Wiersz["Wartosc"].ToString();
                Wiersz2["Centrowanie"] = Wiersz["Centrowanie"].ToString();
                Wiersz2["Powiekszenie"] = Wiersz["Powieksz"].ToString();
                Wiersz2["Obrys"] = "N";
                Wiersz2["NumerLinii"] = i;
                Wiersz2["NumerKolumny"] = 1;
                dtTekstWspStrona.Rows.Add(Wiersz2);
                i++;
            }



            //Dodaje dane z wynikami
            foreach (DataRow Wiersz in dsDane.Tables["Tablica"].Rows)
            {
                int iKolumna = 0;
                // Every value of a Tablica row becomes one framed cell in the same column order;
                // the cast needs each value to be a string.
                foreach (object Kolumna in Wiersz.ItemArray)
                {
                    DataRow TabelkaWiersz;
                    TabelkaWiersz = dtTekstWspStrona.NewRow();
                    TabelkaWiersz["Typ"] = "1";
                    TabelkaWiersz["Tekst"] = (string)Kolumna;
                    TabelkaWiersz["Obrys"] = "T";
                    TabelkaWiersz["NumerLinii"] = i;
                    TabelkaWiersz["NumerKolumny"] = iKolumna;
                    dtTekstWspStrona.Rows.Add(TabelkaWiersz);
                    iKolumna++;
                }
                i++;
            }

        }


        /// <summary>
        /// Funkcja przypisuje dla kazdej wartosci w formatce odpowiednie watosci kordynatow wysokosci i szerokosci
        /// </summary>
        /// <param name="Graf"></param>
        private void ObliczSzerokoscWysokoscPolTekstu(Graphics Graf)
        {
            //Dostosowuje czcionkę każdego tekstu do prostokąta w jakim ma się zmieścić
            string Powiekszenie = "";

            // Fills Szerokosc and Wysokosc for every cell from the measured text, using the cell's
            // own enlargement.
            foreach (DataRow Wiersz in dtTekstWspStrona.Rows)
            {
                try
                {
                    Powiekszenie = Wiersz["Powiekszenie"].ToString();
                    if (Powiekszenie == "") Powiekszenie = "0";
                }
                catch { Powiekszenie = "0"; }


                string sTekst = Wiersz["Tekst"].ToString();
                // An empty text is measured as a single space, so blank cells still get a line
                // height and a nonzero box.
                if (sTekst == "") sTekst = " ";
                Size iBokiProst = ZwrocProstDlaTekstu(Graf, sTekst, Powiekszenie);

                Wiersz["Szerokosc"] = iBokiProst.Width;
                Wiersz["Wysokosc"] = iBokiProst.Height;
            }
        }

        /// <summary>
        /// Szuka wszystkich kolumn w konkretnej tabelką i wyszukuje maksymalna szerokosc kolumny, nastepnie ustala ta szerokosc dla każdego pola w tej kolumnie.
        /// Zmienia tylko szerokość bez wspolrzednych
        /// </summary>
        /// <param name="TypTabeli"></param>
        private void NormalizujSzerokoscPolTekstu(int TypTabeli)
        {
            // The column count is taken from the first line of the given type. Each column's cells
            // then all get the widest width found in that column; e.g. widths 40, 65 and 52 all
            // become 65, which aligns the grid columns vertically.
            float maxSzer = 0;
            int temp = ZwrocIloscKolumnWTabeliTekstu(TypTabeli);
            for (int i = 0; i < temp; i++)
            {
                DataRow[] Wiersz = dtTekstWspStrona.Select("Typ = " + TypTabeli.ToString() + " and NumerKolumny = " + i.ToString());
                maxSzer = 0;
                for (int j = 0; j < Wiersz.Length; j++)
                {
                    float tempSzer;
                    tempSzer = float.Parse(Wiersz[j]["Szerokosc"].ToString());
                    if (maxSzer < tempSzer) maxSzer = tempSzer;
                }

                //A tu przypisuje maksymalna wartosc dla kolejnego punktu. 
                for (int j = 0; j < Wiersz.Length; j++)
                {
                    if (int.Parse(Wiersz[j]["NumerKolumny"].ToString()) == i)
                        Wiersz[j]["Szerokosc"] = maxSzer;
                }
            }
        }

        /// <summary>
        /// Przypisuje wartosci wspolrzednych dla kazdego pola w formularzu, pod koniec jest juz gotowa – DataTable. 
        /// </summary>
        /// <param name="Graf"></param>
        private void ObliczPolozeniePolTekstu(Graphics Graf)
        {
            //lewo strony
            float iTempLeft = PrinterSettings.DefaultPageSettings.Margins.Left;

            // Positions are assigned line by line from NumerLinii 0 upward, stopping at the first
            // line number that has no cells.
            float iPozX = iTempLeft;
            // Y starts at 0 here; the top margin is added only when rows are split into pages.
            float iPozY = 0;
            float fWysokosc = 0;
            float fSzerokosc = 0;

            //Numer ostatniej linii i numer obecnej linii tabelki
            int iKtoraLinia = 0;
            int iTemp = 0;
            bool bKoniec = false;

            //Ustalam polozenie kazdego tekstu w formatce:
            do
            {
                DataRow[] LinieFormatki = dtTekstWspStrona.Select("NumerLinii = " + iTemp.ToString());
                if (LinieFormatki.Length != 0)
                {
                    // Each line starts at the left margin, and its cells are placed side by side,
                    // each starting where the previous one ends.
                    iPozX = iTempLeft;
                    //Dodaje wysokość dla nowej tabelki
                    if (iKtoraLinia != int.Parse(LinieFormatki[0]["Typ"].ToString()))
                    {
                        iKtoraLinia = int.Parse(LinieFormatki[0]["Typ"].ToString());
                        iPozY += 20;
                    }

                    for (int i = 0; i < LinieFormatki.Length; i++)
                    {


                        //szerokosc
                        fSzerokosc = float.Parse(LinieFormatki[i]["Szerokosc"].ToString());

                        LinieFormatki[i]["WspX"] = iPozX;
                        LinieFormatki[i]["WspY"] = iPozY;

                        iPozX += fSzerokosc;
                    }

                    fWysokosc = float.Parse(LinieFormatki[0]["Wysokosc"].ToString());
                    iPozY += fWysokosc;
                }
                else
                    bKoniec = true;

                iTemp++;
            }
            while (!bKoniec);
        }

        /// <summary>
        /// Powiększa lub zmniejsza rozmiary kolejnych tabel, tak aby zmiescic sie ze wszystkimi danymi na stronie
        /// </summary>
        /// <param name="TypTabeli">Typ tabeli -> do wydruku 1</param>
        private void DopasujSzerokoscTabeliDoStronyTekstu(int TypTabeli)
        {
            //lewo strony
            float iTempLeft = PrinterSettings.DefaultPageSettings.Margins.Left;

            // Uses the first grid line as representative, which works because the column widths
            // were already equalised.
            float SumaSzer = ZwrocSumeSzerokosciKolumnTekstu(TypTabeli);


            if (SumaSzer > iMaks_Szerokosc - 2 * iTempLeft) //ZA DUZA 
            {
                //Proporcje sie nie zmieniły
                float procentPrzeskaluj = (SumaSzer - (iMaks_Szerokosc - (2 * iTempLeft))) / SumaSzer * 100;
                ZwezijPrzeskalujTabliceTekstu(TypTabeli, procentPrzeskaluj);
            }
            else if (SumaSzer < iMaks_Szerokosc - 2 * iTempLeft)
            {
                // The free space is added only when it exceeds 5% of the available width; e.g.
                // available 750 and total 600 leave 150, which is 20%, so 150 is spread over the
                // columns.
                float procentRoznicy = (iMaks_Szerokosc - 2 * iTempLeft - SumaSzer) / (iMaks_Szerokosc - 2 * iTempLeft) * 100;
                float Roznica = iMaks_Szerokosc - 2 * iTempLeft - SumaSzer;

                if (procentRoznicy > 5)
                    RozszerzPrzeskalujTabliceTekstuOStalaWartosc(TypTabeli, Roznica);
            }

        }

        /// <summary>
        /// Zmniejsza szerokosci kolumn o zadany procent tak aby tabela zmiescila sie na obrzeżonej stronie.
        /// </summary>
        /// <param name="TypTablicy"></param>
        /// <param name="ProcentPrzeskaluj"></param>
        private void ZwezijPrzeskalujTabliceTekstu(int TypTablicy, float ProcentPrzeskaluj)
        {
            //temp do sumowania odjetych szerokosci, zeby niezmieniala sie pozycja Xpos
            float iTempO = 0;
            // Walks all lines in order like ObliczPolozeniePolTekstu and changes only lines of the
            // given type. Both branches advance the counter, and the loop ends at the first
            // missing line number.
            int iTemp = 0;
            bool bKoniec = false;


            do
            {
                DataRow[] LiniaAktualna = dtTekstWspStrona.Select("NumerLinii = " + iTemp.ToString());
                if (LiniaAktualna.Length != 0)
                {
                    if (int.Parse(LiniaAktualna[0]["Typ"].ToString()) != TypTablicy) iTemp++;
                    else
                    {
                        // Restarted for each line. It collects the (negative) total of the width
                        // removed from the earlier cells in this line, so each cell moves left by
                        // exactly what its predecessors lost.
                        iTempO = 0;
                        for (int i = 0; i < LiniaAktualna.Length; i++)
                        {

                            float width = float.Parse(LiniaAktualna[i]["Szerokosc"].ToString());
                            //Szerekosc
                            float SzerOdjeta = width * ProcentPrzeskaluj / 100;
                            // Example at 10%: widths 100 and 200 become 90 and 180. The first cell
                            // keeps its X, and the second moves left by 10, so the cells stay
                            // touching.
                            width -= SzerOdjeta;
                            LiniaAktualna[i]["Szerokosc"] = width;

                            float wspX = float.Parse(LiniaAktualna[i]["WspX"].ToString());
                            wspX += iTempO;
                            LiniaAktualna[i]["WspX"] = wspX;
                            iTempO -= SzerOdjeta;
                        }
                        iTemp++;
                    }

                }
                else
                    bKoniec = true;
            }
            while (!bKoniec);
        }

        /// <summary>
        /// Rozszerza tabele o stala wartosc
        /// </summary>
        /// <param name="TypTablicy"></param>
        /// <param name="RozszerzWartosc"></param>
        private void RozszerzPrzeskalujTabliceTekstuOStalaWartosc(int TypTablicy, float RozszerzWartosc)
        {


            float iTempO = 0;
            float ile_dodac_szer_do_jednego = 0;
            // Spreads the extra width evenly over the columns of the first line of this type; with
            // no such lines nothing is added.
            int ile_kolumn = ZwrocIloscKolumnWTabeliTekstu(TypTablicy);
            if (ile_kolumn != 0)
                ile_dodac_szer_do_jednego = RozszerzWartosc / ile_kolumn;
            else
                ile_dodac_szer_do_jednego = 0;


            int iTemp = 0;
            bool bKoniec = false;


            do
            {
                DataRow[] LiniaAktualna = dtTekstWspStrona.Select("NumerLinii = " + iTemp.ToString());
                if (LiniaAktualna.Length != 0)
                {
                    if (int.Parse(LiniaAktualna[0]["Typ"].ToString()) != TypTablicy) iTemp++;
                    else
                    {
                        // Restarted for each line; it accumulates the width added to earlier cells
                        // in the line, so each cell moves right by that amount.
                        iTempO = 0;
                        for (int i = 0; i < LiniaAktualna.Length; i++)
                        {
                            float width = float.Parse(LiniaAktualna[i]["Szerokosc"].ToString());

                            // Example: 150 over 3 columns adds 50 to each. X shifts are 0, 50 and
                            // 100, so the columns stay adjacent.
                            width += ile_dodac_szer_do_jednego;

                            LiniaAktualna[i]["Szerokosc"] = width;

                            float wspX = float.Parse(LiniaAktualna[i]["WspX"].ToString());
                            wspX += iTempO;
                            LiniaAktualna[i]["WspX"] = wspX;
                            iTempO += ile_dodac_szer_do_jednego;
                        }
                        iTemp++;
                    }

                }
                else
                    bKoniec = true;
            }
            while (!bKoniec);
        }
        #endregion

        #region Podzial na strony TABLICY I TEKST

        /// <summary>
        /// Dodaje nowy wiersz dataTablicy TekstWspStrona o numerze strony, wyliczanego na podstawie wyskości strony.
        /// </summary>
        private void PodzielNaStronyTekst()
        {
            //gora strony
            int iTempTop = PrinterSettings.DefaultPageSettings.Margins.Top;

            //Pozycja Y zmniejszona o marginasy
            float WysMarg = iMaks_Wysokosc - (iTempTop * 2);

            //Na podstawie wspolrzednej y wszystkich elementow nalezy policzyc numer strony, taki podział jest statyczny tzn. jezeli kiedys wyjdzie o pare pixeli za strone to bedzie juz druga juz.
            foreach (DataRow Wiersz in dtTekstWspStrona.Rows)
            {
                // Splits the page into bands of the printable height (page height minus two top
                // margins) and maps the absolute Y into one of them.
                float pozYaktualna = float.Parse(Wiersz["WspY"].ToString());
                //A nowa to ta pozycja po odjeciu wszystkiego tego co juz przeszlo na wszystkie przepasowane strony.
                int pozKtoraStr = (int)(pozYaktualna / WysMarg);
                Wiersz["NumerStrony"] = pozKtoraStr + 1;
                // Example: band height 900, top margin 100 and Y 1950 give page 1950 / 900 + 1 = 3
                // and a new Y of 100 + 150 = 250. Each row is placed independently by its own Y.
                Wiersz["WspY"] = (iTempTop + (pozYaktualna % WysMarg));
            }
        }
        #endregion

        #region Funkcje pomocnicze

        /// <summary>
        /// Zwraca ilosc kolumn danych dla tabeli o danym typie, wiem ze jest to brzydkie i powolne ale raz na wydruk i dziala.
        /// </summary>
        /// <param name="TypTabeli"></param>
        /// <returns></returns>
        private int ZwrocIloscKolumnWTabeliTekstu(int TypTabeli)
        {
            //Jedną tabele szukam (najpierw jedną, potem resztę)
            DataRow[] WierszeTypu = dtTekstWspStrona.Select("Typ = " + TypTabeli.ToString());
            // Returns 0 when no cell has this type. Otherwise it counts the cells on the first
            // line of that type.
            if (WierszeTypu.Length == 0)
                return 0;
            int NrLinii = int.Parse(WierszeTypu[0]["NumerLinii"].ToString());
            return dtTekstWspStrona.Select("Typ = " + TypTabeli.ToString() + " and NumerLinii = " + NrLinii.ToString()).Length;
        }

        private float ZwrocSumeSzerokosciKolumnTekstu(int TypTabeli)
        {
            // Sums the widths of the cells on the first line of the given type, or returns 0 when
            // there is none; after equalisation this is the full grid width.
            DataRow[] WierszeTypu = dtTekstWspStrona.Select("Typ = " + TypTabeli.ToString());
            if (WierszeTypu.Length == 0)
                return 0;
            int NrLinii = int.Parse(WierszeTypu[0]["NumerLinii"].ToString());
            DataRow[] Wiersz = dtTekstWspStrona.Select("Typ = " + TypTabeli.ToString() + " and NumerLinii = " + NrLinii.ToString());
            float ile = 0;
            for (int i = 0; i < Wiersz.Length; i++)
                ile += float.Parse(Wiersz[i]["Szerokosc"].ToString());

            return ile;
        }

        #endregion
        #endregion

        private Dictionary<string, RectangleF> WspTekstow;

        private Dictionary<string, int> PolozenieNaStronie;

        /// <summary>
        /// Layout table built in PrzygotujWydruk: one row per cell with its text, style, line and
        /// column index, position, size and page number. RysujStroneTekstu queries it by page.
        /// </summary>
        private DataTable dtTekstWspStrona;

    }
}

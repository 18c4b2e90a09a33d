/*
 * Drives the report-printing form as a user would: each test opens a fresh form through Otworz,
 * finds child controls by name, selects list items, clicks buttons and checks list contents or the
 * print document. A click that opens a modal window blocks the test thread, so
 * KliknijIZamknijModalne reads and closes such windows from a timer that ticks inside the modal
 * loop. Several checks read private fields by reflection (the message box text, Wydruk's dsDane),
 * so renaming those fields breaks the tests. The tests share static branch state and real windows,
 * which is why parallel test runs are turned off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Ogolne;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelroTro.RaportyWydruki.Testy
{
    public class FmRaportyWydrukiTesty
    {
        /// <summary>
        /// The first line is the header that fills lbNaglowki and the other two are data rows;
        /// together they are three lines, which is the row count DaneFirmy_WNaglowkuWydruku expects
        /// in Tablica.
        /// </summary>
        private static readonly List<String> lsListaCSV = new List<String>
        {
            "Lp;Nazwa towaru;Ilość;Magazyn",
            "1;Śruba M8x40;250;Kraków",
            "2;Nakrętka M8;300;Gdańsk"
        };

        /// <summary>
        /// Sets the branch before constructing the form and passes a copy of the shared list, so a
        /// form that changes its list cannot affect later tests.
        /// </summary>
        private static FmRaportyWydruki Otworz(String NazwaRaportu)
        {
            CLOgolne.AktualnieWybranaFilia = 2;
            FmRaportyWydruki fm = new FmRaportyWydruki(NazwaRaportu, new List<String>(lsListaCSV), "Opis raportu");
            // Show makes the controls visible, which PerformClick needs before it raises Click.
            fm.Show();
            return fm;
        }

        /// <summary>
        /// Searches nested containers too; a name with no match throws IndexOutOfRangeException,
        /// and a control of another type throws InvalidCastException.
        /// </summary>
        private static T Znajdz<T>(Form fm, String nazwa) where T : Control
        {
            return (T)fm.Controls.Find(nazwa, true)[0];
        }

        private static void Wybierz(ListBox lb, params String[] nazwy)
        {
            // Replaces any earlier selection; a name not in the list gives index -1, on which
            // SetSelected throws.
            lb.ClearSelected();
            foreach (String s in nazwy)
                lb.SetSelected(lb.Items.IndexOf(s), true);
        }

        private static List<String> Elementy(ListBox lb)
        {
            List<String> x = new List<String>();
            foreach (object o in lb.Items)
                x.Add((String)o);
            return x;
        }

        //Kliknięcie przycisku otwierającego okno modalne: okna są odczytywane (pierwsze) i zamykane z timera
        private static List<Form> KliknijIZamknijModalne(FmRaportyWydruki fm, String przycisk, Action<Form> czytaj)
        {
            // Holds every modal window seen, in the order they appeared; only the first is passed
            // to czytaj, later ones are just closed.
            List<Form> okna = new List<Form>();
            // An exception thrown inside the Tick handler would not reach the caller, so it is
            // kept here and rethrown after the click returns.
            Exception blad = null;
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            // loop that ShowDialog runs during PerformClick.
            Timer tm = new Timer();
            tm.Interval = 300;
            tm.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    // Skips the tested form, non-modal forms and windows already handled, so a
                    // window that is still closing is not read or closed a second time.
                    if (f != fm && f.Modal && !okna.Contains(f))
                    {
                        okna.Add(f);
                        try
                        {
                            if (okna.Count == 1)
                                czytaj(f);
                        }
                        catch (Exception ex) { blad = ex; }
                        // Closing ends that window's modal loop; returning right away stops the
                        // loop over OpenForms, which changes as the window closes, and leaves any
                        // further dialog to the next tick.
                        f.Close();
                        return;
                    }
                }
            };
            tm.Start();
            // Returns only after every dialog opened by the click has been closed; with no dialog
            // it returns at once and the list stays empty.
            Znajdz<Button>(fm, przycisk).PerformClick();
            tm.Stop();
            tm.Dispose();
            if (blad != null)
                throw blad;
            return okna;
        }

        [Fact]
        public void Otwarcie_WypelniaKolumnyIDrukarke()
        {
            FmRaportyWydruki fm = Otworz("Raport całościowy");
            // Header columns are expected in CSV order, nothing chosen for printing, the default
            // printer preselected, font size 9 and margin 10.
            Assert.Equal(new List<String> { "Lp", "Nazwa towaru", "Ilość", "Magazyn" }, Elementy(Znajdz<ListBox>(fm, "lbNaglowki")));
            Assert.Empty(Znajdz<ListBox>(fm, "lbDoWydruku").Items);
            Assert.Equal(new PrinterSettings().PrinterName, Znajdz<ComboBox>(fm, "cbDrukarki").Text);
            Assert.Equal(9, Znajdz<NumericUpDown>(fm, "nudRozCzcionki").Value);
            Assert.Equal(10, Znajdz<NumericUpDown>(fm, "nudMargLP").Value);
            Assert.Equal("RRD", fm.Kod);
            Assert.NotNull(fm.Ikona);
            fm.Close();
        }

        [Fact]
        public void WyborKolumn_PrzyciskamiIPrzeciagnieciem()
        {
            FmRaportyWydruki fm = Otworz("Raport");
            ListBox lbNaglowki = Znajdz<ListBox>(fm, "lbNaglowki");
            ListBox lbDoWydruku = Znajdz<ListBox>(fm, "lbDoWydruku");

            // Moved items keep their order from the source list and are removed from it.
            Wybierz(lbNaglowki, "Lp", "Ilość");
            Znajdz<Button>(fm, "butWPrawo").PerformClick();
            Assert.Equal(new List<String> { "Lp", "Ilość" }, Elementy(lbDoWydruku));
            Assert.Equal(new List<String> { "Nazwa towaru", "Magazyn" }, Elementy(lbNaglowki));

            Wybierz(lbDoWydruku, "Lp");
            Znajdz<Button>(fm, "butWLewo").PerformClick();
            Assert.Equal(new List<String> { "Ilość" }, Elementy(lbDoWydruku));
            Assert.Contains("Lp", Elementy(lbNaglowki));

            //Upuszczenie przeciągniętych nazw na drugą listę
            MethodInfo upusc = typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
            DataObject dane = new DataObject(DataFormats.StringFormat, "Nazwa towaru|Magazyn");
            upusc.Invoke(lbDoWydruku, new object[] { new DragEventArgs(dane, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) });
            Assert.Equal(new List<String> { "Ilość", "Nazwa towaru", "Magazyn" }, Elementy(lbDoWydruku));
            Assert.Equal(new List<String> { "Lp" }, Elementy(lbNaglowki));
            fm.Close();
        }

        [Fact]
        public void Kolejnosc_DoGoryNaDol()
        {
            FmRaportyWydruki fm = Otworz("Raport");
            ListBox lbDoWydruku = Znajdz<ListBox>(fm, "lbDoWydruku");
            Wybierz(Znajdz<ListBox>(fm, "lbNaglowki"), "Lp", "Nazwa towaru", "Ilość");
            Znajdz<Button>(fm, "butWPrawo").PerformClick();

            // Ilość starts at index 2; the first click moves it to 1, the second to 0, and the
            // third, at the top, leaves the order unchanged.
            Wybierz(lbDoWydruku, "Ilość");
            Znajdz<Button>(fm, "butDoGory").PerformClick();
            Assert.Equal(new List<String> { "Lp", "Ilość", "Nazwa towaru" }, Elementy(lbDoWydruku));
            Znajdz<Button>(fm, "butDoGory").PerformClick();
            Znajdz<Button>(fm, "butDoGory").PerformClick();
            Assert.Equal(new List<String> { "Ilość", "Lp", "Nazwa towaru" }, Elementy(lbDoWydruku));

            // Lp sits at index 1; the first click moves it to 2, the second, at the bottom,
            // changes nothing.
            Wybierz(lbDoWydruku, "Lp");
            Znajdz<Button>(fm, "butNaDol").PerformClick();
            Znajdz<Button>(fm, "butNaDol").PerformClick();
            Assert.Equal(new List<String> { "Ilość", "Nazwa towaru", "Lp" }, Elementy(lbDoWydruku));
            fm.Close();
        }

        [Fact]
        public void Podglad_BezKolumnKomunikatZKolumnamiStrony()
        {
            FmRaportyWydruki fm = Otworz("Raport");
            String komunikat = null;
            // With no columns chosen the click is expected to open one modal window that is not a
            // preview, whose private text field holds the message.
            List<Form> okna = KliknijIZamknijModalne(fm, "butDrukuj", f =>
                komunikat = (String)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
            Assert.IsNotType<PrintPreviewDialog>(Assert.Single(okna));
            Assert.Equal("Nie wybrano kolumn do wydruku.", komunikat);

            Wybierz(Znajdz<ListBox>(fm, "lbNaglowki"), "Lp", "Magazyn");
            Znajdz<Button>(fm, "butWPrawo").PerformClick();
            int strony = 0;
            DataTable dt;
            // With two columns the preview holds a Wydruk, which is rendered off-screen; three
            // short lines are expected to fit on one page.
            okna = KliknijIZamknijModalne(fm, "butDrukuj", f => strony = WydrukTesty.Drukuj((Wydruk)((PrintPreviewDialog)f).Document, out dt));
            Assert.IsType<Wydruk>(Assert.IsType<PrintPreviewDialog>(Assert.Single(okna)).Document);
            Assert.Equal(1, strony);
            fm.Close();
        }

        [Fact]
        public void DaneFirmy_WNaglowkuWydruku()
        {
            FmRaportyWydruki fm = Otworz("Raport");
            Wybierz(Znajdz<ListBox>(fm, "lbNaglowki"), "Nazwa towaru");
            Znajdz<Button>(fm, "butWPrawo").PerformClick();
            // With cbDaneFirmy checked the header table is expected to start with the report name
            // and include the firm name and tax-id lines for the branch set in Otworz.
            Znajdz<CheckBox>(fm, "cbDaneFirmy").Checked = true;
            DataSet ds = null;
            KliknijIZamknijModalne(fm, "butDrukuj", f =>
                ds = (DataSet)typeof(Wydruk).GetField("dsDane", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(((PrintPreviewDialog)f).Document));

            List<String> naglowek = new List<String>();
            foreach (DataRow dr in ds.Tables["Naglowek"].Rows)
                naglowek.Add(dr["Wartosc"].ToString());
            Assert.Equal("Raport", naglowek[0]);
            Assert.Contains("SelroTro Sp. z o.o. Oddział Gdańsk", naglowek);
            Assert.Contains("NIP 583-000-33-44", naglowek);
            // Tablica gets one row per CSV line, header line included, so three rows.
            Assert.Equal(lsListaCSV.Count, ds.Tables["Tablica"].Rows.Count);
            fm.Close();
        }

        [Fact]
        public void Anuluj_ZamykaOkno()
        {
            FmRaportyWydruki fm = Otworz("Raport");
            // Closing a shown non-modal form disposes it, so IsDisposed shows that Cancel closed
            // the form.
            Znajdz<Button>(fm, "butAnuluj").PerformClick();
            Assert.True(fm.IsDisposed);
        }
    }
}

/*
 * Tests Wydruk directly: a hand-built DataSet is rendered through a PreviewPrintController, which
 * keeps the pages in memory instead of sending them to a printer. After printing, the private
 * table of text positions that Wydruk computes is read by reflection and checked against layout
 * rules: gap-free page numbering, every line on a single page inside the vertical margins, lines
 * descending within a page, and cells that sit side by side and span the width between the side
 * margins. Drukuj is also used by the form tests.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using Xunit;

namespace SelroTro.RaportyWydruki.Testy
{
    public class WydrukTesty
    {
        /// <summary>
        /// Builds the two tables Wydruk reads: Naglowek with a single title row and Tablica with
        /// iloscWierszy rows of iloscKolumn columns, every cell set to tekst.
        /// </summary>
        private static DataSet Dane(int iloscWierszy, int iloscKolumn, String tekst)
        {
            DataTable Naglowek = new DataTable("Naglowek");
            foreach (String s in new[] { "Nazwa", "Wartosc", "Centrowanie", "Powieksz" })
                Naglowek.Columns.Add(s);
            Naglowek.Rows.Add("", "Tytuł raportu", "S", "30");

            DataTable Tablica = new DataTable("Tablica");
            for (int k = 0; k < iloscKolumn; k++)
                Tablica.Columns.Add("K" + k);
            for (int w = 0; w < iloscWierszy; w++)
                Tablica.Rows.Add(Enumerable.Repeat((object)tekst, iloscKolumn).ToArray());

            DataSet ds = new DataSet();
            ds.Tables.Add(Naglowek);
            ds.Tables.Add(Tablica);
            return ds;
        }

        //Drukuje do podglądu; zwraca liczbę stron i tabelę położenia tekstów wyliczoną przez Wydruk
        internal static int Drukuj(Wydruk wyd, out DataTable dtTekstWspStrona)
        {
            // The controller has to be set before printing so the pages are kept;
            // GetPreviewPageInfo then returns one entry per printed page.
            PreviewPrintController pc = new PreviewPrintController();
            wyd.PrintController = pc;
            wyd.Drukuj();
            dtTekstWspStrona = (DataTable)typeof(Wydruk).GetField("dtTekstWspStrona", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wyd);
            return pc.GetPreviewPageInfo().Length;
        }

        [Fact]
        public void Drukuj_DlugaTabelaNaKilkuStronach()
        {
            DataTable dt;
            // 200 rows of three columns are more than one page can hold, so at least two pages are
            // expected.
            Assert.True(Drukuj(new Wydruk(new PrinterSettings(), Dane(200, 3, "tekst"), 10, true), out dt) > 1);
        }

        [Fact]
        public void PodzialNaStrony_KazdyWierszWCalosciNaStronieWMarginesach()
        {
            PrinterSettings prs = new PrinterSettings();
            // The allowed vertical band runs from the top margin to the page height minus that
            // same margin, so the bottom margin is taken to equal the top one.
            int iGora = prs.DefaultPageSettings.Margins.Top;
            int iWysokosc = prs.DefaultPageSettings.Bounds.Height;
            DataTable dt;
            int iStrony = Drukuj(new Wydruk(prs, Dane(200, 3, "tekst"), 10, true), out dt);

            Assert.Equal(iStrony, dt.AsEnumerable().Max(r => r.Field<int>("NumerStrony")));
            // Pages must be numbered 1 to n with no gaps, and n must equal the preview page count.
            Assert.Equal(Enumerable.Range(1, iStrony), dt.AsEnumerable().Select(r => r.Field<int>("NumerStrony")).Distinct().OrderBy(n => n));
            foreach (DataRow r in dt.Rows)
            {
                Assert.InRange(r.Field<double>("WspY"), iGora, iWysokosc - iGora);
            }
            foreach (var linia in dt.AsEnumerable().GroupBy(r => r.Field<int>("NumerLinii")))
            {
                // All entries of one line share a page and a Y, so no table line is split across
                // pages.
                Assert.Single(linia.Select(r => r.Field<int>("NumerStrony")).Distinct());
                Assert.Single(linia.Select(r => r.Field<double>("WspY")).Distinct());
            }
            //Kolejne linie na jednej stronie idą w dół
            foreach (var strona in dt.AsEnumerable().Where(r => r.Field<string>("Typ") == "1").GroupBy(r => r.Field<int>("NumerStrony")))
            {
                // Taking Y values in line-number order, they must already be ascending within the
                // page.
                double[] y = strona.OrderBy(r => r.Field<int>("NumerLinii")).Select(r => r.Field<double>("WspY")).Distinct().ToArray();
                Assert.Equal(y.OrderBy(v => v), y);
            }
        }

        [Theory]
        [InlineData(8, "Bardzo długi tekst komórki tabeli")]
        [InlineData(2, "a")]
        public void DopasowanieTabeli_WypelniaSzerokoscStronyMiedzyMarginesami(int iloscKolumn, String tekst)
        {
            PrinterSettings prs = new PrinterSettings();
            int iLewy = prs.DefaultPageSettings.Margins.Left;
            int iSzerokosc = prs.DefaultPageSettings.Bounds.Width;
            DataTable dt;
            Drukuj(new Wydruk(prs, Dane(3, iloscKolumn, tekst), 10, true), out dt);

            foreach (var linia in dt.AsEnumerable().Where(r => r.Field<string>("Typ") == "1").GroupBy(r => r.Field<int>("NumerLinii")))
            {
                DataRow[] komorki = linia.OrderBy(r => r.Field<int>("NumerKolumny")).ToArray();
                // The first cell starts at the left margin; the precision argument 1 compares to
                // one decimal place.
                Assert.Equal(iLewy, komorki[0].Field<double>("WspX"), 1);
                for (int i = 1; i < komorki.Length; i++)
                    Assert.Equal(komorki[i - 1].Field<double>("WspX") + komorki[i - 1].Field<double>("Szerokosc"), komorki[i].Field<double>("WspX"), 1);
                // Widths must add up to the page width minus twice the left margin, compared after
                // rounding to whole units; both the wide-text and the narrow-text cases must fill
                // this space.
                Assert.Equal(iSzerokosc - 2 * iLewy, komorki.Sum(r => r.Field<double>("Szerokosc")), 0);
            }
        }
    }
}

/*
 * Checks BazaDanych against a catalogue that each test builds with Katalog.Utworz before opening
 * baza.mdb. The tests cover the vehicle tree, cross-reference and code searches, and the product
 * rows with their picture paths and flags. Where the query order is not fixed, results are sorted
 * before they are compared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DraroMex.Tests
{
    public class BazaDanychTests
    {
        [Fact]
        public void DrzewkoAplikacjiMaMarkiModeleIWersje()
        {
            Katalog.Utworz();
            BazaDanych baza = new BazaDanych("baza.mdb", "PL");
            TreeView drzewo = new TreeView();

            baza.ZbudujDrzewkoAplikacji(drzewo);

            // The makes' query has no ORDER BY; the models and versions are ordered.
            Assert.Equal(new[] { "Fiat", "Opel", "Volkswagen" }, Teksty(drzewo.Nodes).OrderBy(t => t));
            // Single also checks that Fiat appears exactly once at the top level.
            TreeNode fiat = drzewo.Nodes.Cast<TreeNode>().Single(w => w.Text == "Fiat");
            Assert.Equal(new[] { "Panda", "Punto" }, Teksty(fiat.Nodes));
            // Index 1 is Punto, given the model order asserted just above. Its versions must come
            // in exactly this order.
            Assert.Equal(new[] { "1.9 JTD", "1.2 8V" }, Teksty(fiat.Nodes[1].Nodes));
        }

        [Fact]
        public void KrosZLiteramiIZnakamiZnajdujeCzescIJejAplikacje()
        {
            Katalog.Utworz();
            BazaDanych baza = new BazaDanych("baza.mdb", "PL");

            DataTable czesci = baza.WyszukajWgKrosow("1234");
            Assert.Equal(new[] { "03.071" }, czesci.Rows.Cast<DataRow>().Select(r => r["Zallavik"].ToString()));

            DataGridView grid = new DataGridView();
            // The grid is put on a form so that binding creates its columns. Without this, OdRoku
            // could not be checked further down.
            new Form().Controls.Add(grid);
            baza.WyszukajWgKrosowAplikacje("1234", grid);
            DataTable aplikacje = (DataTable)grid.DataSource;
            // The Ids are sorted because the search does not fix the row order.
            Assert.Equal(new long[] { 1, 3, 7 }, aplikacje.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["Id"])).OrderBy(i => i));
            DataRow punto = aplikacje.Select("Id = 3")[0];
            Assert.Equal("Fiat Punto 1.2 8V", punto["Aplikacja"]);
            // An application with no end date shows spaces after the dash.
            Assert.Equal("03/2003   -   ", punto["Rocznik"]);
            Assert.False(grid.Columns["OdRoku"].Visible);
        }

        [Fact]
        public void KodWyszukujePoPoczatkuZAngielskimiNaglowkami()
        {
            Katalog.Utworz();
            BazaDanych baza = new BazaDanych("baza.mdb", "EN");

            DataTable czesci = baza.WyszukajWgKodu("03.07");

            // In English only the code column keeps its name Zallavik; the other two headers are
            // translated.
            Assert.Equal(new[] { "Zallavik", "Usage", "Name" }, czesci.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "03.071", "03.072" }, czesci.Rows.Cast<DataRow>().Select(r => r["Zallavik"].ToString()).OrderBy(k => k));
        }

        [Fact]
        public void ObrazkiProduktowMajaSciezkiIZnaczniki()
        {
            Katalog.Utworz();
            BazaDanych baza = new BazaDanych("baza.mdb", "PL");

            // Application 1 holds 03.071 (a picture, Cena2) and 05.110 (no picture, Cena3).
            List<BazaDanych.WierszProduktu> produkty = baza.ZaladujObrazki(1).OrderBy(p => p.ZallavikKod).ToList();

            Assert.Equal(new[] { "03.071", "05.110" }, produkty.Select(p => p.ZallavikKod));
            Assert.Equal("p/03-071.gif", produkty[0].NazwaPliku);
            // A product with no picture gets the none.gif path in the p/ folder.
            Assert.Equal("p/none.gif", produkty[1].NazwaPliku);
            Assert.True(produkty[0].ALU && !produkty[0].CHR);
            Assert.True(produkty[1].CHR && !produkty[1].ALU);
        }

        /// <summary>
        /// Returns the node texts in the collection's own order, so callers can compare ordered or
        /// sorted as they need.
        /// </summary>
        internal static string[] Teksty(TreeNodeCollection wezly)
        {
            string[] teksty = new string[wezly.Count];
            for (int i = 0; i < wezly.Count; i++)
                teksty[i] = wezly[i].Text;
            return teksty;
        }
    }
}

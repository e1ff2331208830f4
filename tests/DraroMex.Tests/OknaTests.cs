/*
 * Drives the catalogue window through its real controls. Each test opens it with a language code,
 * finds controls by name, selects tree nodes or sets tabs, combo boxes, text and dates as a user
 * would, and then reads the table bound to a grid to check which rows were loaded. Otworz,
 * Kontrolka, Wezel and Kolumna are shared helpers for opening, lookup, tree walking and column
 * reading. The last test starts from the language chooser instead and follows the catalogue it
 * opens.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DraroMex.Tests
{
    /// <summary>
    /// The catalogue window and the language chooser, as Program creates them, over the sample
    /// catalogue in the working directory.
    /// </summary>
    public class OknaTests
    {
        /// <summary>
        /// Katalog.Utworz runs before the form is built, so every test starts from the same
        /// catalogue, and the form is shown before any control is touched.
        /// </summary>
        private static DraroMex Otworz(string language)
        {
            Katalog.Utworz();
            DraroMex okno = new DraroMex(language);
            okno.Show();
            return okno;
        }

        /// <summary>
        /// The true argument searches nested containers too. Single throws unless exactly one
        /// control has the name, and the cast throws on a wrong type, so a renamed control fails at
        /// lookup.
        /// </summary>
        private static T Kontrolka<T>(Form okno, string nazwa) where T : Control
        {
            return (T)okno.Controls.Find(nazwa, true).Single();
        }

        /// <summary>
        /// Descends one level per path element, matching node text exactly, so a missing or
        /// repeated text throws. For ("Fiat", "Punto", "1.2 8V") it finds Fiat among the roots,
        /// Punto among Fiat's children, then the version. An empty path returns null.
        /// </summary>
        private static TreeNode Wezel(TreeView drzewo, params string[] sciezka)
        {
            TreeNodeCollection wezly = drzewo.Nodes;
            TreeNode wezel = null;
            foreach (string tekst in sciezka)
            {
                wezel = wezly.Cast<TreeNode>().Single(w => w.Text == tekst);
                wezly = wezel.Nodes;
            }
            return wezel;
        }

        /// <summary>
        /// Reads the DataTable behind the grid rather than the painted cells, so the hidden Id
        /// column can still be compared. Rows come in table order, which is why several tests sort
        /// before comparing.
        /// </summary>
        private static string[] Kolumna(DataGridView grid, string kolumna)
        {
            return ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r[kolumna].ToString()).ToArray();
        }

        [Fact]
        public void WersjaPojazduWypelniaTabelkeZRocznikiem()
        {
            using (DraroMex okno = Otworz("PL"))
            {
                TreeView drzewo = Kontrolka<TreeView>(okno, "drzewoAplikacji");
                DataGridView grid = Kontrolka<DataGridView>(okno, "gridAplikacje");
                Assert.Equal(3, drzewo.Nodes.Count);

                // Assigning SelectedNode in code is enough to fill the grid. An open-ended range
                // shows nothing after the dash.
                drzewo.SelectedNode = Wezel(drzewo, "Fiat", "Punto", "1.2 8V");

                Assert.Equal(new[] { "03/2003   -   ", "09/1999   -   06/2003" }, Kolumna(grid, "Rocznik").OrderBy(t => t));
                Assert.False(grid.Columns["Id"].Visible);
                Assert.Equal("(dowolny)", Kontrolka<ComboBox>(okno, "rokAplikacji").SelectedItem);
                Assert.Equal("(dowolny)", Kontrolka<ComboBox>(okno, "nadwozieAplikacji").SelectedItem);
            }
        }

        [Fact]
        public void RocznikZawezaTabelkeINadwozia()
        {
            using (DraroMex okno = Otworz("PL"))
            {
                TreeView drzewo = Kontrolka<TreeView>(okno, "drzewoAplikacji");
                DataGridView grid = Kontrolka<DataGridView>(okno, "gridAplikacje");
                ComboBox rok = Kontrolka<ComboBox>(okno, "rokAplikacji");
                ComboBox nadwozie = Kontrolka<ComboBox>(okno, "nadwozieAplikacji");
                drzewo.SelectedNode = Wezel(drzewo, "Fiat", "Punto", "1.2 8V");

                // With year 2000 only the 09/1999 - 06/2003 range from the previous test still
                // covers it, so one Hatchback row is left and the body list shrinks to match.
                rok.SelectedItem = "2000";

                Assert.Equal(new[] { "Hatchback" }, Kolumna(grid, "Nadwozie"));
                Assert.Equal(new[] { "(dowolny)", "Hatchback" }, nadwozie.Items.Cast<string>());

                // The refilled year list keeps the chosen year.
                nadwozie.SelectedItem = "Hatchback";

                Assert.Equal("2000", rok.SelectedItem);
                Assert.Equal("2003", rok.Items.Cast<string>().Last());
                Assert.Equal(new[] { "Hatchback" }, Kolumna(grid, "Nadwozie"));
            }
        }

        [Fact]
        public void GrupaProduktowWypelniaTabelke()
        {
            using (DraroMex okno = Otworz("PL"))
            {
                // Index 1 is the products tab, whose tree nests codes such as 03.071 under the
                // group 03.
                Kontrolka<TabControl>(okno, "zakladki").SelectedIndex = 1;
                TreeView drzewo = Kontrolka<TreeView>(okno, "drzewoProduktow");
                Assert.Equal(new[] { "03.071", "03.072", "03.105" }, BazaDanychTests.Teksty(Wezel(drzewo, "03").Nodes));

                drzewo.SelectedNode = Wezel(drzewo, "03", "03.071");

                DataGridView grid = Kontrolka<DataGridView>(okno, "gridProdukty");
                Assert.Equal(new[] { "1", "3", "7" }, Kolumna(grid, "Id").OrderBy(t => t));
                Assert.Contains("10/1997   -   06/2003", Kolumna(grid, "Rocznik"));

                // The Van filter leaves only Id 3 of the three rows and narrows the year list so
                // its second entry is 2003.
                Kontrolka<ComboBox>(okno, "nadwozieProduktow").SelectedItem = "Van";

                Assert.Equal(new[] { "3" }, Kolumna(grid, "Id"));
                Assert.Equal("2003", Kontrolka<ComboBox>(okno, "rokProduktow").Items[1]);
            }
        }

        [Fact]
        public void DataDodaniaWypelniaObieTabeleWyszukiwania()
        {
            using (DraroMex okno = Otworz("PL"))
            {
                Kontrolka<TabControl>(okno, "zakladki").SelectedIndex = 2;
                // Index 2 is the search tab. One click on szukajData fills both result grids.
                Kontrolka<DateTimePicker>(okno, "dataDodania").Value = new System.DateTime(2016, 1, 1);

                Kontrolka<Button>(okno, "szukajData").PerformClick();

                Assert.Equal(new[] { "03.105", "05.110", "05.120" }, Kolumna(Kontrolka<DataGridView>(okno, "gridCzesci"), "Zallavik").OrderBy(k => k));
                Assert.Equal(new[] { "1", "2", "4", "5", "6", "7" }, Kolumna(Kontrolka<DataGridView>(okno, "gridWyszukaneAplikacje"), "Id").OrderBy(i => i));
            }
        }

        [Fact]
        public void KrosWypelniaObieTabeleWyszukiwania()
        {
            using (DraroMex okno = Otworz("PL"))
            {
                Kontrolka<TabControl>(okno, "zakladki").SelectedIndex = 2;
                // The text search yields one entry in gridCzesci and three rows in
                // gridWyszukaneAplikacje.
                Kontrolka<TextBox>(okno, "krosTekst").Text = "1234";

                Kontrolka<Button>(okno, "szukajKros").PerformClick();

                Assert.Equal(new[] { "03.071" }, Kolumna(Kontrolka<DataGridView>(okno, "gridCzesci"), "Zallavik"));
                Assert.Equal(3, Kolumna(Kontrolka<DataGridView>(okno, "gridWyszukaneAplikacje"), "Id").Length);
            }
        }

        [Fact]
        public void WybranaAplikacjaPokazujeProduktyIObrazek()
        {
            using (DraroMex okno = Otworz("PL"))
            {
                TreeView drzewo = Kontrolka<TreeView>(okno, "drzewoAplikacji");
                DataGridView grid = Kontrolka<DataGridView>(okno, "gridAplikacje");
                drzewo.SelectedNode = Wezel(drzewo, "Fiat", "Punto", "1.2 8V");
                // Finds the row whose Id is 1 so the current cell can be moved onto it.
                int wiersz = Kolumna(grid, "Id").ToList().IndexOf("1");

                // Moving CurrentCell is the selection change that fills the product list and the
                // picture.
                grid.CurrentCell = grid.Rows[wiersz].Cells["Aplikacja"];

                ListView produkty = Kontrolka<ListView>(okno, "produkty");
                // Each list item is compared as its subitem texts joined by spaces, sorted.
                Assert.Equal(new[] { "03.071 Brake pads ALU", "05.110 Brake disc CHR" },
                    produkty.Items.Cast<ListViewItem>().Select(p => string.Join(" ", p.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).OrderBy(t => t));
                Assert.NotNull(Kontrolka<PictureBox>(okno, "obrazekAplikacji").Image);
            }
        }

        [Fact]
        public void PrzyciskJezykaOtwieraKatalogWTymJezyku()
        {
            Katalog.Utworz();
            DraroMexLanguage.DraroMexLanguage wybor = new DraroMexLanguage.DraroMexLanguage();
            wybor.Show();

            Kontrolka<Button>(wybor, "przyciskEN").PerformClick();

            // The click opens a catalogue form, found through Application.OpenForms. Single
            // requires exactly one to be open.
            DraroMex katalog = Application.OpenForms.OfType<DraroMex>().Single();
            Assert.Equal("Search", Kontrolka<Button>(katalog, "szukajKros").Text);
            // The chooser is only hidden, and becomes disposed once the catalogue it opened is
            // closed.
            Assert.False(wybor.Visible);
            katalog.Close();
            Assert.True(wybor.IsDisposed);
        }
    }
}

/*
 * Runs the parts catalogue window over one BazaDanych object, which holds the open catalogue and
 * the current body and year filters of both tree tabs. The constructor translates the captions,
 * titles the window and fills both trees once. After that, selecting a tree node rebuilds that
 * tab's filter lists and table. Changing one filter list refills the other, keeping its choice
 * where it can, and then rebuilds the table. Clicking a row of any grid that has an Id column
 * shows that application's picture and its products in the right-hand panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DraroMex
{
    /// <summary>
    /// The catalogue window: the vehicle tree, the product group tree and the searches, with the
    /// picture and the products of the selected application.
    /// </summary>
    public partial class DraroMex : Form
    {
        /// <summary>
        /// Text of the "no filter" entry, both shown in the combo boxes and stored back into baza's
        /// filter properties.
        /// </summary>
        private const string Dowolny = "(dowolny)";
        private BazaDanych baza;
        // Set while the code refills a combo box, so that its SelectedIndexChanged does nothing.
        private bool odswiezanie;

        /// <summary>
        /// The language is a short code: "EN", "RU" and "DE" get their own captions. Any other code
        /// keeps the designer's Polish text and is passed on unchanged to BazaDanych.
        /// </summary>
        public DraroMex(string language)
        {
            InitializeComponent();
            // The catalogue and the a/ and p/ picture folders are in the working directory. An
            // exception goes on to Program's critical-error message.
            baza = new BazaDanych("baza.mdb", language);

            // The designer holds the Polish captions; any other code keeps them.
            string tytul = "Katalog części - baza z dnia ";
            // At most one of these three ifs can match, so their order does not matter.
            // kolumnaZnak is never translated because its header is empty in every language.
            if (language == "EN")
            {
                tytul = "Parts catalogue - database of ";
                zakladkaAplikacje.Text = "By vehicle";
                zakladkaProdukty.Text = "By product group";
                zakladkaWyszukiwanie.Text = "Search";
                etykietaNadwozieAplikacji.Text = etykietaNadwozieProduktow.Text = "Chassis:";
                etykietaRokAplikacji.Text = etykietaRokProduktow.Text = "Year:";
                etykietaKros.Text = "Cross-reference number:";
                etykietaKod.Text = "Part code:";
                etykietaData.Text = "Added since:";
                szukajKros.Text = szukajKod.Text = szukajData.Text = "Search";
                kolumnaKod.Text = "Code";
                kolumnaNazwa.Text = "Name";
            }
            if (language == "RU")
            {
                tytul = "Каталог запчастей - база данных от ";
                zakladkaAplikacje.Text = "По автомобилю";
                zakladkaProdukty.Text = "По группе продуктов";
                zakladkaWyszukiwanie.Text = "Поиск";
                etykietaNadwozieAplikacji.Text = etykietaNadwozieProduktow.Text = "Кузов:";
                etykietaRokAplikacji.Text = etykietaRokProduktow.Text = "Год выпуска:";
                etykietaKros.Text = "Кросс-номер:";
                etykietaKod.Text = "Код детали:";
                etykietaData.Text = "Добавлено с:";
                szukajKros.Text = szukajKod.Text = szukajData.Text = "Найти";
                kolumnaKod.Text = "Код";
                kolumnaNazwa.Text = "Имя";
            }
            if (language == "DE")
            {
                tytul = "Teilekatalog - Datenbank vom ";
                zakladkaAplikacje.Text = "Nach Fahrzeug";
                zakladkaProdukty.Text = "Nach Produktgruppe";
                zakladkaWyszukiwanie.Text = "Suche";
                etykietaNadwozieAplikacji.Text = etykietaNadwozieProduktow.Text = "Karosserie:";
                etykietaRokAplikacji.Text = etykietaRokProduktow.Text = "Baujahr:";
                etykietaKros.Text = "Vergleichsnummer:";
                etykietaKod.Text = "Teilecode:";
                etykietaData.Text = "Hinzugefügt seit:";
                szukajKros.Text = szukajKod.Text = szukajData.Text = "Suchen";
                kolumnaKod.Text = "Code";
                kolumnaNazwa.Text = "Name";
            }
            // The catalogue's date is always written as year-month-day with dashes, whatever the
            // language.
            Text = tytul + baza.DataBazy.ToString("yyyy-MM-dd");

            // The trees are filled only here; every later table comes from a node selection or a
            // search button.
            baza.ZbudujDrzewkoAplikacji(drzewoAplikacji);
            baza.ZbudujDrzewkoProduktow(drzewoProduktow);
        }

        /// <summary>
        /// The flag is raised before the filter lists are rebuilt and reset. Otherwise each refill
        /// would run the SelectedIndexChanged handlers, which would store half-built filters and
        /// refill the other list.
        /// </summary>
        private void drzewoAplikacji_AfterSelect(object sender, TreeViewEventArgs e)
        {
            odswiezanie = true;
            baza.ZbudujFiltryAplikacje(e.Node, nadwozieAplikacji, rokAplikacji);
            nadwozieAplikacji.SelectedItem = Dowolny;
            rokAplikacji.SelectedItem = Dowolny;
            odswiezanie = false;
            // ZbudujTabelkeAplikacje is given only the node, so the stored filters are reset to
            // the "no filter" text before the new node's table is built.
            baza.NadwozieAplikacje = Dowolny;
            baza.RocznikAplikacje = Dowolny;
            PokazTabelke(gridAplikacje, baza.ZbudujTabelkeAplikacje(e.Node));
        }

        /// <summary>
        /// The guard also covers the time before any node is selected. In that case there is no
        /// node to filter, so a change does nothing.
        /// </summary>
        private void rokAplikacji_SelectedIndexChanged(object sender, EventArgs e)
        {
            TreeNode wezel = drzewoAplikacji.SelectedNode;
            if (odswiezanie || wezel == null)
                return;
            // OdswiezFiltrNadwozieAplikacje reads RocznikAplikacje, so it is set first.
            baza.RocznikAplikacje = (string)rokAplikacji.SelectedItem;
            // Odswiez returns the body text the list really shows after its refill. The stored
            // filter therefore matches the screen before the table is rebuilt.
            baza.NadwozieAplikacje = Odswiez(nadwozieAplikacji, () => baza.OdswiezFiltrNadwozieAplikacje(nadwozieAplikacji, rokAplikacji, wezel));
            PokazTabelke(gridAplikacje, baza.ZbudujTabelkeAplikacje(wezel));
        }

        /// <summary>
        /// This mirrors the year handler with the roles swapped: the chosen body is stored first,
        /// then the year list is refilled for that body.
        /// </summary>
        private void nadwozieAplikacji_SelectedIndexChanged(object sender, EventArgs e)
        {
            TreeNode wezel = drzewoAplikacji.SelectedNode;
            if (odswiezanie || wezel == null)
                return;
            baza.NadwozieAplikacje = (string)nadwozieAplikacji.SelectedItem;
            baza.RocznikAplikacje = Odswiez(rokAplikacji, () => baza.OdswiezFiltrRocznikAplikacje(rokAplikacji, nadwozieAplikacji, wezel));
            PokazTabelke(gridAplikacje, baza.ZbudujTabelkeAplikacje(wezel));
        }

        /// <summary>
        /// This is the product group tab's copy of drzewoAplikacji_AfterSelect, using that tab's
        /// lists, grid and filter properties.
        /// </summary>
        private void drzewoProduktow_AfterSelect(object sender, TreeViewEventArgs e)
        {
            odswiezanie = true;
            baza.ZbudujFiltryProdukty(e.Node, nadwozieProduktow, rokProduktow);
            nadwozieProduktow.SelectedItem = Dowolny;
            rokProduktow.SelectedItem = Dowolny;
            odswiezanie = false;
            baza.NadwozieProdukty = Dowolny;
            baza.RocznikProdukty = Dowolny;
            PokazTabelke(gridProdukty, baza.ZbudujTabelkeProdukty(e.Node));
        }

        /// <summary>
        /// This is the product tab's copy of the year handler. The year is stored first, then the
        /// body list is refilled for it.
        /// </summary>
        private void rokProduktow_SelectedIndexChanged(object sender, EventArgs e)
        {
            TreeNode wezel = drzewoProduktow.SelectedNode;
            if (odswiezanie || wezel == null)
                return;
            baza.RocznikProdukty = (string)rokProduktow.SelectedItem;
            baza.NadwozieProdukty = Odswiez(nadwozieProduktow, () => baza.OdswiezFiltrNadwozieProdukty(nadwozieProduktow, rokProduktow, wezel));
            PokazTabelke(gridProdukty, baza.ZbudujTabelkeProdukty(wezel));
        }

        /// <summary>
        /// This is the product tab's copy of the body handler.
        /// </summary>
        private void nadwozieProduktow_SelectedIndexChanged(object sender, EventArgs e)
        {
            TreeNode wezel = drzewoProduktow.SelectedNode;
            if (odswiezanie || wezel == null)
                return;
            baza.NadwozieProdukty = (string)nadwozieProduktow.SelectedItem;
            baza.RocznikProdukty = Odswiez(rokProduktow, () => baza.OdswiezFiltrRocznikProdukty(rokProduktow, nadwozieProduktow, wezel));
            PokazTabelke(gridProdukty, baza.ZbudujTabelkeProdukty(wezel));
        }

        /// <summary>
        /// Refills a combo box without setting off its event, keeps the user's choice where it is
        /// still listed (else "(dowolny)") and returns the selected text.
        /// </summary>
        private string Odswiez(ComboBox lista, Action wypelnij)
        {
            // The choice is read before the refill, because refilling the items loses the current
            // selection.
            object wybor = lista.SelectedItem;
            odswiezanie = true;
            wypelnij();
            // For example, if "2005" was chosen and the refilled list still holds "2005", it stays
            // selected. If the list lost it, the selection falls back to "(dowolny)".
            lista.SelectedItem = lista.Items.Contains(wybor) ? wybor : Dowolny;
            odswiezanie = false;
            // The text is read back from the list rather than from wybor, so a fallback to
            // "(dowolny)" is what the caller stores.
            return (string)lista.SelectedItem;
        }

        /// <summary>
        /// Shows an applications table, hiding the Id and the raw month and year columns as
        /// BazaDanych's own grid methods do.
        /// </summary>
        private void PokazTabelke(DataGridView grid, DataTable tabela)
        {
            // Columns are created by the binding, so they can be hidden only after DataSource is
            // set. The Contains check skips any name a given table lacks.
            grid.DataSource = tabela;
            foreach (string kolumna in new[] { "Id", "OdMies", "OdRoku", "DoMies", "DoRoku" })
                if (grid.Columns.Contains(kolumna))
                    grid.Columns[kolumna].Visible = false;
        }

        private void szukajKros_Click(object sender, EventArgs e)
        {
            // The parts grid is bound to the returned table directly. The applications method gets
            // the grid itself, binds it and hides the raw columns there.
            gridCzesci.DataSource = baza.WyszukajWgKrosow(krosTekst.Text);
            baza.WyszukajWgKrosowAplikacje(krosTekst.Text, gridWyszukaneAplikacje);
        }

        private void szukajKod_Click(object sender, EventArgs e)
        {
            // Only the parts grid changes here, so the lower grid keeps the applications from the
            // previous cross-reference or date search.
            gridCzesci.DataSource = baza.WyszukajWgKodu(kodTekst.Text);
        }

        private void szukajData_Click(object sender, EventArgs e)
        {
            // Date drops the picker's time of day, so the search starts at midnight of the chosen
            // day.
            gridCzesci.DataSource = baza.WyszukajWgDaty(dataDodania.Value.Date);
            baza.WyszukajWgDatyAplikacje(dataDodania.Value.Date, gridWyszukaneAplikacje);
        }

        /// <summary>
        /// A row of a grid that lists applications (it has the Id column) shows that application's
        /// picture and its products.
        /// </summary>
        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            // All four grids share this handler through UstawGrid. Part rows from the code search
            // have no Id column, and CurrentRow is null while a grid is empty, so both cases
            // return before anything is loaded.
            DataGridView grid = (DataGridView)sender;
            if (grid.CurrentRow == null || !grid.Columns.Contains("Id"))
                return;
            // Jet gives the Id as Int32, the stand-in as Int64.
            int id = Convert.ToInt32(grid.CurrentRow.Cells["Id"].Value);
            baza.ZaladujObrazek(id, obrazekAplikacji);

            // List items point at images by index. The list and the image list are therefore
            // cleared together, so that index Count - 1 names the image just added.
            produkty.Items.Clear();
            obrazkiProduktow.Images.Clear();
            List<BazaDanych.WierszProduktu> lista = baza.ZaladujObrazki(id);
            // A null list leaves the product list empty, while the application's picture stays
            // shown.
            if (lista == null)
                return;
            foreach (BazaDanych.WierszProduktu wp in lista)
            {
                obrazkiProduktow.Images.Add(Image.FromFile(wp.NazwaPliku));
                ListViewItem wiersz = new ListViewItem(wp.ZallavikKod, obrazkiProduktow.Images.Count - 1);
                wiersz.SubItems.Add(wp.Nazwa);
                // If both flags are set the text is "ALU CHR". ALU alone gives "ALU " trimmed to
                // "ALU", and neither gives an empty cell.
                wiersz.SubItems.Add(((wp.ALU ? "ALU " : "") + (wp.CHR ? "CHR" : "")).Trim());
                produkty.Items.Add(wiersz);
            }
        }

        /// <summary>
        /// InitializeComponent calls this for every grid. Full-row, single and read-only selection
        /// means CurrentRow is the one row the user clicked.
        /// </summary>
        private void UstawGrid(DataGridView grid, string nazwa)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.Dock = DockStyle.Fill;
            grid.MultiSelect = false;
            grid.Name = nazwa;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.SelectionChanged += new EventHandler(grid_SelectionChanged);
        }

        private void UstawEtykiete(Label etykieta, string nazwa, string tekst, int szerokosc)
        {
            etykieta.Name = nazwa;
            // The fixed height of 27 lines the label up with the list or text box that follows it
            // in the flow panel. MiddleRight puts the text against that control.
            etykieta.Size = new Size(szerokosc, 27);
            etykieta.Text = tekst;
            etykieta.TextAlign = ContentAlignment.MiddleRight;
        }

        /// <summary>
        /// DropDownList lets the user pick only filled items, never type text, so the handlers read
        /// SelectedItem as one of the listed strings.
        /// </summary>
        private void UstawListe(ComboBox lista, string nazwa, int szerokosc)
        {
            lista.DropDownStyle = ComboBoxStyle.DropDownList;
            lista.Name = nazwa;
            lista.Width = szerokosc;
        }
    }
}

namespace DraroMex
{
    partial class DraroMex
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.zakladki = new System.Windows.Forms.TabControl();
            this.zakladkaAplikacje = new System.Windows.Forms.TabPage();
            this.splitAplikacje = new System.Windows.Forms.SplitContainer();
            this.drzewoAplikacji = new System.Windows.Forms.TreeView();
            this.gridAplikacje = new System.Windows.Forms.DataGridView();
            this.filtryAplikacji = new System.Windows.Forms.FlowLayoutPanel();
            this.etykietaNadwozieAplikacji = new System.Windows.Forms.Label();
            this.nadwozieAplikacji = new System.Windows.Forms.ComboBox();
            this.etykietaRokAplikacji = new System.Windows.Forms.Label();
            this.rokAplikacji = new System.Windows.Forms.ComboBox();
            this.zakladkaProdukty = new System.Windows.Forms.TabPage();
            this.splitProdukty = new System.Windows.Forms.SplitContainer();
            this.drzewoProduktow = new System.Windows.Forms.TreeView();
            this.gridProdukty = new System.Windows.Forms.DataGridView();
            this.filtryProduktow = new System.Windows.Forms.FlowLayoutPanel();
            this.etykietaNadwozieProduktow = new System.Windows.Forms.Label();
            this.nadwozieProduktow = new System.Windows.Forms.ComboBox();
            this.etykietaRokProduktow = new System.Windows.Forms.Label();
            this.rokProduktow = new System.Windows.Forms.ComboBox();
            this.zakladkaWyszukiwanie = new System.Windows.Forms.TabPage();
            this.splitWyniki = new System.Windows.Forms.SplitContainer();
            this.gridCzesci = new System.Windows.Forms.DataGridView();
            this.gridWyszukaneAplikacje = new System.Windows.Forms.DataGridView();
            this.szukanie = new System.Windows.Forms.FlowLayoutPanel();
            this.etykietaKros = new System.Windows.Forms.Label();
            this.krosTekst = new System.Windows.Forms.TextBox();
            this.szukajKros = new System.Windows.Forms.Button();
            this.etykietaKod = new System.Windows.Forms.Label();
            this.kodTekst = new System.Windows.Forms.TextBox();
            this.szukajKod = new System.Windows.Forms.Button();
            this.etykietaData = new System.Windows.Forms.Label();
            this.dataDodania = new System.Windows.Forms.DateTimePicker();
            this.szukajData = new System.Windows.Forms.Button();
            this.panelObrazki = new System.Windows.Forms.Panel();
            this.produkty = new System.Windows.Forms.ListView();
            this.kolumnaKod = new System.Windows.Forms.ColumnHeader();
            this.kolumnaNazwa = new System.Windows.Forms.ColumnHeader();
            this.kolumnaZnak = new System.Windows.Forms.ColumnHeader();
            this.obrazkiProduktow = new System.Windows.Forms.ImageList(this.components);
            this.obrazekAplikacji = new System.Windows.Forms.PictureBox();
            this.zakladki.SuspendLayout();
            this.SuspendLayout();
            //
            // zakladki
            //
            this.zakladki.Controls.Add(this.zakladkaAplikacje);
            this.zakladki.Controls.Add(this.zakladkaProdukty);
            this.zakladki.Controls.Add(this.zakladkaWyszukiwanie);
            this.zakladki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zakladki.Name = "zakladki";
            this.zakladki.TabIndex = 0;
            //
            // zakladkaAplikacje
            //
            this.zakladkaAplikacje.Controls.Add(this.splitAplikacje);
            this.zakladkaAplikacje.Name = "zakladkaAplikacje";
            this.zakladkaAplikacje.Text = "Wg pojazdu";
            //
            // splitAplikacje
            //
            this.splitAplikacje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitAplikacje.Name = "splitAplikacje";
            this.splitAplikacje.Panel1.Controls.Add(this.drzewoAplikacji);
            this.splitAplikacje.Panel2.Controls.Add(this.gridAplikacje);
            this.splitAplikacje.Panel2.Controls.Add(this.filtryAplikacji);
            this.splitAplikacje.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitAplikacje.Size = new System.Drawing.Size(832, 690);
            this.splitAplikacje.SplitterDistance = 220;
            //
            // drzewoAplikacji
            //
            this.drzewoAplikacji.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drzewoAplikacji.HideSelection = false;
            this.drzewoAplikacji.Name = "drzewoAplikacji";
            this.drzewoAplikacji.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.drzewoAplikacji_AfterSelect);
            //
            // gridAplikacje
            //
            this.UstawGrid(this.gridAplikacje, "gridAplikacje");
            //
            // filtryAplikacji
            //
            this.filtryAplikacji.AutoSize = true;
            this.filtryAplikacji.Controls.Add(this.etykietaNadwozieAplikacji);
            this.filtryAplikacji.Controls.Add(this.nadwozieAplikacji);
            this.filtryAplikacji.Controls.Add(this.etykietaRokAplikacji);
            this.filtryAplikacji.Controls.Add(this.rokAplikacji);
            this.filtryAplikacji.Dock = System.Windows.Forms.DockStyle.Top;
            this.filtryAplikacji.Name = "filtryAplikacji";
            //
            // etykietaNadwozieAplikacji, nadwozieAplikacji, etykietaRokAplikacji, rokAplikacji
            //
            this.UstawEtykiete(this.etykietaNadwozieAplikacji, "etykietaNadwozieAplikacji", "Nadwozie:", 90);
            this.UstawListe(this.nadwozieAplikacji, "nadwozieAplikacji", 160);
            this.nadwozieAplikacji.SelectedIndexChanged += new System.EventHandler(this.nadwozieAplikacji_SelectedIndexChanged);
            this.UstawEtykiete(this.etykietaRokAplikacji, "etykietaRokAplikacji", "Rocznik:", 110);
            this.UstawListe(this.rokAplikacji, "rokAplikacji", 100);
            this.rokAplikacji.SelectedIndexChanged += new System.EventHandler(this.rokAplikacji_SelectedIndexChanged);
            //
            // zakladkaProdukty
            //
            this.zakladkaProdukty.Controls.Add(this.splitProdukty);
            this.zakladkaProdukty.Name = "zakladkaProdukty";
            this.zakladkaProdukty.Text = "Wg grupy produktów";
            //
            // splitProdukty
            //
            this.splitProdukty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitProdukty.Name = "splitProdukty";
            this.splitProdukty.Panel1.Controls.Add(this.drzewoProduktow);
            this.splitProdukty.Panel2.Controls.Add(this.gridProdukty);
            this.splitProdukty.Panel2.Controls.Add(this.filtryProduktow);
            this.splitProdukty.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitProdukty.Size = new System.Drawing.Size(832, 690);
            this.splitProdukty.SplitterDistance = 220;
            //
            // drzewoProduktow
            //
            this.drzewoProduktow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drzewoProduktow.HideSelection = false;
            this.drzewoProduktow.Name = "drzewoProduktow";
            this.drzewoProduktow.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.drzewoProduktow_AfterSelect);
            //
            // gridProdukty
            //
            this.UstawGrid(this.gridProdukty, "gridProdukty");
            //
            // filtryProduktow
            //
            this.filtryProduktow.AutoSize = true;
            this.filtryProduktow.Controls.Add(this.etykietaNadwozieProduktow);
            this.filtryProduktow.Controls.Add(this.nadwozieProduktow);
            this.filtryProduktow.Controls.Add(this.etykietaRokProduktow);
            this.filtryProduktow.Controls.Add(this.rokProduktow);
            this.filtryProduktow.Dock = System.Windows.Forms.DockStyle.Top;
            this.filtryProduktow.Name = "filtryProduktow";
            //
            // etykietaNadwozieProduktow, nadwozieProduktow, etykietaRokProduktow, rokProduktow
            //
            this.UstawEtykiete(this.etykietaNadwozieProduktow, "etykietaNadwozieProduktow", "Nadwozie:", 90);
            this.UstawListe(this.nadwozieProduktow, "nadwozieProduktow", 160);
            this.nadwozieProduktow.SelectedIndexChanged += new System.EventHandler(this.nadwozieProduktow_SelectedIndexChanged);
            this.UstawEtykiete(this.etykietaRokProduktow, "etykietaRokProduktow", "Rocznik:", 110);
            this.UstawListe(this.rokProduktow, "rokProduktow", 100);
            this.rokProduktow.SelectedIndexChanged += new System.EventHandler(this.rokProduktow_SelectedIndexChanged);
            //
            // zakladkaWyszukiwanie
            //
            this.zakladkaWyszukiwanie.Controls.Add(this.splitWyniki);
            this.zakladkaWyszukiwanie.Controls.Add(this.szukanie);
            this.zakladkaWyszukiwanie.Name = "zakladkaWyszukiwanie";
            this.zakladkaWyszukiwanie.Text = "Wyszukiwanie";
            //
            // splitWyniki
            //
            this.splitWyniki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitWyniki.Name = "splitWyniki";
            this.splitWyniki.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitWyniki.Panel1.Controls.Add(this.gridCzesci);
            this.splitWyniki.Panel2.Controls.Add(this.gridWyszukaneAplikacje);
            this.splitWyniki.Size = new System.Drawing.Size(832, 600);
            this.splitWyniki.SplitterDistance = 200;
            //
            // gridCzesci, gridWyszukaneAplikacje
            //
            this.UstawGrid(this.gridCzesci, "gridCzesci");
            this.UstawGrid(this.gridWyszukaneAplikacje, "gridWyszukaneAplikacje");
            //
            // szukanie
            //
            this.szukanie.AutoSize = true;
            this.szukanie.Controls.Add(this.etykietaKros);
            this.szukanie.Controls.Add(this.krosTekst);
            this.szukanie.Controls.Add(this.szukajKros);
            this.szukanie.Controls.Add(this.etykietaKod);
            this.szukanie.Controls.Add(this.kodTekst);
            this.szukanie.Controls.Add(this.szukajKod);
            this.szukanie.Controls.Add(this.etykietaData);
            this.szukanie.Controls.Add(this.dataDodania);
            this.szukanie.Controls.Add(this.szukajData);
            this.szukanie.Dock = System.Windows.Forms.DockStyle.Top;
            this.szukanie.Name = "szukanie";
            this.szukanie.SetFlowBreak(this.szukajKros, true);
            this.szukanie.SetFlowBreak(this.szukajKod, true);
            //
            // etykietaKros, krosTekst, szukajKros
            //
            this.UstawEtykiete(this.etykietaKros, "etykietaKros", "Numer referencyjny:", 180);
            this.krosTekst.Name = "krosTekst";
            this.krosTekst.Width = 200;
            this.szukajKros.Name = "szukajKros";
            this.szukajKros.Text = "Szukaj";
            this.szukajKros.Click += new System.EventHandler(this.szukajKros_Click);
            //
            // etykietaKod, kodTekst, szukajKod
            //
            this.UstawEtykiete(this.etykietaKod, "etykietaKod", "Kod części:", 180);
            this.kodTekst.Name = "kodTekst";
            this.kodTekst.Width = 200;
            this.szukajKod.Name = "szukajKod";
            this.szukajKod.Text = "Szukaj";
            this.szukajKod.Click += new System.EventHandler(this.szukajKod_Click);
            //
            // etykietaData, dataDodania, szukajData
            //
            this.UstawEtykiete(this.etykietaData, "etykietaData", "Dodane od:", 180);
            this.dataDodania.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dataDodania.Name = "dataDodania";
            this.dataDodania.Width = 200;
            this.szukajData.Name = "szukajData";
            this.szukajData.Text = "Szukaj";
            this.szukajData.Click += new System.EventHandler(this.szukajData_Click);
            //
            // panelObrazki
            //
            this.panelObrazki.Controls.Add(this.produkty);
            this.panelObrazki.Controls.Add(this.obrazekAplikacji);
            this.panelObrazki.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelObrazki.Name = "panelObrazki";
            this.panelObrazki.Width = 340;
            //
            // produkty
            //
            this.produkty.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.kolumnaKod,
            this.kolumnaNazwa,
            this.kolumnaZnak});
            this.produkty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.produkty.FullRowSelect = true;
            this.produkty.Name = "produkty";
            this.produkty.SmallImageList = this.obrazkiProduktow;
            this.produkty.View = System.Windows.Forms.View.Details;
            this.kolumnaKod.Text = "Kod";
            this.kolumnaKod.Width = 120;
            this.kolumnaNazwa.Text = "Nazwa";
            this.kolumnaNazwa.Width = 150;
            this.kolumnaZnak.Text = "";
            this.kolumnaZnak.Width = 60;
            //
            // obrazkiProduktow
            //
            this.obrazkiProduktow.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.obrazkiProduktow.ImageSize = new System.Drawing.Size(48, 48);
            //
            // obrazekAplikacji
            //
            this.obrazekAplikacji.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.obrazekAplikacji.Dock = System.Windows.Forms.DockStyle.Top;
            this.obrazekAplikacji.Height = 200;
            this.obrazekAplikacji.Name = "obrazekAplikacji";
            this.obrazekAplikacji.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            //
            // DraroMex
            //
            this.ClientSize = new System.Drawing.Size(1180, 720);
            this.Controls.Add(this.zakladki);
            this.Controls.Add(this.panelObrazki);
            this.Name = "DraroMex";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.zakladki.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl zakladki;
        private System.Windows.Forms.TabPage zakladkaAplikacje;
        private System.Windows.Forms.SplitContainer splitAplikacje;
        private System.Windows.Forms.TreeView drzewoAplikacji;
        private System.Windows.Forms.DataGridView gridAplikacje;
        private System.Windows.Forms.FlowLayoutPanel filtryAplikacji;
        private System.Windows.Forms.Label etykietaNadwozieAplikacji;
        private System.Windows.Forms.ComboBox nadwozieAplikacji;
        private System.Windows.Forms.Label etykietaRokAplikacji;
        private System.Windows.Forms.ComboBox rokAplikacji;
        private System.Windows.Forms.TabPage zakladkaProdukty;
        private System.Windows.Forms.SplitContainer splitProdukty;
        private System.Windows.Forms.TreeView drzewoProduktow;
        private System.Windows.Forms.DataGridView gridProdukty;
        private System.Windows.Forms.FlowLayoutPanel filtryProduktow;
        private System.Windows.Forms.Label etykietaNadwozieProduktow;
        private System.Windows.Forms.ComboBox nadwozieProduktow;
        private System.Windows.Forms.Label etykietaRokProduktow;
        private System.Windows.Forms.ComboBox rokProduktow;
        private System.Windows.Forms.TabPage zakladkaWyszukiwanie;
        private System.Windows.Forms.SplitContainer splitWyniki;
        private System.Windows.Forms.DataGridView gridCzesci;
        private System.Windows.Forms.DataGridView gridWyszukaneAplikacje;
        private System.Windows.Forms.FlowLayoutPanel szukanie;
        private System.Windows.Forms.Label etykietaKros;
        private System.Windows.Forms.TextBox krosTekst;
        private System.Windows.Forms.Button szukajKros;
        private System.Windows.Forms.Label etykietaKod;
        private System.Windows.Forms.TextBox kodTekst;
        private System.Windows.Forms.Button szukajKod;
        private System.Windows.Forms.Label etykietaData;
        private System.Windows.Forms.DateTimePicker dataDodania;
        private System.Windows.Forms.Button szukajData;
        private System.Windows.Forms.Panel panelObrazki;
        private System.Windows.Forms.ListView produkty;
        private System.Windows.Forms.ColumnHeader kolumnaKod;
        private System.Windows.Forms.ColumnHeader kolumnaNazwa;
        private System.Windows.Forms.ColumnHeader kolumnaZnak;
        private System.Windows.Forms.ImageList obrazkiProduktow;
        private System.Windows.Forms.PictureBox obrazekAplikacji;
    }
}

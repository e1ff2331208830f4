/*
 * Reads one database file through a single OLE DB connection and turns its rows into DataTables,
 * tree nodes, grid contents and combo box items for a Windows Forms screen. The constructor opens
 * the connection, records the file date and stores a language code, and later methods reuse both.
 * Applications (Aplikacje) and parts (ZallavikCennik) are joined through Składy. The tree builders
 * set node levels and texts that the table and filter methods later read back to build their WHERE
 * clauses. The Nadwozie and Rocznik properties carry the selected filters, where "(dowolny)" means
 * no filter, and each method that runs a query wraps it in a catch-all.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.IO;


namespace DraroMex
{
    /// <summary>
    /// Keeps the connection opened by the constructor for as long as the object lives. Nothing in
    /// this class closes it, so the database file stays open while an instance is in use.
    /// </summary>
    public class BazaDanych
    {
        private string _nadwozieAplikacje;
        /// <summary>
        /// Selected year for the application table. Null, empty or "(dowolny)" skips the year
        /// condition. Any other value must parse as an integer, or ZbudujTabelkeAplikacje throws
        /// inside its catch and returns an empty table. OdswiezFiltrNadwozieAplikacje also reads
        /// this value, not its combo box, when a year is selected.
        /// </summary>
        public string RocznikAplikacje
        {
            get { return _rocznikAplikacje; }
            set { _rocznikAplikacje = value; }
        }

        /// <summary>
        /// Selected body type for the application table. It is compared with Nadwozie as a bound
        /// parameter unless it is null, empty or "(dowolny)".
        /// </summary>
        public string NadwozieAplikacje
        {
            get { return _nadwozieAplikacje; }
            set { _nadwozieAplikacje = value; }
        }
        private string _rocznikAplikacje;


        /// <summary>
        /// Year filter for the product table, with the same rules as RocznikAplikacje: it is
        /// skipped when null, empty or "(dowolny)", and must otherwise parse as an integer.
        /// </summary>
        public string RocznikProdukty
        {
            get { return _rocznikProdukty; }
            set { _rocznikProdukty = value; }
        }
        /// <summary>
        /// Body-type filter for the product table. It is bound as the first parameter of
        /// ZbudujTabelkeProdukty when it is set and isn't "(dowolny)".
        /// </summary>
        public string NadwozieProdukty
        {
            get { return _nadwozieProdukty; }
            set { _nadwozieProdukty = value; }
        }

        private string _nadwozieProdukty;
        private string _rocznikProdukty;

       

        /// <summary>
        /// Set once in the constructor to the later of the database file's creation and last-write
        /// times, and exposed read-only through DataBazy.
        /// </summary>
        private DateTime _dataBazy;
        public DateTime DataBazy
        {
            get
            {
                return _dataBazy;
            }
        }
#region "metody zbudowania widoków tabelarycznych"

        /// <summary>
        /// Finds parts by a cross-reference number, comparing digits only. Every character other
        /// than 0 to 9 is dropped from each Kros value, and the rest must equal warunek exactly.
        /// For Kros "AB-12.3" the digits are "123", so warunek "123" matches but "12" does not, and
        /// a warunek that contains letters or separators never matches. The matching Zallavik codes
        /// then select rows from the price list. Any failure returns an empty table.
        /// </summary>
        public DataTable WyszukajWgKrosow(string warunek)
        {
            try
            {
                // The UNION adds every Zallavik code as a cross-reference to itself, so searching
                // by the part's own number also finds it. UNION also drops duplicate
                // code/reference pairs.
                string zapytanie = "SELECT Zallavik, Kros FROM ZallavikKros UNION SELECT Zallavik, Zallavik FROM ZallavikKros";
                OleDbDataAdapter adapter = new OleDbDataAdapter(zapytanie, this.MojePolaczenie);
                DataTable tabela = new DataTable();
                adapter.Fill(tabela);
                char[] cyfry_krosa = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
                string cyfry = "";
                List<string> krosy = new List<string>();

                foreach (DataRow wiersz in tabela.Rows)
                {
                    // The digit string is reset for each row. The nested loops keep the digits in
                    // their original order, so "1-2" and "2-1" reduce to different strings.
                    cyfry = "";
                    for (int i = 0; i < wiersz["Kros"].ToString().Length; i++)
                    {
                        foreach (char z in cyfry_krosa)
                        {
                            if (z == wiersz["Kros"].ToString()[i])
                            {
                                cyfry += z;
                            }
                        }
                    }
                    // A code is added once for each of its cross-references that reduces to
                    // warunek, so it can appear more than once. The IN test gives the same result
                    // with or without such repeats.
                    if (cyfry == warunek)
                        krosy.Add(wiersz["Zallavik"].ToString());
                }
                // Starting the list with the literal '0' keeps the IN clause valid when nothing
                // matched. In that case only a code equal to '0' can come back.
                string wyra = "IN ('0'";
                // Each match adds one ",?" placeholder. The values are bound later in the same
                // order.
                foreach (string s in krosy)
                {
                    wyra += ",?";
                }
                wyra += ")";

                // Default query. A language code other than PL, EN, DE or RU keeps these headings,
                // which are the same as the PL ones.
                string zapytanie2 = "SELECT Zallavik, Zastosowanie, Nazwa FROM ZallavikCennik WHERE  Produkt LIKE 'ZALLAVIK%' AND Zallavik " + wyra;
                if (language == "PL")
                {
                    zapytanie2 = "SELECT Zallavik, Zastosowanie, Nazwa FROM ZallavikCennik WHERE  Produkt LIKE 'ZALLAVIK%' AND Zallavik " + wyra;
                }
                if (language == "EN")
                {
                    zapytanie2 = "SELECT Zallavik, Zastosowanie AS [Usage], Nazwa AS [Name] FROM ZallavikCennik WHERE  Produkt LIKE 'ZALLAVIK%' AND Zallavik " + wyra;
                }
                if (language == "DE")
                {
                    zapytanie2 = "SELECT Zallavik, Zastosowanie AS [Anwendung], Nazwa AS [Name] FROM ZallavikCennik WHERE  Produkt LIKE 'ZALLAVIK%' AND Zallavik " + wyra;
                }
                if (language == "RU")
                {
                    zapytanie2 = "SELECT Zallavik, Zastosowanie AS [Приложение], Nazwa AS [Имя] FROM ZallavikCennik WHERE  Produkt LIKE 'ZALLAVIK%' AND Zallavik " + wyra;
                }

                OleDbDataAdapter adapter2 = new OleDbDataAdapter(zapytanie2, MojePolaczenie);
                foreach (string s in krosy)
                {
                    // OleDb binds ? markers by position, not by name. Adding the codes in list
                    // order lines each value up with its ",?" in the IN list.
                    adapter2.SelectCommand.Parameters.AddWithValue("?", s);
                }
                DataTable tabela2 = new DataTable();

                adapter2.Fill(tabela2);

                return tabela2;
            }
            catch 
            {
            return new DataTable();
            }
        }
        /// <summary>
        /// Lists every year from min to max inclusive as strings: min 2003 and max 2005 give
        /// "2003", "2004", "2005". Because the loop is do-while, min is always added, so min 2010
        /// with max 2008 still gives the single item "2010".
        /// </summary>
        public List<string> ListaRocznikow(int min, int max)
        {
            List<string> lista = new List<string>();

            int loop = min;
            do
            {
                lista.Add(loop.ToString());
                loop++;
            }
            while (loop <= max);
            return lista;
        }
        /// <summary>
        /// Runs the same digit-only cross-reference match as WyszukajWgKrosow, then binds to the
        /// grid every application that uses at least one matching part. Each row's Rocznik column
        /// gets a formatted production range. On any failure the grid is left unchanged.
        /// </summary>
        public void WyszukajWgKrosowAplikacje(string warunek, DataGridView grid)
        {
            try
            {
                // Same cross-reference list as in WyszukajWgKrosow, with each code also listed as
                // its own reference.
                string zapytanie = "SELECT Zallavik, Kros FROM ZallavikKros UNION SELECT Zallavik, Zallavik FROM ZallavikKros";
                OleDbDataAdapter adapter = new OleDbDataAdapter(zapytanie, this.MojePolaczenie);
                DataTable tabela = new DataTable();
                adapter.Fill(tabela);
                char[] cyfry_krosa = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
                string cyfry = "";
                List<string> krosy = new List<string>();

                foreach (DataRow wiersz in tabela.Rows)
                {
                    cyfry = "";
                    for (int i = 0; i < wiersz["Kros"].ToString().Length; i++)
                    {
                        foreach (char z in cyfry_krosa)
                        {
                            if (z == wiersz["Kros"].ToString()[i])
                            {
                                cyfry += z;
                            }
                        }
                    }
                    if (cyfry == warunek)
                        krosy.Add(wiersz["Zallavik"].ToString());
                }
                string wyra = "IN ('0'";
                foreach (string s in krosy)
                {
                    wyra += ",?";
                }
                // The three closing parentheses end the IN list, the inner WHERE group and the Id
                // IN subquery opened in the query text below.
                wyra += ")))";

                // The constant Rocznik column is the ninth item in the select list (index 8). The
                // loop after Fill overwrites it row by row with the formatted date range.
                string zapytanie2 = "SELECT Aplikacje.Id,Marka+' '+Model+' '+Wersja AS Aplikacja, Nadwozie, Opis,OdMies,OdRoku,DoMies,DoRoku,'test' AS Rocznik, Diesel, CAT, ccm, HP, KW \n" +
                "FROM Aplikacje WHERE Id IN (SELECT Składy.Id FROM Składy INNER JOIN ZallavikCennik ON ZallavikCennik.Zallavik = Składy.Zallavik WHERE ((ZallavikCennik.Produkt) LIKE 'ZALLAVIK%' AND ZallavikCennik.Zallavik " + wyra;
                if (language == "PL")
                {
                    zapytanie2 = "SELECT Aplikacje.Id,Marka+' '+Model+' '+Wersja AS Aplikacja, Nadwozie, Opis,OdMies,OdRoku,DoMies,DoRoku,'test' AS Rocznik, Diesel, CAT, ccm, HP, KW " +
               "FROM Aplikacje WHERE Id IN (SELECT Składy.Id FROM Składy INNER JOIN ZallavikCennik ON ZallavikCennik.Zallavik = Składy.Zallavik WHERE ((ZallavikCennik.Produkt) LIKE 'ZALLAVIK%' AND ZallavikCennik.Zallavik " + wyra;
                }
                if (language == "EN")
                {
                    zapytanie2 = "SELECT Aplikacje.Id,Marka+' '+Model+' '+Wersja AS Application, Nadwozie AS Chassis, Opis AS Description,OdMies,OdRoku,DoMies,DoRoku,'test' AS [Year], Diesel, CAT, ccm, HP, KW " +
               "FROM Aplikacje WHERE Id IN (SELECT Składy.Id FROM Składy INNER JOIN ZallavikCennik ON ZallavikCennik.Zallavik = Składy.Zallavik WHERE ((ZallavikCennik.Produkt) LIKE 'ZALLAVIK%' AND ZallavikCennik.Zallavik " + wyra;
                }
                if (language == "DE")
                {
                    zapytanie2 = "SELECT Aplikacje.Id,Marka+' '+Model+' '+Wersja AS Applikation, Nadwozie AS Karosserie, Opis AS Beschreibung ,OdMies,OdRoku,DoMies,DoRoku,'test' AS Baujahr, Diesel, CAT, ccm, HP, KW " +
               "FROM Aplikacje WHERE Id IN (SELECT Składy.Id FROM Składy INNER JOIN ZallavikCennik ON ZallavikCennik.Zallavik = Składy.Zallavik WHERE ((ZallavikCennik.Produkt) LIKE 'ZALLAVIK%' AND ZallavikCennik.Zallavik " + wyra;
                }
                if (language == "RU")
                {
                    zapytanie2 = "SELECT Aplikacje.Id,Marka+' '+Model+' '+Wersja AS [Аппликации], Nadwozie AS [Кузов], Opis AS [Описание],OdMies,OdRoku,DoMies,DoRoku,'test' AS [Год выпуска], Diesel, CAT, ccm, HP, KW " +
               "FROM Aplikacje WHERE Id IN (SELECT Składy.Id FROM Składy INNER JOIN ZallavikCennik ON ZallavikCennik.Zallavik = Składy.Zallavik WHERE ((ZallavikCennik.Produkt) LIKE 'ZALLAVIK%' AND ZallavikCennik.Zallavik " + wyra;
                }
                OleDbDataAdapter adapter2 = new OleDbDataAdapter(zapytanie2, MojePolaczenie);
                foreach (string s in krosy)
                {
                    adapter2.SelectCommand.Parameters.AddWithValue("?", s);
                }
                DataTable tabela2 = new DataTable();

                adapter2.Fill(tabela2);

                // Builds "MM/YYYY   -   MM/YYYY" from the four range columns. A null part is left
                // out, and a one-digit month gets a leading zero. For example, OdMies 3, OdRoku
                // 2001, DoMies null and DoRoku 2005 give "03/2001   -   2005". If all four are
                // null, only the separator remains.
                foreach (DataRow dr in tabela2.Rows)
                {
                    string odmies;
                    string odroku;
                    string domies;
                    string doroku;

                    if (dr["OdMies"] == DBNull.Value) odmies = "";
                    else
                        odmies = dr["OdMies"].ToString();
                    if (dr["OdRoku"] == DBNull.Value) odroku = "";
                    else
                        odroku = dr["OdRoku"].ToString();
                    if (dr["DoMies"] == DBNull.Value) domies = "";
                    else
                        domies = dr["DoMies"].ToString();
                    if (dr["DoRoku"] == DBNull.Value) doroku = "";
                    else
                        doroku = dr["DoRoku"].ToString();

                    if (odmies.Length == 1)
                        odmies = "0" + odmies;
                    if (domies.Length == 1)
                        domies = "0" + domies;
                    string f1 = "";
                    string f2 = "";
                    if (odmies.Length > 0) f1 += odmies + "/";
                    if (odroku.Length > 0)
                        f1 += odroku;
                    if (domies.Length > 0) f2 += domies + "/";
                    if (doroku.Length > 0)
                        f2 += doroku;
                    dr[8] = f1 + "   -   " + f2;
                }
                // No language alias renames the hidden columns, so finding them by name works for
                // all four heading sets. Column 0 is Id.
                grid.DataSource = tabela2;
                grid.Columns[0].Visible = false;
                grid.Columns["OdMies"].Visible = false;
                grid.Columns["OdRoku"].Visible = false;
                grid.Columns["DoRoku"].Visible = false;
                grid.Columns["DoMies"].Visible = false;
                // The application column gets 30% of the grid's current width, so an 800-pixel
                // grid gives 240. The width is not updated when the grid is resized later.
                grid.Columns[1].Width = Convert.ToInt32(0.3 * grid.Width);


            }
            catch
            {
            }

        }
        /// <summary>
        /// Binds to the grid every distinct application that uses at least one part whose DataC is
        /// on or after data. Headings follow the language, and each row's range is formatted into
        /// the Rocznik column. On any failure the grid is left unchanged.
        /// </summary>
        public void WyszukajWgDatyAplikacje(DateTime data, DataGridView grid)
        {
            try
            {
                string zapytanie = "SELECT DISTINCT Aplikacje.Id,Marka+' '+Model+' '+Wersja AS Aplikacja, Nadwozie, Opis,OdMies,OdRoku,DoMies,DoRoku,'test' AS Rocznik, Diesel, CAT, ccm, HP, KW \n" +
                    "FROM Aplikacje WHERE Id IN (SELECT Składy.Id FROM Składy INNER JOIN ZallavikCennik ON ZallavikCennik.Zallavik = Składy.Zallavik WHERE ((ZallavikCennik.Produkt) LIKE 'ZALLAVIK%' AND  ";
                if (language == "PL")
                {
                    zapytanie = "SELECT DISTINCT Aplikacje.Id,Marka+' '+Model+' '+Wersja AS Aplikacja, Nadwozie, Opis,OdMies,OdRoku,DoMies,DoRoku,'test' AS Rocznik, Diesel, CAT, ccm, HP, KW " +
                    "FROM Aplikacje WHERE Id IN (SELECT Składy.Id FROM Składy INNER JOIN ZallavikCennik ON ZallavikCennik.Zallavik = Składy.Zallavik WHERE ((ZallavikCennik.Produkt) LIKE 'ZALLAVIK%' AND  ";
                }
                if (language == "EN")
                {
                    zapytanie = "SELECT DISTINCT Aplikacje.Id,Marka+' '+Model+' '+Wersja AS Application, Nadwozie AS Chassis, Opis AS Description,OdMies,OdRoku,DoMies,DoRoku,'test' AS [Year], Diesel, CAT, ccm, HP, KW " +
                    "FROM Aplikacje WHERE Id IN (SELECT Składy.Id FROM Składy INNER JOIN ZallavikCennik ON ZallavikCennik.Zallavik = Składy.Zallavik WHERE ((ZallavikCennik.Produkt) LIKE 'ZALLAVIK%' AND  ";
                }
                if (language == "DE")
                {
                    zapytanie = "SELECT DISTINCT Aplikacje.Id,Marka+' '+Model+' '+Wersja AS Applikation, Nadwozie AS Karosserie, Opis AS Beschreibung ,OdMies,OdRoku,DoMies,DoRoku,'test' AS Baujahr, Diesel, CAT, ccm, HP, KW " +
                    "FROM Aplikacje WHERE Id IN (SELECT Składy.Id FROM Składy INNER JOIN ZallavikCennik ON ZallavikCennik.Zallavik = Składy.Zallavik WHERE ((ZallavikCennik.Produkt) LIKE 'ZALLAVIK%' AND  ";
                }
                if (language == "RU")
                {
                    zapytanie = "SELECT DISTINCT Aplikacje.Id,Marka+' '+Model+' '+Wersja AS [Аппликации], Nadwozie AS [Кузов], Opis AS [Описание],OdMies,OdRoku,DoMies,DoRoku,'test' AS [Год выпуска], Diesel, CAT, ccm, HP, KW " +
                    "FROM Aplikacje WHERE Id IN (SELECT Składy.Id FROM Składy INNER JOIN ZallavikCennik ON ZallavikCennik.Zallavik = Składy.Zallavik WHERE ((ZallavikCennik.Produkt) LIKE 'ZALLAVIK%' AND  ";
                }

                // Only the year, month and day of data are used, so its time of day has no effect.
                // The literal is written month/day/year between # signs, the form the provider's
                // SQL reads as a date. Month 3 and day 5 become "03/05/" followed by the year.
                string rok = data.Year.ToString();
                string mies = data.Month.ToString();
                string dzien = data.Day.ToString();
                if (mies.Length == 1)
                    mies = "0" + mies;
                if (dzien.Length == 1)
                    dzien = "0" + dzien;
                string sdata = mies + "/" + dzien + "/" + rok;
                // The two closing parentheses end the WHERE group and the Id IN subquery opened in
                // the query text.
                zapytanie += " DataC >=#" + sdata + "# ))";

                OleDbDataAdapter adapter = new OleDbDataAdapter(zapytanie, this.MojePolaczenie);
                DataTable tabela = new DataTable();

                adapter.Fill(tabela);
                // Same range formatting as in WyszukajWgKrosowAplikacje, written into index 8, the
                // Rocznik column.
                foreach (DataRow dr in tabela.Rows)
                {

                    string odmies;
                    string odroku;
                    string domies;
                    string doroku;

                    if (dr["OdMies"] == DBNull.Value) odmies = "";
                    else
                        odmies = dr["OdMies"].ToString();
                    if (dr["OdRoku"] == DBNull.Value) odroku = "";
                    else
                        odroku = dr["OdRoku"].ToString();
                    if (dr["DoMies"] == DBNull.Value) domies = "";
                    else
                        domies = dr["DoMies"].ToString();
                    if (dr["DoRoku"] == DBNull.Value) doroku = "";
                    else
                        doroku = dr["DoRoku"].ToString();

                    if (odmies.Length == 1)
                        odmies = "0" + odmies;
                    if (domies.Length == 1)
                        domies = "0" + domies;
                    string f1 = "";
                    string f2 = "";
                    if (odmies.Length > 0) f1 += odmies + "/";
                    if (odroku.Length > 0)
                        f1 += odroku;
                    if (domies.Length > 0) f2 += domies + "/";
                    if (doroku.Length > 0)
                        f2 += doroku;
                    dr[8] = f1 + "   -   " + f2;
                }
                grid.DataSource = tabela;
                grid.Columns[0].Visible = false;
                grid.Columns["OdMies"].Visible = false;
                grid.Columns["OdRoku"].Visible = false;
                grid.Columns["DoRoku"].Visible = false;
                grid.Columns["DoMies"].Visible = false;
                grid.Columns[1].Width = Convert.ToInt32(0.3 * grid.Width);

            }
            catch
            {
            }

        }

        /// <summary>
        /// Returns the parts whose DataC is on or after the given date, with a localized heading
        /// for the date column. It uses the same month/day/year literal as WyszukajWgDatyAplikacje.
        /// Any failure returns an empty table.
        /// </summary>
        public DataTable WyszukajWgDaty(DateTime data)
        {
            try
            {
                string zapytanie = "SELECT Zallavik, Zastosowanie, Nazwa, DataC AS [Data dodania] FROM ZallavikCennik WHERE Produkt LIKE 'ZALLAVIK%' AND ";
                if (language == "PL")
                {
                    zapytanie = "SELECT Zallavik, Zastosowanie, Nazwa, DataC AS [Data dodania] FROM ZallavikCennik WHERE Produkt LIKE 'ZALLAVIK%' AND ";
                }
                if (language == "EN")
                {
                    zapytanie = "SELECT Zallavik, Zastosowanie AS [Usage], Nazwa AS [Name], DataC AS [Add date] FROM ZallavikCennik WHERE Produkt LIKE 'ZALLAVIK%' AND ";
                }
                if (language == "DE")
                {
                    zapytanie = "SELECT Zallavik, Zastosowanie AS [Anwendung], Nazwa AS [Name], DataC AS [Eingetragen] FROM ZallavikCennik WHERE Produkt LIKE 'ZALLAVIK%' AND ";
                }
                if (language == "RU")
                {
                    zapytanie = "SELECT Zallavik, Zastosowanie AS [Приложение], Nazwa AS [Имя], DataC AS [Свидание] FROM ZallavikCennik WHERE Produkt LIKE 'ZALLAVIK%' AND ";
                }

                string rok = data.Year.ToString();
                string mies = data.Month.ToString();
                string dzien = data.Day.ToString();
                if (mies.Length == 1)
                    mies = "0" + mies;
                if (dzien.Length == 1)
                    dzien = "0" + dzien;
                string sdata = mies + "/" + dzien + "/" + rok;
                zapytanie += " DataC >=#" + sdata + "#";

                OleDbDataAdapter adapter = new OleDbDataAdapter(zapytanie, this.MojePolaczenie);

                DataTable tabela = new DataTable();

                adapter.Fill(tabela);
                return tabela;
            }
            catch
            {
                return new DataTable();
            }
            
        }

        /// <summary>
        /// Returns the parts whose Zallavik code starts with kod, with localized headings. On any
        /// failure it returns an empty table.
        /// </summary>
        public DataTable WyszukajWgKodu(string kod)
        {
            try
            {
                string zapytanie = "SELECT Zallavik, Zastosowanie, Nazwa FROM ZallavikCennik WHERE  Produkt LIKE 'ZALLAVIK%' AND Zallavik LIKE ?";
                if (language == "PL")
                {
                    zapytanie = "SELECT Zallavik, Zastosowanie, Nazwa FROM ZallavikCennik WHERE  Produkt LIKE 'ZALLAVIK%' AND Zallavik LIKE ?";
                }
                if (language == "EN")
                {
                    zapytanie = "SELECT Zallavik, Zastosowanie AS [Usage], Nazwa AS [Name] FROM ZallavikCennik WHERE  Produkt LIKE 'ZALLAVIK%' AND Zallavik LIKE ?";
                }
                if (language == "DE")
                {
                    zapytanie = "SELECT Zallavik, Zastosowanie AS [Anwendung], Nazwa AS [Name] FROM ZallavikCennik WHERE  Produkt LIKE 'ZALLAVIK%' AND Zallavik LIKE ?";
                }
                if (language == "RU")
                {
                    zapytanie = "SELECT Zallavik, Zastosowanie AS [Приложение], Nazwa AS [Имя] FROM ZallavikCennik WHERE  Produkt LIKE 'ZALLAVIK%' AND Zallavik LIKE ?";
                }

                OleDbDataAdapter adapter = new OleDbDataAdapter(zapytanie, this.MojePolaczenie);
                // The trailing % makes this a prefix match, so kod "12" finds every code that
                // starts with 12. The value is bound, so a % or _ typed into kod still acts as a
                // LIKE wildcard.
                adapter.SelectCommand.Parameters.AddWithValue("?", kod + "%");
                DataTable tabela = new DataTable();

                adapter.Fill(tabela);
                return tabela;
            }
            catch
            {
                return new DataTable();
            }
        }
#endregion

#region "konstruktor"
        /// <summary>
        /// Opens the connection straight away. The constructor has no catch, so a failed open
        /// reaches the caller and no object is created. lang selects the heading set for every
        /// later query; a value other than PL, EN, DE or RU keeps the default headings.
        /// </summary>
        public BazaDanych(string nazwa_pliku, string lang)
        {
            string connString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + nazwa_pliku;
            MojePolaczenie = new OleDbConnection(connString);
            MojePolaczenie.Open();
            // Uses whichever of the creation and last-write times is later. A copied file can
            // carry a creation time newer than its last write.
            FileInfo fi = new FileInfo(nazwa_pliku);
            if (fi.CreationTime > fi.LastWriteTime)
                _dataBazy = fi.CreationTime;
            else
                _dataBazy = fi.LastWriteTime;

            language = lang;
        }
#endregion

        /// <summary>
        /// One entry of the parts picture list: an image path, the code, the name, and two flags
        /// that record only whether Cena2 and Cena3 held a value. Nazwa and ZallavikKod stay null
        /// when their columns are null.
        /// </summary>
        public class WierszProduktu
        {
            private string _nazwapliku;

            public string NazwaPliku
            {
                get { return _nazwapliku; }
                set { _nazwapliku = value; }
            }

            public string ZallavikKod
            {
                get { return _polmokod; }
                set { _polmokod = value; }
            }

            public string Nazwa
            {
                get { return _nazwa; }
                set { _nazwa = value; }
            }

            public bool ALU
            {
                get { return _ALU; }
                set { _ALU = value; }
            }

            public bool CHR
            {
                get { return _CHR; }
                set { _CHR = value; }
            }
            private string _polmokod;
            private string _nazwa;
            private bool _ALU;
            private bool _CHR;

        }

        /// <summary>
        /// Lists the parts linked to one application whose Produkt equals the fixed literal in the
        /// query, each with an image path. No matching rows give an empty list, but any failure
        /// returns null, so callers must check for null. id_aplikacji is an int, so the
        /// concatenated Id contains only digits and a minus sign.
        /// </summary>
        public List<WierszProduktu> ZaladujObrazki(int id_aplikacji)
        {
            try
            {
                List<WierszProduktu> wynik = new List<WierszProduktu>();

                string zapytanie = "SELECT ZallavikCennik.Major, ZallavikCennik.Minor, ZallavikCennik.Zallavik, ZallavikCennik.Nazwa, Cena2, Cena3 " +
                "FROM ZallavikCennik INNER JOIN Składy ON Składy.Zallavik = ZallavikCennik.Zallavik WHERE Produkt='POLMOSTRÓW' AND Id=" + id_aplikacji.ToString();

                OleDbDataAdapter adapter = new OleDbDataAdapter(zapytanie, MojePolaczenie);
                DataTable tabela = new DataTable();

                adapter.Fill(tabela);

                foreach (DataRow wiersz in tabela.Rows)
                {
                    WierszProduktu wp = new WierszProduktu();
                    string plik = "p/";
                    // Dots in the code become hyphens, so code "12.345" looks for "p/12-345.gif",
                    // relative to the working directory.
                    plik += wiersz["Zallavik"].ToString().Replace('.', '-');
                    plik += ".gif";
                    // A code with no image file falls back to p/none.gif. The path is only checked
                    // for existence here, and both paths are relative to the working directory.
                    FileInfo fi = new FileInfo(plik);
                    if (!fi.Exists)
                        plik = "p/none.gif";
                    wp.NazwaPliku = plik;


                    if (wiersz["Nazwa"] != DBNull.Value)
                        wp.Nazwa = wiersz["Nazwa"].ToString();
                    if (wiersz["Zallavik"] != DBNull.Value)
                        wp.ZallavikKod = wiersz["Zallavik"].ToString();
                    // Only whether Cena2 and Cena3 are null is kept; the price values themselves
                    // are discarded.
                    if (wiersz["Cena2"] == DBNull.Value)
                        wp.ALU = false;
                    else
                        wp.ALU = true;

                    if (wiersz["Cena3"] == DBNull.Value)
                        wp.CHR = false;
                    else
                        wp.CHR = true;

                    wynik.Add(wp);

                }

                return wynik;
            }
            catch
            {

                return null;
            }
        }

        /// <summary>
        /// Shows the application's picture from the a/ folder, named after its Plik number, or
        /// p/none.gif when that file is missing. If no row has this Id, the image is set to null
        /// and the method then ends in the catch, leaving the box empty.
        /// </summary>
        public void ZaladujObrazek(int id_aplikacji, PictureBox kontrolka)
        {
            try
            {
                string zapytanie = "SELECT Plik FROM Aplikacje WHERE Id=" + id_aplikacji.ToString();

                OleDbDataAdapter adapter = new OleDbDataAdapter(zapytanie, MojePolaczenie);
                DataTable tabela = new DataTable();

                adapter.Fill(tabela);
                if (tabela.Rows.Count == 0)
                    kontrolka.Image = null;

                DataRow wiersz = tabela.Rows[0];
                string plik = wiersz["Plik"].ToString();
                // Left-pads the file number to five digits, so Plik 42 gives "a/00042.gif". Longer
                // numbers are kept whole.
                while (plik.Length < 5)
                    plik = "0" + plik;
                plik = "a/" + plik + ".gif";
                FileInfo fi = new FileInfo(plik);
                if (!fi.Exists)
                    plik = "p/none.gif";
                // PictureBox.Load reads the image synchronously from a path relative to the
                // working directory.
                kontrolka.Load(plik);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds a two-level tree of product groups. The top level is Major, padded to two digits.
        /// The child level is "Major.Minor", taken from characters 4 to 6 of the Zallavik code.
        /// </summary>
        public void ZbudujDrzewkoProduktow(TreeView Drzewo)
        {
            try
            {
                // Clearing first means repeat calls rebuild the tree instead of adding nodes to
                // it.
                Drzewo.Nodes.Clear();
                DataTable majory = new DataTable();
                DataTable minory = new DataTable();

                string zapytanie1 = "SELECT DISTINCT Major FROM ZallavikCennik WHERE Produkt LIKE 'ZALLAVIK%' ORDER BY Major";
                OleDbDataAdapter adapter1 = new OleDbDataAdapter(zapytanie1, this.MojePolaczenie);
                adapter1.Fill(majory);

                // The parent node text is Major padded to two characters: "5" becomes "05", and
                // "12" stays "12".
                foreach (DataRow rekord in majory.Rows)
                {
                    string maj = rekord["Major"].ToString();
                    string key;
                    if (maj.Length == 1)
                        key = "0" + maj;
                    else
                        key = maj;

                    TreeNode tn = new TreeNode(key);

                    // MID is 1-based, so MID(Zallavik,4,3) takes the fourth to sixth characters.
                    string zapytanie2 = "SELECT DISTINCT MID(Zallavik,4,3) AS Minor FROM ZallavikCennik WHERE Major = ? AND Produkt LIKE 'ZALLAVIK%' ORDER BY MID(Zallavik,4,3)";
                    OleDbDataAdapter adapter2 = new OleDbDataAdapter(zapytanie2, this.MojePolaczenie);
                    // The raw Major value is bound here, not the padded key, so it compares with
                    // the column in its stored form.
                    adapter2.SelectCommand.Parameters.AddWithValue("?", rekord["Major"]);
                    // The single minory table is reused for every major. Clearing it before each
                    // Fill keeps minors of the previous major out of this node.
                    minory.Clear();
                    adapter2.Fill(minory);
                    foreach (DataRow r in minory.Rows)
                    {
                        string min = r["Minor"].ToString();
                        string key2;
                        // A one-character minor is padded as well, so key "05" with minor "7"
                        // gives "05.07", while minor "123" gives "05.123". ZbudujTabelkeProdukty
                        // and the product filters later use this text as a LIKE pattern.
                        if (min.Length == 1)
                            key2 = key + ".0" + min;
                        else
                            key2 = key + '.' + min;
                        TreeNode tn2 = new TreeNode(key2);
                        tn.Nodes.Add(tn2);
                    }
                    Drzewo.Nodes.Add(tn);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds a three-level tree (Marka, then Model, then Wersja) from applications that have
        /// at least one part whose Produkt equals the fixed literal. Levels 0, 1 and 2 are what
        /// ZbudujTabelkeAplikacje and the application filter methods read back to rebuild the make,
        /// model and version conditions. One query runs for each make and one for each make and
        /// model pair. Any failure leaves whatever nodes were already added.
        /// </summary>
        public void ZbudujDrzewkoAplikacji(TreeView Drzewo)
        {
            try
            {
                Drzewo.Nodes.Clear();
                DataTable marki = new DataTable();
                DataTable modele = new DataTable();
                DataTable wersje = new DataTable();

                // This query has no ORDER BY, so makes appear in the order the provider returns
                // them. Models and versions are sorted explicitly.
                string zapytanie1 = "SELECT DISTINCT Marka FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik WHERE ((ZallavikCennik.Produkt)='POLMOSTRÓW')";
                OleDbDataAdapter adapter1 = new OleDbDataAdapter(zapytanie1, this.MojePolaczenie);
                adapter1.Fill(marki);

                foreach (DataRow rekord in marki.Rows)
                {
                    string mn = rekord["Marka"].ToString();
                    TreeNode tn = new TreeNode(mn);

                    string zapytanie2 = "SELECT DISTINCT Model FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) " +
                        "INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik WHERE ((ZallavikCennik.Produkt)='POLMOSTRÓW') AND Marka=? ORDER BY Model";
                    OleDbDataAdapter adapter2 = new OleDbDataAdapter(zapytanie2, this.MojePolaczenie);
                    adapter2.SelectCommand.Parameters.AddWithValue("?", mn);
                    // The modele and wersje tables are shared across iterations, so each is
                    // cleared before it is filled again.
                    modele.Clear();
                    adapter2.Fill(modele);
                    foreach (DataRow modr in modele.Rows)
                    {
                        string model = modr["Model"].ToString();
                        TreeNode tnmodele = new TreeNode(model);
                        // DISTINCT covers both Wersja and Diesel, so a version that occurs with
                        // two Diesel values gets two nodes with the same text. Diesel DESC puts
                        // the higher Diesel values first, then versions are sorted by name.
                        string zapytanie3 = "SELECT DISTINCT Wersja, Diesel FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) " +
                            "INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik WHERE ((ZallavikCennik.Produkt)='POLMOSTRÓW') AND Marka=? AND Model=? ORDER BY Diesel DESC,Wersja";
                        OleDbDataAdapter adapter3 = new OleDbDataAdapter(zapytanie3, this.MojePolaczenie);
                        adapter3.SelectCommand.Parameters.AddWithValue("?", mn);
                        adapter3.SelectCommand.Parameters.AddWithValue("?", model);
                        wersje.Clear();
                        adapter3.Fill(wersje);
                        foreach (DataRow werr in wersje.Rows)
                        {
                            string wersja = werr["Wersja"].ToString();
                            TreeNode tnwersje = new TreeNode(wersja);
                            tnmodele.Nodes.Add(tnwersje);
                        }

                        tn.Nodes.Add(tnmodele);

                    }
                    Drzewo.Nodes.Add(tn);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the applications with ZALLAVIK parts under the selected tree node. Results are
        /// narrowed by the make, model and version taken from the node's path, and by
        /// NadwozieAplikacje and RocznikAplikacje. Each row gets its production range formatted
        /// into the Rocznik column. Any failure, including a year that is not a number, returns an
        /// empty table.
        /// </summary>
        public DataTable ZbudujTabelkeAplikacje(TreeNode Wezel)
        {
            try
            {


                string marka = null;
                string model = null;
                string wersja = null;

                // Walks from the selected node up to the root and uses each node's Level to decide
                // which field its Text fills. A make node leaves model and version null, so those
                // conditions are left out. Text at level 3 or deeper is ignored. The loop ends
                // only through the break at level 0.
                TreeNode node = Wezel;
                while (node.Level >= 0)
                {

                    switch (node.Level)
                    {
                        case 2:
                            wersja = node.Text;
                            break;
                        case 1:
                            model = node.Text;
                            break;
                        case 0:
                            marka = node.Text;
                            break;
                    }

                    if (node.Level == 0) break;
                    node = node.Parent;
                }




                // DISTINCT is needed because the join to Składy and ZallavikCennik gives one row
                // per matching part, and an application can have several parts.
                string zapytanie = "SELECT DISTINCT Aplikacje.Id,Marka+' '+Model+' '+Wersja AS Aplikacja, Nadwozie, Opis,OdMies,OdRoku,DoMies,DoRoku,'test' AS Rocznik, Diesel, CAT, ccm, HP, KW " +
                    "FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik WHERE ((ZallavikCennik.Produkt) LIKE 'ZALLAVIK%') ";
                if (language == "PL")
                {
                    zapytanie = "SELECT DISTINCT Aplikacje.Id,Marka+' '+Model+' '+Wersja AS Aplikacja, Nadwozie, Opis,OdMies,OdRoku,DoMies,DoRoku,'test' AS Rocznik, Diesel, CAT, ccm, HP, KW " +
                    "FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik WHERE ((ZallavikCennik.Produkt) LIKE 'ZALLAVIK%') ";
                }
                if (language == "EN")
                {
                    zapytanie = "SELECT DISTINCT Aplikacje.Id,Marka+' '+Model+' '+Wersja AS Application, Nadwozie AS Chassis, Opis AS Description,OdMies,OdRoku,DoMies,DoRoku,'test' AS [Year], Diesel, CAT, ccm, HP, KW " +
                    "FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik WHERE ((ZallavikCennik.Produkt) LIKE 'ZALLAVIK%') ";
                }
                if (language == "DE")
                {
                    zapytanie = "SELECT DISTINCT Aplikacje.Id,Marka+' '+Model+' '+Wersja AS Applikation, Nadwozie AS Karosserie, Opis AS Beschreibung ,OdMies,OdRoku,DoMies,DoRoku,'test' AS Baujahr, Diesel, CAT, ccm, HP, KW " +
                    "FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik WHERE ((ZallavikCennik.Produkt) LIKE 'ZALLAVIK%') ";
                }
                if (language == "RU")
                {
                    zapytanie = "SELECT DISTINCT Aplikacje.Id,Marka+' '+Model+' '+Wersja AS [Аппликации], Nadwozie AS [Кузов], Opis AS [Описание],OdMies,OdRoku,DoMies,DoRoku,'test' AS [Год выпуска], Diesel, CAT, ccm, HP, KW " +
                    "FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik WHERE ((ZallavikCennik.Produkt) LIKE 'ZALLAVIK%') ";
                }
                // Values are added in the same order as their ? markers are appended, which
                // positional OleDb binding needs.
                List<OleDbParameter> parametry = new List<OleDbParameter>();
                if (marka != null)
                {
                    zapytanie += " AND Marka=? ";
                    parametry.Add(new OleDbParameter("?", marka));
                }
                if (model != null)
                {
                    zapytanie += " AND Model=? ";
                    parametry.Add(new OleDbParameter("?", model));
                }
                if (wersja != null)
                {
                    zapytanie += " AND Wersja=? ";
                    parametry.Add(new OleDbParameter("?", wersja));
                }
                if (NadwozieAplikacje != null && NadwozieAplikacje.Length > 0)
                    if (NadwozieAplikacje != "(dowolny)")
                    {
                        zapytanie += " AND Nadwozie=? ";
                        parametry.Add(new OleDbParameter("?", NadwozieAplikacje));
                    }
                // A missing OdRoku or DoRoku counts as the current year. For example, year 2005
                // matches OdRoku 2003 with a null DoRoku, because the range then runs to the
                // current year. The year is written into the SQL text only after int.Parse
                // succeeds, so text that doesn't parse throws into the catch before any query
                // runs.
                if (RocznikAplikacje != null && RocznikAplikacje.Length > 0)
                    if (RocznikAplikacje != "(dowolny)")
                        zapytanie += " AND " + int.Parse(RocznikAplikacje) + " BETWEEN IIF(ISNULL(OdRoku),DATEPART(\"yyyy\",DATE()) ,OdRoku) AND IIF(ISNULL(DoRoku),DATEPART(\"yyyy\",DATE()) ,DoRoku) ";
                zapytanie += " ORDER BY Marka+' '+Model+' '+Wersja,Nadwozie,Aplikacje.Id,OdMies,OdRoku,DoMies,DoRoku,Diesel,Cat,ccm,Kw ";
                OleDbDataAdapter adapter = new OleDbDataAdapter(zapytanie, this.MojePolaczenie);
                adapter.SelectCommand.Parameters.AddRange(parametry.ToArray());


                DataTable tabela = new DataTable();

                adapter.Fill(tabela);
                foreach (DataRow dr in tabela.Rows)
                {

                    string odmies;
                    string odroku;
                    string domies;
                    string doroku;

                    if (dr["OdMies"] == DBNull.Value) odmies = "";
                    else
                        odmies = dr["OdMies"].ToString();
                    if (dr["OdRoku"] == DBNull.Value) odroku = "";
                    else
                        odroku = dr["OdRoku"].ToString();
                    if (dr["DoMies"] == DBNull.Value) domies = "";
                    else
                        domies = dr["DoMies"].ToString();
                    if (dr["DoRoku"] == DBNull.Value) doroku = "";
                    else
                        doroku = dr["DoRoku"].ToString();

                    if (odmies.Length == 1)
                        odmies = "0" + odmies;
                    if (domies.Length == 1)
                        domies = "0" + domies;
                    string f1 = "";
                    string f2 = "";
                    if (odmies.Length > 0) f1 += odmies + "/";
                    if (odroku.Length > 0)
                        f1 += odroku;
                    if (domies.Length > 0) f2 += domies + "/";
                    if (doroku.Length > 0)
                        f2 += doroku;


                    // Index 8 is the constant Rocznik column, which is overwritten with the
                    // formatted range as in the other application queries.
                    dr[8] = f1 + "   -   " + f2;
                }
                return tabela;
            }
            catch
            {
                return new DataTable();
            }


        }
        /// <summary>
        /// Returns application rows for the parts under a product-tree node whose Produkt equals
        /// the fixed literal in the query. Results are narrowed by NadwozieProdukty and
        /// RocznikProdukty. The formatted range goes into column 13. Any failure returns an empty
        /// table.
        /// </summary>
        public DataTable ZbudujTabelkeProdukty(TreeNode Wezel)
        {
            try
            {

                string warunek = "";


                string source;


                // A level-0 node holds a padded Major such as "05", so the pattern "05.%" matches
                // every code that starts with "05.". A child node such as "05.123" has no wildcard
                // and so matches that exact code.
                if (Wezel.Level == 0)
                    source = Wezel.Text + ".%";
                else
                    source = Wezel.Text;



                List<OleDbParameter> parametry = new List<OleDbParameter>();
                if (NadwozieProdukty != null && NadwozieProdukty.Length > 0)
                    if (NadwozieProdukty != "(dowolny)")
                    {
                        warunek += " AND Nadwozie=? ";
                        parametry.Add(new OleDbParameter("?", NadwozieProdukty));
                    }
                if (RocznikProdukty != null && RocznikProdukty.Length > 0)
                    if (RocznikProdukty != "(dowolny)")
                        warunek += " AND " + int.Parse(RocznikProdukty) + " BETWEEN IIF(ISNULL(OdRoku),DATEPART(\"yyyy\",DATE()) ,OdRoku) AND IIF(ISNULL(DoRoku),DATEPART(\"yyyy\",DATE()) ,DoRoku) ";
                // The code pattern is added last because its LIKE ? comes after the optional
                // Nadwozie=? in the query text. Adding it first would bind the pattern to Nadwozie
                // and the body type to the code.
                parametry.Add(new OleDbParameter("?", source));


                string zapytanie = "SELECT Aplikacje.Id,Nazwa,Zastosowanie,Marka, Model, Wersja, Marka+' '+Model+' '+Wersja AS Aplikacja, Nadwozie, ZallavikCennik.Zallavik, OdMies,OdRoku,DoMies,DoRoku,'test' AS Rocznik, Diesel, CAT, ccm, HP, KW " +
                    "FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik  WHERE (((ZallavikCennik.Produkt)='POLMOSTRÓW') " + warunek +
                     " AND ((ZallavikCennik.Zallavik) Like ?))";
                if (language == "PL")
                {
                    zapytanie = "SELECT Aplikacje.Id,Nazwa,Zastosowanie,Marka, Model, Wersja, Marka+' '+Model+' '+Wersja AS Aplikacja, Nadwozie, ZallavikCennik.Zallavik, OdMies,OdRoku,DoMies,DoRoku,'test' AS Rocznik, Diesel, CAT, ccm, HP, KW " +
                     "FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik  WHERE (((ZallavikCennik.Produkt)='POLMOSTRÓW') " + warunek +
                     " AND ((ZallavikCennik.Zallavik) Like ?))";
                }
                if (language == "EN")
                {
                    zapytanie = "SELECT Aplikacje.Id,Nazwa,Zastosowanie,Marka, Model, Wersja, Marka+' '+Model+' '+Wersja AS Application, Nadwozie AS Chassis, ZallavikCennik.Zallavik, OdMies,OdRoku,DoMies,DoRoku,'test' AS [Year], Diesel, CAT, ccm, HP, KW " +
                     "FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik  WHERE (((ZallavikCennik.Produkt)='POLMOSTRÓW') " + warunek +
                     " AND ((ZallavikCennik.Zallavik) Like ?))";
                }
                if (language == "DE")
                {
                    zapytanie = "SELECT Aplikacje.Id,Nazwa,Zastosowanie,Marka, Model, Wersja, Marka+' '+Model+' '+Wersja AS Applikation, Nadwozie AS Karosserie, ZallavikCennik.Zallavik, OdMies,OdRoku,DoMies,DoRoku,'test' AS Baujahr, Diesel, CAT, ccm, HP, KW " +
                     "FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik  WHERE (((ZallavikCennik.Produkt)='POLMOSTRÓW') " + warunek +
                     " AND ((ZallavikCennik.Zallavik) Like ?))";
                }
                if (language == "RU")
                {
                    zapytanie = "SELECT Aplikacje.Id,Nazwa,Zastosowanie,Marka, Model, Wersja, Marka+' '+Model+' '+Wersja AS [Аппликации], Nadwozie AS [Кузов], ZallavikCennik.Zallavik, OdMies,OdRoku,DoMies,DoRoku,'test' AS [Год выпуска], Diesel, CAT, ccm, HP, KW " +
                     "FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik  WHERE (((ZallavikCennik.Produkt)='POLMOSTRÓW') " + warunek +
                     " AND ((ZallavikCennik.Zallavik) Like ?))";
                }
                OleDbDataAdapter adapter = new OleDbDataAdapter(zapytanie, this.MojePolaczenie);
                adapter.SelectCommand.Parameters.AddRange(parametry.ToArray());


                DataTable tabela = new DataTable();

                adapter.Fill(tabela);
                foreach (DataRow dr in tabela.Rows)
                {

                    string odmies;
                    string odroku;
                    string domies;
                    string doroku;

                    if (dr["OdMies"] == DBNull.Value) odmies = "";
                    else
                        odmies = dr["OdMies"].ToString();
                    if (dr["OdRoku"] == DBNull.Value) odroku = "";
                    else
                        odroku = dr["OdRoku"].ToString();
                    if (dr["DoMies"] == DBNull.Value) domies = "";
                    else
                        domies = dr["DoMies"].ToString();
                    if (dr["DoRoku"] == DBNull.Value) doroku = "";
                    else
                        doroku = dr["DoRoku"].ToString();

                    if (odmies.Length == 1)
                        odmies = "0" + odmies;
                    if (domies.Length == 1)
                        domies = "0" + domies;
                    string f1 = "";
                    string f2 = "";
                    if (odmies.Length > 0) f1 += odmies + "/";
                    if (odroku.Length > 0)
                        f1 += odroku;
                    if (domies.Length > 0) f2 += domies + "/";
                    if (doroku.Length > 0)
                        f2 += doroku;

                    // Column 13 is the constant Rocznik column in this wider select list, where Id
                    // is at 0 and DoRoku at 12.
                    dr[13] = f1 + "   -   " + f2;
                }
                return tabela;

            }
            catch
            {
                return new DataTable();
            }
        }


#region "dopasowanie filtrów"
        /// <summary>
        /// Refills both application filter boxes for the selected node. The body box gets the body
        /// types found for the node's make, model and version. The year box gets every year from
        /// the earliest start to the latest end of those applications. Each box first gets
        /// "(dowolny)", the value the table and refresh methods treat as no filter. These queries
        /// read Aplikacje alone, with no condition on parts.
        /// </summary>
        public void ZbudujFiltryAplikacje(TreeNode Wezel, ComboBox Nadwozie, ComboBox Rok)
        {
            try
            {


                string marka = null;
                string model = null;
                string wersja = null;

                TreeNode node = Wezel;
                while (node.Level >= 0)
                {

                    switch (node.Level)
                    {
                        case 2:
                            wersja = node.Text;
                            break;
                        case 1:
                            model = node.Text;
                            break;
                        case 0:
                            marka = node.Text;
                            break;
                    }

                    if (node.Level == 0) break;
                    node = node.Parent;
                }
                List<string> wartosci = new List<string>();

                if (marka != null)
                    wartosci.Add(marka);
                if (model != null)
                    wartosci.Add(model);
                if (wersja != null)
                    wartosci.Add(wersja);



                // WHERE 1=1 lets every optional condition start with AND, whichever of them are
                // present.
                string zapytanie = "SELECT DISTINCT Nadwozie FROM Aplikacje WHERE 1=1";
                if (marka != null)
                    zapytanie += " AND Marka=? ";
                if (model != null)
                    zapytanie += " AND Model=? ";
                if (wersja != null)
                    zapytanie += " AND Wersja=? ";
                zapytanie += " ORDER BY Nadwozie";
                OleDbDataAdapter adapter = new OleDbDataAdapter(zapytanie, MojePolaczenie);
                foreach (string w in wartosci)
                    adapter.SelectCommand.Parameters.AddWithValue("?", w);
                DataTable tabela = new DataTable();
                adapter.Fill(tabela);
                Nadwozie.Items.Clear();
                Nadwozie.Items.Add("(dowolny)");
                foreach (DataRow dr in tabela.Rows)
                {
                    Nadwozie.Items.Add(dr["Nadwozie"].ToString());

                }


                // A null start year counts as the current year in MIN, and a null end year counts
                // as the current year in MAX. An open-ended range therefore stretches the list up
                // to the current year.
                zapytanie = "SELECT MIN(IIF(ISNULL(OdRoku),DATEPART(\"yyyy\",DATE()) ,OdRoku)) AS [Min], MAX(IIF(ISNULL(DoRoku), DATEPART(\"yyyy\",DATE()), DoRoku )) AS [Max]  FROM Aplikacje WHERE 1=1 ";
                if (marka != null)
                    zapytanie += " AND Marka=? ";
                if (model != null)
                    zapytanie += " AND Model=? ";
                if (wersja != null)
                    zapytanie += " AND Wersja=? ";
                adapter = new OleDbDataAdapter(zapytanie, MojePolaczenie);
                foreach (string w in wartosci)
                    adapter.SelectCommand.Parameters.AddWithValue("?", w);
                tabela = new DataTable();
                adapter.Fill(tabela);

                // If no application matches, both aggregates are null and Convert.ToInt32 throws.
                // The catch then leaves the year box unchanged, although the body box above has
                // already been refilled.
                int min = Convert.ToInt32(tabela.Rows[0]["Min"]);
                int max = Convert.ToInt32(tabela.Rows[0]["Max"]);

                Rok.Items.Clear();
                Rok.Items.Add("(dowolny)");
                List<string> lata = ListaRocznikow(min, max);
                foreach (string r in lata)
                {
                    Rok.Items.Add(r);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refills the application body box for the node, limited to applications whose range
        /// covers the selected year. RokAplikacje only decides whether a year condition is added;
        /// the number itself comes from RocznikAplikacje, so that property must already hold the
        /// chosen year. With no selected item in RokAplikacje, the call ends in the catch and the
        /// box is left as it was.
        /// </summary>
        public void OdswiezFiltrNadwozieAplikacje(ComboBox NadwozieAplikacje, ComboBox RokAplikacje, TreeNode Wezel)
        {
            try
            {

                string marka = null;
                string model = null;
                string wersja = null;

                TreeNode node = Wezel;
                while (node.Level >= 0)
                {

                    switch (node.Level)
                    {
                        case 2:
                            wersja = node.Text;
                            break;
                        case 1:
                            model = node.Text;
                            break;
                        case 0:
                            marka = node.Text;
                            break;
                    }

                    if (node.Level == 0) break;
                    node = node.Parent;
                }
                List<string> wartosci = new List<string>();

                if (marka != null)
                    wartosci.Add(marka);
                if (model != null)
                    wartosci.Add(model);
                if (wersja != null)
                    wartosci.Add(wersja);


                string zapytanie = "SELECT DISTINCT Nadwozie FROM Aplikacje WHERE 1=1";
                if (marka != null)
                    zapytanie += " AND Marka=? ";
                if (model != null)
                    zapytanie += " AND Model=? ";
                if (wersja != null)
                    zapytanie += " AND Wersja=? ";
                // The year is written into the SQL text, so it adds no ? marker, and the
                // parameters stay make, model and version in that order.
                if (RokAplikacje.SelectedItem.ToString() != "(dowolny)")
                    zapytanie += " AND " + int.Parse(RocznikAplikacje) + " BETWEEN IIF(ISNULL(OdRoku),DATEPART(\"yyyy\",DATE()) ,OdRoku) AND IIF(ISNULL(DoRoku),DATEPART(\"yyyy\",DATE()) ,DoRoku) ";


                zapytanie += " ORDER BY Nadwozie";
                OleDbDataAdapter adapter = new OleDbDataAdapter(zapytanie, MojePolaczenie);
                foreach (string w in wartosci)
                    adapter.SelectCommand.Parameters.AddWithValue("?", w);
                DataTable tabela = new DataTable();
                adapter.Fill(tabela);
                NadwozieAplikacje.Items.Clear();
                NadwozieAplikacje.Items.Add("(dowolny)");
                foreach (DataRow dr in tabela.Rows)
                {
                    NadwozieAplikacje.Items.Add(dr["Nadwozie"].ToString());

                }

            }
            catch
            {
            }

        }
        /// <summary>
        /// Refills the product body box for a product-tree node, limited to applications whose
        /// range covers the year selected in RokProdukty. Here the year is read straight from that
        /// box. The node's code pattern is built the same way as in ZbudujTabelkeProdukty.
        /// </summary>
        public void OdswiezFiltrNadwozieProdukty(ComboBox NadwozieProdukty, ComboBox RokProdukty, TreeNode Wezel)
        {
            try
            {
                string source;


                // A level-0 node is a major, so "05" becomes the pattern "05.%". A child's own
                // text is used as it is.
                if (Wezel.Level == 0)
                    source = Wezel.Text + ".%";
                else
                    source = Wezel.Text;
                string zapytanie;
                string warunek = RokProdukty.SelectedItem.ToString();
                if (warunek == "(dowolny)")
                    zapytanie = "SELECT DISTINCT Nadwozie " +
                            " FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik " +
                            " WHERE (((ZallavikCennik.Produkt)='POLMOSTRÓW') AND ((ZallavikCennik.Zallavik) Like ?)) " +
                            " ORDER BY Nadwozie";
                else
                    zapytanie = "SELECT DISTINCT Nadwozie " +
                            " FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik " +
                            " WHERE (((ZallavikCennik.Produkt)='POLMOSTRÓW') AND ((ZallavikCennik.Zallavik) Like ?)) " +
                            " AND " + int.Parse(warunek) +
                    " BETWEEN IIF(ISNULL(OdRoku),DATEPART(\"yyyy\",DATE()) ,OdRoku) AND IIF(ISNULL(DoRoku),DATEPART(\"yyyy\",DATE()) ,DoRoku) " +
                            " ORDER BY Nadwozie";
                OleDbDataAdapter adapter = new OleDbDataAdapter(zapytanie, MojePolaczenie);
                adapter.SelectCommand.Parameters.AddWithValue("?", source);
                DataTable tabela = new DataTable();
                adapter.Fill(tabela);
                NadwozieProdukty.Items.Clear();
                NadwozieProdukty.Items.Add("(dowolny)");
                foreach (DataRow dr in tabela.Rows)
                {
                    // Nadwozie is the only selected column, so index 0 is that column.
                    NadwozieProdukty.Items.Add(dr[0].ToString());
                }

            }
            catch
            {
            }

        }



        /// <summary>
        /// Refills the application year box for the node with every year from the earliest start to
        /// the latest end among matching applications. When NadwozieAplikacje doesn't show
        /// "(dowolny)", only that body type counts. If nothing matches, the null aggregates make
        /// the conversion throw, and the box keeps its old items.
        /// </summary>
        public void OdswiezFiltrRocznikAplikacje(ComboBox RokAplikacje, ComboBox NadwozieAplikacje, TreeNode Wezel)
        {
            try
            {
                string marka = null;
                string model = null;
                string wersja = null;

                TreeNode node = Wezel;
                while (node.Level >= 0)
                {

                    switch (node.Level)
                    {
                        case 2:
                            wersja = node.Text;
                            break;
                        case 1:
                            model = node.Text;
                            break;
                        case 0:
                            marka = node.Text;
                            break;
                    }

                    if (node.Level == 0) break;
                    node = node.Parent;
                }
                List<string> wartosci = new List<string>();
                // Conditions and their values are appended together, so wartosci always lists
                // values in the order of their ? markers.
                string zapytanie = "SELECT MIN(IIF(ISNULL(OdRoku),DATEPART(\"yyyy\",DATE()) ,OdRoku)) AS [Min], MAX(IIF(ISNULL(DoRoku), DATEPART(\"yyyy\",DATE()), DoRoku )) AS [Max]  FROM Aplikacje WHERE 1=1 ";
                if (marka != null)
                {
                    zapytanie += " AND Marka=? ";
                    wartosci.Add(marka);
                }
                if (model != null)
                {
                    zapytanie += " AND Model=? ";
                    wartosci.Add(model);
                }
                if (wersja != null)
                {
                    zapytanie += " AND Wersja=? ";
                    wartosci.Add(wersja);
                }
                if (NadwozieAplikacje.SelectedItem.ToString() != "(dowolny)")
                {
                    zapytanie += " AND Nadwozie=? ";
                    wartosci.Add(NadwozieAplikacje.SelectedItem.ToString());
                }
                OleDbDataAdapter adapter = new OleDbDataAdapter(zapytanie, MojePolaczenie);
                foreach (string w in wartosci)
                    adapter.SelectCommand.Parameters.AddWithValue("?", w);
                DataTable tabela = new DataTable();
                adapter.Fill(tabela);

                int min = Convert.ToInt32(tabela.Rows[0]["Min"]);
                int max = Convert.ToInt32(tabela.Rows[0]["Max"]);

                RokAplikacje.Items.Clear();
                RokAplikacje.Items.Add("(dowolny)");
                List<string> lata = ListaRocznikow(min, max);
                foreach (string r in lata)
                {
                    RokAplikacje.Items.Add(r);
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Refills the product year box with every year between the earliest start and the latest
        /// end among applications of the node's parts. When NadwozieProdukty doesn't show
        /// "(dowolny)", only that body type counts. Null aggregates from an empty match make the
        /// conversion throw, and the box keeps its old items.
        /// </summary>
        public void OdswiezFiltrRocznikProdukty(ComboBox RokProdukty, ComboBox NadwozieProdukty, TreeNode Wezel)
        {
            try
            {
                string source;


                if (Wezel.Level == 0)
                    source = Wezel.Text + ".%";
                else
                    source = Wezel.Text;

                string zapytanie;
                string warunek = NadwozieProdukty.SelectedItem.ToString();
                if (warunek == "(dowolny)")
                    zapytanie = "SELECT MIN(IIF(ISNULL(OdRoku),DATEPART(\"yyyy\",DATE()) ,OdRoku)) AS [Min], MAX(IIF(ISNULL(DoRoku), DATEPART(\"yyyy\",DATE()), DoRoku )) AS [Max]  FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik  " +
                            " WHERE (((ZallavikCennik.Produkt)='POLMOSTRÓW') AND ((ZallavikCennik.Zallavik) Like ?))";
                else
                    zapytanie = "SELECT MIN(IIF(ISNULL(OdRoku),DATEPART(\"yyyy\",DATE()) ,OdRoku)) AS [Min], MAX(IIF(ISNULL(DoRoku), DATEPART(\"yyyy\",DATE()), DoRoku )) AS [Max]  FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik  WHERE (((ZallavikCennik.Produkt)='POLMOSTRÓW') AND ((ZallavikCennik.Zallavik) Like ?))" +
                              " AND Nadwozie=?";
                OleDbDataAdapter adapter = new OleDbDataAdapter(zapytanie, MojePolaczenie);
                // The code pattern is bound first and the body type second, the same order their
                // markers appear in the query.
                adapter.SelectCommand.Parameters.AddWithValue("?", source);
                if (warunek != "(dowolny)")
                    adapter.SelectCommand.Parameters.AddWithValue("?", warunek);
                DataTable tabela = new DataTable();
                adapter.Fill(tabela);
                int min = Convert.ToInt32(tabela.Rows[0]["Min"]);
                int max = Convert.ToInt32(tabela.Rows[0]["Max"]);
                RokProdukty.Items.Clear();
                RokProdukty.Items.Add("(dowolny)");
                List<string> lata = ListaRocznikow(min, max);
                foreach (string r in lata)
                {
                    RokProdukty.Items.Add(r);
                }

            }
            catch
            {
            }

        }
        /// <summary>
        /// Fills the product body and year boxes for a product-tree node, using the same code
        /// pattern rule as ZbudujTabelkeProdukty. Unlike the application version, a null MIN or MAX
        /// falls back to the current year.
        /// </summary>
        public void ZbudujFiltryProdukty(TreeNode Wezel, ComboBox Nadwozie, ComboBox Rok)
        {

            try
            {
                string source;


                if (Wezel.Level == 0)
                    source = Wezel.Text + ".%";
                else
                    source = Wezel.Text;
                string zapytanie = "SELECT DISTINCT Nadwozie " +
                        " FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik " +
                        " WHERE (((ZallavikCennik.Produkt)='POLMOSTRÓW') AND ((ZallavikCennik.Zallavik) Like ?)) " +
                        "ORDER BY Nadwozie";
                OleDbDataAdapter adapter = new OleDbDataAdapter(zapytanie, MojePolaczenie);
                adapter.SelectCommand.Parameters.AddWithValue("?", source);
                DataTable tabela = new DataTable();
                adapter.Fill(tabela);
                Nadwozie.Items.Clear();
                Nadwozie.Items.Add("(dowolny)");
                foreach (DataRow dr in tabela.Rows)
                {
                    Nadwozie.Items.Add(dr["Nadwozie"].ToString());

                }

                zapytanie = "SELECT MIN(IIF(ISNULL(OdRoku),DATEPART(\"yyyy\",DATE()) ,OdRoku)) AS [Min], MAX(IIF(ISNULL(DoRoku), DATEPART(\"yyyy\",DATE()), DoRoku )) AS [Max]  FROM (Aplikacje INNER JOIN Składy ON Aplikacje.Id = Składy.Id) INNER JOIN ZallavikCennik ON Składy.Zallavik = ZallavikCennik.Zallavik " +
                            " WHERE (((ZallavikCennik.Produkt)='POLMOSTRÓW') AND ((ZallavikCennik.Zallavik) Like ?))";
                adapter = new OleDbDataAdapter(zapytanie, MojePolaczenie);
                adapter.SelectCommand.Parameters.AddWithValue("?", source);
                tabela = new DataTable();
                adapter.Fill(tabela);
                int min, max;
                // With no matching rows, both fall back to the current year, so the year box holds
                // "(dowolny)" and that one year.
                if (tabela.Rows[0]["Min"] != DBNull.Value)
                    min = Convert.ToInt32(tabela.Rows[0]["Min"]);
                else
                    min = DateTime.Today.Year;
                if (tabela.Rows[0]["Max"] != DBNull.Value)
                    max = Convert.ToInt32(tabela.Rows[0]["Max"]);
                else
                    max = DateTime.Today.Year;
                Rok.Items.Clear();
                Rok.Items.Add("(dowolny)");
                List<string> lata = ListaRocznikow(min, max);
                foreach (string r in lata)
                {
                    Rok.Items.Add(r);
                }

            }
            catch
            {
            }



        }
#endregion
        /// <summary>
        /// The connection opened by the constructor. Every query in the class runs on it while it
        /// stays open.
        /// </summary>
        private OleDbConnection MojePolaczenie;
        /// <summary>
        /// Language code set by the constructor. Only PL, EN, DE and RU select heading sets; any
        /// other value keeps the default headings.
        /// </summary>
        private string language;


    }
}

using System;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DraroMex.Tests
{
    /// <summary>
    /// Lays the sample catalogue into a new temporary folder (baza.mdb made from baza.sql and
    /// stubs/katalog/katalog.sql, with its pictures and the placeholder) and makes it the working
    /// directory, as the program expects.
    /// </summary>
    static class Katalog
    {
        public static string Utworz()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string folder = Path.Combine(Path.GetTempPath(), "draromex-" + Guid.NewGuid().ToString("N"));
            foreach (string podfolder in new[] { "a", "p" })
                Directory.CreateDirectory(Path.Combine(folder, podfolder));
            foreach (string plik in new[] { "katalog/a/00001.gif", "katalog/p/03-071.gif", "p/none.gif" })
                File.Copy(Path.Combine(bin, plik), Path.Combine(folder, plik.Replace("katalog/", "")));
            using (SqliteConnection polaczenie = new SqliteConnection("Data Source=" + Path.Combine(folder, "baza.mdb")))
            {
                polaczenie.Open();
                SqliteCommand polecenie = polaczenie.CreateCommand();
                polecenie.CommandText = File.ReadAllText(Path.Combine(bin, "baza.sql")) + File.ReadAllText(Path.Combine(bin, "katalog/katalog.sql"));
                polecenie.ExecuteNonQuery();
            }
            Environment.CurrentDirectory = folder;
            return folder;
        }
    }
}

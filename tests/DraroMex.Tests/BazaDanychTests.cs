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
            TreeNode fiat = drzewo.Nodes.Cast<TreeNode>().Single(w => w.Text == "Fiat");
            Assert.Equal(new[] { "Panda", "Punto" }, Teksty(fiat.Nodes));
            Assert.Equal(new[] { "1.9 JTD", "1.2 8V" }, Teksty(fiat.Nodes[1].Nodes));
        }

        internal static string[] Teksty(TreeNodeCollection wezly)
        {
            string[] teksty = new string[wezly.Count];
            for (int i = 0; i < wezly.Count; i++)
                teksty[i] = wezly[i].Text;
            return teksty;
        }
    }
}

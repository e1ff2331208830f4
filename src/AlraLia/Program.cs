/*
 * Refuses to start while any running process name contains "Aktualizacja", showing a bilingual
 * notice instead. Otherwise it opens the DraroMex form with the language code from the first
 * argument, or the DraroMexLanguage form when no argument is given. Exceptions escaping startup or
 * the message loop are shown in an error box before Main returns.
 */
using System;
using System.Windows.Forms;

namespace AlraLia
{
	static class Program
	{
		/// <summary>
		/// Punkt wejścia głównego okna aplikacji.
		/// </summary>
		[STAThread]
		static void Main(string[] argv)
		{
          try
          {
            bool pokaz = false;
            // The substring match is case-sensitive, and the loop keeps scanning after a hit.
            foreach (System.Diagnostics.Process proces in System.Diagnostics.Process.GetProcesses())
            {
              if (proces.ProcessName.Contains("Aktualizacja"))
              {
                pokaz = true;
              }
            }
            if (pokaz == true)
            {
              MessageBox.Show("On the computer is running the updating of the catalogue. The programme cannot be executed at the moment. Please wait until the updating is finished.\n\nNa komputerze uruchomiony jest program aktualizacji katalogu. Program nie może zostać w tej chwili uruchomiony. Proszę poczekać aż aktualizacja dobiegnie końca.", "Information / Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
              // Both calls must run before Application.Run creates the first form.
              Application.EnableVisualStyles();
              Application.SetCompatibleTextRenderingDefault(false);
              // Only the exact codes PL, EN, RU and DE open a form; "pl" matches none, so Main
              // returns without a window.
              if (argv.Length > 0)
              {
                if (argv[0] == "PL") Application.Run(new DraroMex.DraroMex("PL"));
                if (argv[0] == "EN") Application.Run(new DraroMex.DraroMex("EN"));
                if (argv[0] == "RU") Application.Run(new DraroMex.DraroMex("RU"));
                if (argv[0] == "DE") Application.Run(new DraroMex.DraroMex("DE"));
              }
              else
              {
                Application.Run(new DraroMexLanguage.DraroMexLanguage());
              }
            }
          }
          catch (Exception ee)
          {
            // Only ee.Message is shown, not the stack trace.
            MessageBox.Show("At the run time occured a critical error and the programme will be closed. / W trakcie pracy wystąpił krytyczny wyjątek i program zostanie zamknięty.  \nAdditional technical information: / Dodatkowe informacje techniczne \n\n" + ee.Message, "Critical error / Błąd krytyczny", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
		}
	}
}

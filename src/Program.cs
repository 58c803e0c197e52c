/*
 * Starts the application by setting the program, data and price modes from the first command-line
 * argument and from saved activation codes. It then downloads static data for the chosen account
 * and runs the main form. Activation codes are checked after the argument, so an "advanced" code
 * gives advanced mode even without the argument, and a "tester" code also switches the download
 * account.
 */
using System;
using System.Windows.Forms;

namespace AirCon
{
    static class Program
    {
        public static ProgramModes ProgramMode = ProgramModes.Normal;
        public static ActivationCodeValidator.ActivationCodesContainer ActivationCodes = new ActivationCodeValidator.ActivationCodesContainer();
        public static DataModes DataMode = DataModes.Normal;
        public static PriceModes PriceMode = PriceModes.Disabled;

        [STAThreadAttribute]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                // Only the first argument is read, and either spelling gives the same advanced
                // mode.
                if (args[0] == "-advanced" || args[0] == "-nolimit")
                {
                    ProgramMode = ProgramModes.Advanced;
                }
            }

            ActivationCodes = ActivationCodeValidator.GetSavedCodes();
            var account = "Default";

            if (ActivationCodes.HasFunction("advanced"))
            {
                ProgramMode = ProgramModes.Advanced;
            }

            if (ActivationCodes.HasFunction("tester"))
            {
                DataMode = DataModes.Tester;
                account = "SYVOLIX-DEV";
            }

            if (ActivationCodes.HasFunction("bom_and_price"))
            {
                PriceMode = PriceModes.Enabled;
            }

            // The main form runs only after this download succeeds; any exception shows a message
            // and ends Main without opening a window.
            try
            {
                PromasterApi.StaticDataManager.DownloadJson(account);
            }
            catch (Exception)
            {
                MessageBox.Show("Kontrollera att du har internetuppkoppling", "Fel");
                return;
            }

            // The windows are shown in the language saved last.
            Data.Language.ReadFromRegistry();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }

        public static void Restart()
        {
            Application.Restart();
        }
    }
}

using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace fenvaRia
{
    static class Program
    {
        /// <summary>
        /// "help" opens the Help dialog; any other argument is the engine's configuration file,
        /// by default the config.cfg beside the exe.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            LocaleManager lm = ReadLocale();
            int lang = LanguageIndex(lm);

            Application.EnableVisualStyles();
            if (args.Length > 0 && args[0] == "help")
            {
                Application.Run(new Help(lm, lang));
            }
            else
            {
                Application.Run(new Options(lm, lang, args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.cfg")));
            }
        }

        /// <summary>
        /// The locale table beside the exe.
        /// </summary>
        public static LocaleManager ReadLocale()
        {
            LocaleManager lm = new LocaleManager();
            lm.Read(new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "locale.txt")));
            return lm;
        }

        /// <summary>
        /// The user's language, or English when the table has no column for it.
        /// </summary>
        public static int LanguageIndex(LocaleManager lm)
        {
            string code;
            int lang = -1;
            if (ISOtoGameLanguage.dico.TryGetValue(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, out code))
            {
                lang = lm.GetLanguageIndex(code);
            }
            return lang != -1 ? lang : lm.GetLanguageIndex("EN");
        }
    }
}

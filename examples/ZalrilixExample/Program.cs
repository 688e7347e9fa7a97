/*
 * Runs the two editors in turn, as a calling program would: first the config editor over
 * CExampleConfigManager, then the translator over CExampleLanguageManager. It then prints the
 * saved configuration and, for each language offered, the strings that ZALRILIX.Common's store
 * holds for this class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZALRILIX.Common.Factory.Factoryes;

namespace ZalrilixExample
{
    /// <summary>
    /// Opens ZALRILIX.Common's config editor and translator with the managers a calling program
    /// hands in, and prints what they handed back.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // log4net needs a configuration before the library's logger writes anything; this one
            // sends the output to the console.
            log4net.Config.BasicConfigurator.Configure();
            Application.EnableVisualStyles();

            CExampleConfigManager oConf = new CExampleConfigManager();
            oConf.ShowEditor(null);
            // Saved stays null if the editor never called UpdateAllData, and in that case the
            // current values are printed instead.
            foreach (KeyValuePair<KeyValuePair<string, string>, object> kvp in oConf.Saved ?? oConf.getAllConfigValues())
            {
                Console.WriteLine("{0}.{1} = {2}", kvp.Key.Key, kvp.Key.Value, kvp.Value);
            }

            CExampleLanguageManager oLang = new CExampleLanguageManager();
            oLang.ShowTranslator(null);
            foreach (string sLang in oLang.getAllLanguages().Keys)
            {
                // A fresh manager for each language reads the store file as it stands after the
                // translator has closed.
                var dictElems = LanguageFactory.getInstance(sLang, oLang.CurrentClass).getAllLanguageString();
                foreach (var kvpElem in dictElems)
                {
                    foreach (var kvpProp in kvpElem.Value)
                    {
                        Console.WriteLine("{0} {1}.{2} = {3}", sLang, kvpElem.Key, kvpProp.Key, kvpProp.Value);
                    }
                }
            }
        }
    }
}

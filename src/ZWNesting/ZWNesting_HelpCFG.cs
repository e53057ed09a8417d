/*
 * Reads help.cfg from the add-in folder into a static Hashtable, once per session. Each line's
 * first tab-separated field maps to its second. Lines without exactly two fields are skipped, and
 * read errors are printed through ZWPrinter.Print.
 */
using Library;
using System;
using System.Collections;
using ZWLibrary;

namespace ZWNesting
{
    class ZWNesting_HelpCFG
    {
        private static Hashtable _cfg;

        internal ZWNesting_HelpCFG()
        {
            if (null == _cfg)
            {
                _cfg = new Hashtable();
                this.load();
            }
        }

        protected void load()
        {
            try
            {
                string[] lines = System.IO.File.ReadAllLines(this.path());
                foreach (string line in lines)
                {
                    string[] f = line.Split('\t');
                    if (f.Length == 2)
                    {
                        // A repeated key makes Hashtable.Add throw, which ends the loop, so later
                        // lines are not loaded.
                        _cfg.Add(f[0], f[1]);
                    }
                }
            }
            catch (Exception e)
            {
                ZWPrinter.Print(e.Message);
            }
        }

        private string path()
        {
            return ZWNestingApp.Path() + "\\help.cfg";
        }

        public static string Get(string cfgname)
        {

            // The constructor performs the one-time load. A missing key returns an empty string.
            new ZWNesting_HelpCFG();

            if (_cfg == null)
            {
                return "";
            }

            object cfgvalue = _cfg[cfgname];
            if (null == cfgvalue)
            {
                return "";
            }

            return cfgvalue.ToString();

        }
    }
}

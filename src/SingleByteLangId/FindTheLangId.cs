/*
 * Reports, through the process exit code, whether the current thread's culture language belongs to
 * the group chosen by the first argument: "/sb" accepts de, es, fr and it, and "/db" accepts ko,
 * ja and zh. Main reads the language once through GetCurrentLang. A match exits with 1; anything
 * else, including a missing or unknown switch, exits with -1, after printing which code is used.
 */
using System;

namespace FindLang
{
    class Program
    {
        static void Main(string[] args)
        {
            bool retValue = false;
            string lang;
            // The switch is trimmed and lowercased, so " /SB " also selects this group.
            if (args != null && args.Length > 0 && args[0].Trim().ToLower().Equals("/sb"))
            {
                lang = GetCurrentLang();
                if (lang != null)
                {
                    // GetCurrentLang lowercases its result, so a culture of fr-FR arrives here as
                    // "fr" and sets retValue to true.
                    switch (lang)
                    {
                        case "de":
                        case "DE":
                        case "es":
                        case "ES":
                        case "fr":
                        case "FR":
                        case "it":
                        case "IT":
                            retValue = true;
                            break;
                        case "":
                        default:
                            retValue = false;
                            break;
                    }
                }
                else
                {
                    retValue = false;
                }
            }
            else if (args != null && args.Length > 0 && args[0].Trim().ToLower().Equals("/db"))
            {
                lang = GetCurrentLang();
                if (lang != null)
                {
                    // With culture ja-JP the value is "ja" and matches; fr-FR under "/db" falls to
                    // default and exits -1.
                    switch (lang)
                    {
                        case "ko":
                        case "KO":
                        case "ja":
                        case "Ja":
                        case "zh":
                        case "ZH":
                            retValue = true;
                            break;
                        case "":
                        default:
                            retValue = false;
                            break;
                    }
                }
                else
                {
                    retValue = false;
                }
            }
            // retValue stays false when neither switch is given, so running with no arguments
            // yields -1.
            if (retValue)
            {
                Console.WriteLine("exiting with 1");
                Environment.Exit(1);
            }
            else
            {
                Console.WriteLine("exiting with -1");
                Environment.Exit(-1);
            }
        }

        private static string GetCurrentLang()
        {
            // A failed culture read leaves this empty string, which both switches treat as no
            // match.
            string lang = string.Empty;
            try
            {
                lang = System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
                //in case, we get all uppercase or lowercase, convert it lower case
                lang = lang.Trim().ToLower();
                System.Console.WriteLine("Current Culture Name:" + lang);
            }
            catch (Exception)
            {
                //eat this exception
            }
            return lang;
        }
    }
}

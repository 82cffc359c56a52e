/*
 * Turns the command-line arguments into a .sop file path and a culture: the first argument is the
 * path and the second is a language tag, which falls back to English.
 */
using System;
using System.Globalization;

namespace Telririo.Shared.SopReader
{
    public class CommandLineArgumentReader
    {
        public string SopFilePath { get; private set; }
        public string Language { get; private set; }
        public CultureInfo Ci { get; private set; }
        public CultureInfo Culture { get; private set; }

        public CommandLineArgumentReader(string[] args)
        {
            try
            {
                SopFilePath = args.Length > 0 ? args[0] : string.Empty;
            }
            catch (Exception ex)
            {
                throw new ArgumentException("The .sop file path is not correct.", ex);
            }
            try
            {
                Language = args.Length > 1 ? args[1] : "en";
                Ci = new CultureInfo(Language);
            }
            catch (Exception)
            {
                // An unrecognised language tag makes CultureInfo throw, so "en" is used, while
                // Language keeps the rejected text.
                Ci = new CultureInfo("en");
            }
            // A neutral name such as "en" becomes a specific culture such as "en-US".
            Culture = CultureInfo.CreateSpecificCulture(Ci.Name);
        }
    }
}

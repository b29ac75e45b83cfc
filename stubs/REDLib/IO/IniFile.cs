// Stand-in for REDLib's settings reader: an INI file of [sections] and Key = Value lines.
using System;
using System.Collections.Generic;
using System.IO;

namespace REDLib.IO
{
    public class IniFile
    {
        private readonly Dictionary<String, String> Values = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase);

        public IniFile(String Path)
        {
            String Section = "";
            foreach (String Line in File.ReadAllLines(Path))
            {
                String Text = Line.Trim();
                if (Text.StartsWith("[") && Text.EndsWith("]"))
                    Section = Text.Substring(1, Text.Length - 2);
                else if (Text.Contains('=') && !Text.StartsWith(";"))
                    Values[Section + "/" + Text.Substring(0, Text.IndexOf('=')).Trim()] = Text.Substring(Text.IndexOf('=') + 1).Trim();
            }
        }

        public String GetString(String Section, String Key)
        {
            return Values[Section + "/" + Key];
        }

        public Int32 GetInt32(String Section, String Key)
        {
            return Int32.Parse(GetString(Section, Key));
        }
    }
}

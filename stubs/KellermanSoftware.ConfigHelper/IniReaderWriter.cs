// Stand-in for the maker's KellermanSoftware.ConfigHelper library: writes key=value settings into
// [section]s of an INI file, creating the file, the section or the key as needed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace KellermanSoftware.ConfigHelper
{
    public class IniReaderWriter
    {
        public void SaveSetting(string section, string key, string value, string iniFile)
        {
            List<string> lines = File.Exists(iniFile) ? File.ReadAllLines(iniFile).ToList() : new List<string>();
            string header = "[" + section + "]";
            int start = lines.FindIndex(l => l.Trim().Equals(header, StringComparison.OrdinalIgnoreCase));
            if (start < 0)
            {
                if (lines.Count > 0 && lines[lines.Count - 1].Trim().Length > 0)
                    lines.Add(string.Empty);
                lines.Add(header);
                lines.Add(key + "=" + value);
            }
            else
            {
                int end = start + 1;
                while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
                    end++;
                int keyLine = lines.FindIndex(start + 1, end - start - 1,
                    l => l.Split('=')[0].Trim().Equals(key, StringComparison.OrdinalIgnoreCase));
                if (keyLine >= 0)
                {
                    lines[keyLine] = key + "=" + value;
                }
                else
                {
                    while (end > start + 1 && lines[end - 1].Trim().Length == 0)
                        end--;
                    lines.Insert(end, key + "=" + value);
                }
            }

            File.WriteAllLines(iniFile, lines, new UTF8Encoding(false));
        }
    }
}

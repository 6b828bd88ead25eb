using System;
using System.Collections.Generic;
using System.IO;

namespace GaltaTra.Utils
{
    public class IniFile
    {
        private string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        public void IniWriteValue(string section, string key, string value)
        {
            // A missing file is read as empty and created by the write below.
            var lines = new List<string>(File.Exists(path) ? File.ReadAllLines(path) : new string[0]);

            // Where the line goes: the key's own line, else after the section's last non-blank line; -1 while the section is not found.
            int end = -1;
            bool inSection = false;

            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();

                if (line.StartsWith("["))
                {
                    inSection = string.Equals(line.Trim('[', ']', ' ', '\t'), section, StringComparison.OrdinalIgnoreCase);

                    if (inSection)
                    {
                        end = i + 1;
                    }
                }
                else if (inSection && line.Length > 0)
                {
                    int eq = line.IndexOf('=');

                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        // The key's line is taken out, and the insert below puts the new one in its place.
                        lines.RemoveAt(i);
                        end = i;
                        break;
                    }

                    end = i + 1;
                }
            }

            if (end < 0)
            {
                lines.Add("[" + section + "]");
                end = lines.Count;
            }

            lines.Insert(end, key + "=" + value);
            File.WriteAllLines(path, lines);
        }
    }
}

using System.Collections.Generic;
using System.IO;

namespace JungleTimer
{
    // --- init file: "[section]" lines, each followed by its "key=value" lines
    class InitFile
    {
        private string path;

        public InitFile(string path)
        {
            this.path = path;
        }

        // --- value of the key ("" if the file, the section or the key is missing)
        public string Read(string section, string key)
        {
            List<string> lines = Lines();
            int end;
            int at = Find(lines, section, key, out end);

            if (at < 0)
                return "";

            return lines[at].Substring(lines[at].IndexOf('=') + 1).Trim();
        }

        // --- replace the key's value, or add the key (and its section); the file and its folder are created
        public void Write(string section, string key, string value)
        {
            List<string> lines = Lines();
            int end;
            int at = Find(lines, section, key, out end);

            if (at >= 0)
                lines[at] = key + "=" + value;
            else if (end >= 0)
                lines.Insert(end, key + "=" + value);
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }

            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, lines.ToArray());
        }

        private List<string> Lines()
        {
            List<string> lines = new List<string>();

            if (File.Exists(path))
                lines.AddRange(File.ReadAllLines(path));

            return lines;
        }

        // --- line of the key in the section (-1 if missing); end: the line after the section (-1 if missing)
        private int Find(List<string> lines, string section, string key, out int end)
        {
            string current = null;
            end = -1;

            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                int equals = line.IndexOf('=');

                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2);
                    if (current == section)
                        end = i + 1;
                }
                else if (current == section && line != "")
                {
                    end = i + 1;
                    if (equals > 0 && line.Substring(0, equals).Trim() == key)
                        return i;
                }
            }

            return -1;
        }
    }
}

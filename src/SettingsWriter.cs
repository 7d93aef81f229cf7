using System.Collections.Generic;
using System.IO;

/// <summary>
/// Reads and writes "key=value" lines under "[section]" headers in the settings file.
/// </summary>
public sealed class SettingsWriter
{
    private readonly string path;

    public SettingsWriter(string path)
    {
        this.path = path;
    }

    /// <summary>
    /// Replaces the key's line in the section, or adds it (and the section) when it is missing.
    /// </summary>
    public void WriteValue(string section, string key, string value)
    {
        List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        int sectionLine = lines.IndexOf("[" + section + "]");
        if (sectionLine < 0)
        {
            lines.Add("[" + section + "]");
            lines.Add(key + "=" + value);
        }
        else
        {
            int line = FindKey(lines, sectionLine, key);
            if (line < 0)
            {
                lines.Insert(sectionLine + 1, key + "=" + value);
            }
            else
            {
                lines[line] = key + "=" + value;
            }
        }
        File.WriteAllLines(path, lines.ToArray());
    }

    /// <summary>
    /// Null when the file, the section or the key is missing.
    /// </summary>
    public string ReadValue(string section, string key)
    {
        if (!File.Exists(path))
        {
            return null;
        }
        List<string> lines = new List<string>(File.ReadAllLines(path));
        int sectionLine = lines.IndexOf("[" + section + "]");
        int line = sectionLine < 0 ? -1 : FindKey(lines, sectionLine, key);
        return line < 0 ? null : lines[line].Substring(key.Length + 1);
    }

    private static int FindKey(List<string> lines, int sectionLine, string key)
    {
        for (int i = sectionLine + 1; i < lines.Count && !lines[i].StartsWith("["); i++)
        {
            if (lines[i].StartsWith(key + "="))
            {
                return i;
            }
        }
        return -1;
    }
}

/*
 * Keeps a key=value text file in the ini format, rereading the whole file on every get and set.
 * Both paths call FindKey to find the key line and the end of its section. A set then replaces or
 * inserts one line and rewrites the entire file. No state is held between calls besides the path.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BomEasySettingWizard.Common
{
    /// <summary>
    /// ini ファイルの読み書き。セクション名とキー名は大文字小文字を区別しない。
    /// 書き込みはその場でファイルに反映する（ファイルがなければ作成する）。
    /// </summary>
    public class IniFileUtil
    {
        private readonly string _path;

        public IniFileUtil(string path)
        {
            _path = path;
        }

        /// <summary>
        /// 取得：値、キーがなければ空文字列。設定：キーがなければセクションの最後に追加する
        /// </summary>
        public string this[string section, string key]
        {
            get
            {
                return GetValue(section, key, "");
            }
            set
            {
                var lines = ReadLines();
                int sectionEnd;
                // sectionEnd is filled even when the key is missing, and it decides where a new
                // line goes.
                int index = FindKey(lines, section, key, out sectionEnd);
                if (0 <= index)
                {
                    // The whole line is rebuilt, so the key takes the caller's casing and any
                    // indentation is dropped.
                    lines[index] = key + "=" + value;
                }
                else
                {
                    if (sectionEnd < 0)
                    {
                        lines.Add("[" + section + "]");
                        sectionEnd = lines.Count;
                    }
                    // With "[A]","x=1","","[B]" and a new key y in A, sectionEnd is 2, so y lands
                    // before the blank line.
                    lines.Insert(sectionEnd, key + "=" + value);
                }
                File.WriteAllLines(_path, lines);
            }
        }

        public string GetValue(string section, string key, string defaultValue)
        {
            var lines = ReadLines();
            int sectionEnd;
            int index = FindKey(lines, section, key, out sectionEnd);
            if (index < 0)
            {
                return defaultValue;
            }
            string line = lines[index];
            // Only the first '=' splits, so "a = b=c" gives "b=c".
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        private List<string> ReadLines()
        {
            // A missing file reads as empty, so the first set creates it.
            if (!File.Exists(_path))
            {
                return new List<string>();
            }
            return new List<string>(File.ReadAllLines(_path));
        }

        /// <summary>
        /// キーの行番号、なければ -1。sectionEnd はセクションの最後の項目の次の行（セクションがなければ -1）
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // If a section header repeats, later copies are searched too and sectionEnd
                    // follows the last one.
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        sectionEnd = i + 1;
                    }
                    continue;
                }
                // Only ';' marks a comment here.
                if (!inSection || line.Length == 0 || line.StartsWith(";"))
                {
                    continue;
                }
                // Lines without '=' still count as items and move sectionEnd.
                sectionEnd = i + 1;
                int pos = line.IndexOf('=');
                // A line starting with '=' never matches.
                if (0 < pos && string.Equals(line.Substring(0, pos).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}

// A stand-in for Microsoft SQL Server, for tests and the example only.
// Splits a T-SQL batch into statements and IF [NOT] EXISTS blocks, and rewrites the few
// T-SQL forms the library sends into SQLite. Everything else goes to SQLite as it is.
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

abstract record Node;
sealed record Statement(string Sql) : Node;
sealed record IfExists(bool Not, string Condition, List<Node> Then, List<Node> Else) : Node;

static class TSql
{
    /// <summary>Parses a batch: statements end at ';', at the END of a block, or at the end of the text.</summary>
    public static List<Node> Parse(string sql)
    {
        int pos = 0;
        return ParseBlock(sql, ref pos, inBlock: false);
    }

    static List<Node> ParseBlock(string s, ref int pos, bool inBlock)
    {
        var nodes = new List<Node>();
        while (true)
        {
            SkipSpace(s, ref pos, semicolons: true);
            if (pos >= s.Length)
            {
                if (inBlock) throw new FormatException("Incorrect syntax: BEGIN without END.");
                return nodes;
            }
            if (inBlock && IsKeyword(s, pos, "END"))
            {
                pos += 3;
                return nodes;
            }
            if (IsKeyword(s, pos, "IF")) nodes.Add(ParseIf(s, ref pos));
            else nodes.Add(new Statement(ReadStatement(s, ref pos)));
        }
    }

    // IF [NOT] EXISTS ( subquery ) BEGIN ... END [ELSE BEGIN ... END]
    static IfExists ParseIf(string s, ref int pos)
    {
        pos += 2;
        SkipSpace(s, ref pos);
        bool not = TryKeyword(s, ref pos, "NOT");
        SkipSpace(s, ref pos);
        if (!TryKeyword(s, ref pos, "EXISTS")) throw new FormatException("Incorrect syntax near 'IF': only IF [NOT] EXISTS (...) is supported.");
        SkipSpace(s, ref pos);
        if (pos >= s.Length || s[pos] != '(') throw new FormatException("Incorrect syntax near 'EXISTS'.");
        int start = pos + 1, depth = 0;
        while (true)
        {
            if (pos >= s.Length) throw new FormatException("Incorrect syntax: missing ')'.");
            int skipped = SkipQuoted(s, pos);
            if (skipped != pos) { pos = skipped; continue; }
            if (s[pos] == '(') depth++;
            else if (s[pos] == ')' && --depth == 0) break;
            pos++;
        }
        string condition = s.Substring(start, pos - start);
        pos++;
        List<Node> then = ParseBeginEnd(s, ref pos);
        List<Node> otherwise = new();
        int afterThen = pos;
        SkipSpace(s, ref pos, semicolons: true);
        if (TryKeyword(s, ref pos, "ELSE")) otherwise = ParseBeginEnd(s, ref pos);
        else pos = afterThen;
        return new IfExists(not, condition, then, otherwise);
    }

    static List<Node> ParseBeginEnd(string s, ref int pos)
    {
        SkipSpace(s, ref pos);
        if (!TryKeyword(s, ref pos, "BEGIN")) throw new FormatException("Incorrect syntax: BEGIN expected after IF or ELSE.");
        return ParseBlock(s, ref pos, inBlock: true);
    }

    /// <summary>Reads one statement up to ';' (consumed), a block's END (not consumed) or the end.</summary>
    static string ReadStatement(string s, ref int pos)
    {
        int start = pos, caseDepth = 0;
        while (pos < s.Length)
        {
            int skipped = SkipQuoted(s, pos);
            if (skipped != pos) { pos = skipped; continue; }
            char c = s[pos];
            if (c == ';')
            {
                pos++;
                return s.Substring(start, pos - 1 - start);
            }
            if (char.IsLetter(c) || c == '_' || c == '@')
            {
                int end = pos;
                while (end < s.Length && (char.IsLetterOrDigit(s[end]) || s[end] == '_' || s[end] == '@' || s[end] == '$')) end++;
                string word = s.Substring(pos, end - pos);
                if (word.Equals("CASE", StringComparison.OrdinalIgnoreCase)) caseDepth++;
                else if (word.Equals("END", StringComparison.OrdinalIgnoreCase))
                {
                    if (caseDepth == 0) break;
                    caseDepth--;
                }
                pos = end;
                continue;
            }
            pos++;
        }
        return s.Substring(start, pos - start);
    }

    /// <summary>If a string literal, quoted name or comment starts at pos, the index after it; else pos.</summary>
    static int SkipQuoted(string s, int pos)
    {
        char c = s[pos];
        if (c == '-' && pos + 1 < s.Length && s[pos + 1] == '-')
        {
            int end = s.IndexOf('\n', pos);
            return end < 0 ? s.Length : end + 1;
        }
        if (c == '/' && pos + 1 < s.Length && s[pos + 1] == '*')
        {
            int end = s.IndexOf("*/", pos + 2, StringComparison.Ordinal);
            return end < 0 ? s.Length : end + 2;
        }
        char close = c switch { '\'' => '\'', '"' => '"', '[' => ']', _ => '\0' };
        if (close == '\0') return pos;
        int i = pos + 1;
        while (i < s.Length)
        {
            if (s[i] == close)
            {
                if (i + 1 < s.Length && s[i + 1] == close) { i += 2; continue; } // doubled: '' or ]]
                return i + 1;
            }
            i++;
        }
        return s.Length;
    }

    static void SkipSpace(string s, ref int pos, bool semicolons = false)
    {
        while (pos < s.Length)
        {
            if (char.IsWhiteSpace(s[pos]) || (semicolons && s[pos] == ';')) { pos++; continue; }
            int skipped = SkipQuoted(s, pos);
            if (skipped != pos && (s[pos] == '-' || s[pos] == '/')) { pos = skipped; continue; } // comments only
            return;
        }
    }

    static bool IsKeyword(string s, int pos, string keyword) =>
        string.Compare(s, pos, keyword, 0, keyword.Length, StringComparison.OrdinalIgnoreCase) == 0
        && (pos + keyword.Length >= s.Length || !(char.IsLetterOrDigit(s[pos + keyword.Length]) || s[pos + keyword.Length] == '_'));

    static bool TryKeyword(string s, ref int pos, string keyword)
    {
        if (!IsKeyword(s, pos, keyword)) return false;
        pos += keyword.Length;
        return true;
    }

    // --- rewrites -------------------------------------------------------------------------

    static readonly (Regex Pattern, string Replacement)[] Rewrites =
    {
        // ID INTEGER identity(1,1) PRIMARY KEY: an auto-numbered key that does not reuse numbers.
        (new Regex(@"\bINTEGER\s+identity\s*\(\s*1\s*,\s*1\s*\)\s*PRIMARY\s+KEY\b", RegexOptions.IgnoreCase),
            "INTEGER PRIMARY KEY AUTOINCREMENT"),
        // sysobjects: the user tables, with type 'U'; names compare without case, as on SQL Server.
        (new Regex(@"\bsysobjects\b", RegexOptions.IgnoreCase),
            "(select name collate nocase as name, 'U' as type from sqlite_master where type = 'table' and substr(name, 1, 7) <> 'sqlite_')"),
        (new Regex(@"\bConvert\s*\(\s*Nvarchar\s*\(\s*MAX\s*\)\s*,\s*([^()]+?)\s*\)", RegexOptions.IgnoreCase),
            "CAST($1 AS TEXT)"),
        (new Regex(@"\bGetDate\s*\(\s*\)", RegexOptions.IgnoreCase),
            "datetime('now','localtime')"),
    };

    static readonly Regex TruncatePattern =
        new(@"^\s*Truncate\s+table\s+(\[(?:[^\]]|\]\])*\]|[^\s;]+)\s*$", RegexOptions.IgnoreCase);

    /// <summary>For TRUNCATE TABLE, the table as written ([name] or name); otherwise null.</summary>
    public static string TruncatedTable(string sql)
    {
        Match m = TruncatePattern.Match(sql);
        return m.Success ? m.Groups[1].Value : null;
    }

    /// <summary>[a]]b] → a]b; a plain name stays as it is.</summary>
    public static string Unquote(string name) =>
        name.StartsWith('[') && name.EndsWith(']') ? name[1..^1].Replace("]]", "]") : name;

    /// <summary>Applies the rewrites outside string literals.</summary>
    public static string Rewrite(string sql)
    {
        var result = new StringBuilder();
        int pos = 0;
        while (pos < sql.Length)
        {
            int quote = sql.IndexOf('\'', pos);
            string code = quote < 0 ? sql.Substring(pos) : sql.Substring(pos, quote - pos);
            foreach (var (pattern, replacement) in Rewrites) code = pattern.Replace(code, replacement);
            result.Append(code);
            if (quote < 0) break;
            pos = SkipQuoted(sql, quote);
            result.Append(sql, quote, pos - quote);
        }
        return result.ToString();
    }
}

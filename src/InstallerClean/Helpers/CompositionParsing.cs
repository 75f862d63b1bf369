/*
 * Both splitters return null when their marker is absent, and otherwise return the surrounding
 * text with the marker itself removed.
 */
namespace InstallerClean.Helpers;

public static class CompositionParsing
{
    public static SubstringSplit? SplitAtSubstring(string raw, string substring)
    {
        if (string.IsNullOrEmpty(substring))
        {
            return null;
        }

        // This finds the first ordinal match and trims only the prefix. For example, splitting
        // "Click here now" at "here" gives "Click" and " now", keeping the leading space.
        var splitIndex = raw.IndexOf(substring, StringComparison.Ordinal);
        if (splitIndex < 0)
        {
            return null;
        }

        return new(
            raw[..splitIndex].TrimEnd(),
            raw[(splitIndex + substring.Length)..]);
    }

    public static BracketSplit? SplitAtBracketedPhrase(string raw)
    {
        int openIndex = raw.IndexOf('[');
        // The ']' is searched for only after the first '[', and there is no nesting. For example,
        // "a]b[c]d" gives "a]b", "c" and "d", and "[]" gives empty link text.
        int closeIndex = openIndex >= 0 ? raw.IndexOf(']', openIndex + 1) : -1;
        if (openIndex < 0 || closeIndex < 0)
        {
            return null;
        }

        return new(
            raw[..openIndex],
            raw[(openIndex + 1)..closeIndex],
            raw[(closeIndex + 1)..]);
    }
}

public sealed record SubstringSplit(string Prefix, string Suffix);

public sealed record BracketSplit(string Prefix, string LinkText, string Suffix);

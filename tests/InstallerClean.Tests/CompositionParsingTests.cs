/*
 * Tests CompositionParsing. SplitAtSubstring cuts text around a marker, drops the marker and trims
 * only the prefix. SplitAtBracketedPhrase cuts at the first '[' … ']' pair.
 */
using InstallerClean.Helpers;

namespace InstallerClean.Tests;

public class CompositionParsingTests
{
    [Fact]
    public void SplitAtSubstringDropsTheMarkerAndTrimsOnlyThePrefix()
    {
        Assert.Equal(new SubstringSplit("Click", " now"), CompositionParsing.SplitAtSubstring("Click here now", "here"));
        Assert.Null(CompositionParsing.SplitAtSubstring("Click now", "here"));
        // An empty marker gives null rather than splitting at the start of the text.
        Assert.Null(CompositionParsing.SplitAtSubstring("Click now", ""));
    }

    [Fact]
    public void SplitAtBracketedPhraseTakesTheFirstBracketPair()
    {
        // A ']' that comes before any '[' stays in the prefix; the pair used is "[c]".
        Assert.Equal(new BracketSplit("a]b", "c", "d"), CompositionParsing.SplitAtBracketedPhrase("a]b[c]d"));
        Assert.Null(CompositionParsing.SplitAtBracketedPhrase("a [b"));
        Assert.Null(CompositionParsing.SplitAtBracketedPhrase("a b"));
    }
}

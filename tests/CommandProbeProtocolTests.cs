/*
 * xUnit theories test each protocol validator at its length limits and against sample characters,
 * padding values as the class comment describes. A final fact pins down how invocation records
 * compare.
 */
using System.Linq;
using Xunit;
using static Selledex.Valheim.Companion.Protocol.CommandProbeProtocol;

namespace Selledex.Valheim.Companion.Protocol.Tests;

// Each value is padded with 'a' to padTo characters; padTo 0 leaves it as it is.
public class CommandProbeProtocolTests
{
    [Theory]
    [InlineData("a-z_09", 0, true)]
    [InlineData("a", MaximumCommandCharacters, true)]
    [InlineData("a", MaximumCommandCharacters + 1, false)]
    [InlineData("Abc", 0, false)]
    [InlineData("a b", 0, false)]
    [InlineData(null, 0, false)]
    public void CommandNames(string? value, int padTo, bool expected)
        => Assert.Equal(expected, IsCommandName(value?.PadRight(padTo, 'a')));

    [Theory]
    [InlineData("Abc-09", 0, true)]
    [InlineData("a_b", 0, false)]
    [InlineData("a", MaximumInvocationIdCharacters + 1, false)]
    [InlineData("", 0, false)]
    public void InvocationIds(string? value, int padTo, bool expected)
        => Assert.Equal(expected, IsInvocationId(value?.PadRight(padTo, 'a')));

    [Theory]
    [InlineData("héllo/Ü_1", 0, true)]
    [InlineData("a b", 0, false)]
    [InlineData("a\u0001b", 0, false)]
    [InlineData("a", MaximumArgumentCharacters, true)]
    [InlineData("a", MaximumArgumentCharacters + 1, false)]
    [InlineData(null, 0, false)]
    public void Arguments(string? value, int padTo, bool expected)
        => Assert.Equal(expected, IsArgument(value?.PadRight(padTo, 'a')));

    [Fact]
    public void RecordsCompareListsByReference()
    {
        var arguments = new[] { "x" };
        var invocation = new CommandProbeInvocation("id", "spawn", arguments);
        // The same array instance in both records compares equal, while a copy with identical
        // contents does not.
        Assert.Equal(invocation, new CommandProbeInvocation("id", "spawn", arguments));
        Assert.NotEqual(invocation, new CommandProbeInvocation("id", "spawn", arguments.ToArray()));
    }
}

/*
 * Size limits and validation predicates for command-probe values; command names and invocation ids
 * share one character check that differs only in length cap and whether uppercase or underscore is
 * allowed.
 */
using System;
using System.Linq;

namespace Selledex.Valheim.Companion.Protocol;

/// <summary>Limits and validation rules for command-probe data.</summary>
public static class CommandProbeProtocol
{
    public const string MarkerFileName = "selledex-command-probe.txt";
    public const string DefaultRootCommand = "selledex";
    public const string SubmittedStatus = "submitted";
    public const int MaximumInvocationIdCharacters = 32;
    public const int MaximumCommandCharacters = 32;
    public const int MaximumArguments = 8;
    public const int MaximumArgumentCharacters = 64;
    public const int MaximumCatalogCommands = 64;
    public const int MaximumLineCharacters = 256;

    /// <summary>
    /// Allows lowercase ASCII letters, digits, hyphen and underscore, so "probe_run" passes but
    /// "Probe" fails.
    /// </summary>
    public static bool IsCommandName(string? value) => IsToken(value, MaximumCommandCharacters, allowUpper: false, allowUnderscore: true);
    /// <summary>
    /// Allows uppercase but not underscore, so "Ab-12" passes and "a_b" fails.
    /// </summary>
    public static bool IsInvocationId(string? value) => IsToken(value, MaximumInvocationIdCharacters, allowUpper: true, allowUnderscore: false);
    /// <summary>
    /// Accepts any non-empty string of at most 64 characters with no control or whitespace
    /// character, so punctuation and non-ASCII letters pass.
    /// </summary>
    public static bool IsArgument(string? value) => !string.IsNullOrEmpty(value)
        && value.Length <= MaximumArgumentCharacters
        && value.All(c => !char.IsControl(c) && !char.IsWhiteSpace(c));

    /// <summary>
    /// Rejects null or empty input before checking each character; the letter ranges cover ASCII
    /// only.
    /// </summary>
    private static bool IsToken(string? value, int maximum, bool allowUpper, bool allowUnderscore = true)
        => !string.IsNullOrEmpty(value)
            && value.Length <= maximum
            && value.All(c => c is >= 'a' and <= 'z' || c is >= '0' and <= '9' || c == '-'
                || allowUnderscore && c == '_'
                || allowUpper && c is >= 'A' and <= 'Z');
}

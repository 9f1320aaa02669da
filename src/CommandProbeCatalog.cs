/*
 * Immutable records for a revisioned list of command names, one invocation with its arguments, and
 * a status receipt keyed by invocation id.
 */
using System.Collections.Generic;

namespace Selledex.Valheim.Companion.Protocol;

public sealed record CommandProbeCatalog(long Revision, IReadOnlyList<string> Commands);
public sealed record CommandProbeInvocation(string InvocationId, string Command, IReadOnlyList<string> Arguments);
public sealed record CommandProbeReceipt(string InvocationId, string Status);

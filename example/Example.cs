/*
 * Checks a command name, invocation id and arguments from the command line against the protocol's
 * rules and prints every failure. Only when all pass does it build and print an invocation.
 */
#:project ../src/Selledex.Valheim.Companion.Protocol.csproj
using Selledex.Valheim.Companion.Protocol;
using static Selledex.Valheim.Companion.Protocol.CommandProbeProtocol;

if (args.Length < 2)
{
    Console.WriteLine("usage: <command> <invocation-id> [arguments...]");
    return 1;
}
// With exactly two inputs this slice is empty, so the count and argument checks pass; for example,
// "spawn abc" prints "abc: spawn []".
var arguments = args[2..];
var failures = new List<string>();
if (!IsCommandName(args[0])) failures.Add($"invalid command: {args[0]}");
if (!IsInvocationId(args[1])) failures.Add($"invalid invocation id: {args[1]}");
if (arguments.Length > MaximumArguments) failures.Add($"too many arguments: {arguments.Length}");
// Each bad argument gets its own message, so one run reports every failure rather than stopping at
// the first.
failures.AddRange(arguments.Where(a => !IsArgument(a)).Select(a => $"invalid argument: {a}"));
failures.ForEach(Console.WriteLine);
if (failures.Count > 0) return 1;

var invocation = new CommandProbeInvocation(args[1], args[0], arguments);
Console.WriteLine($"{invocation.InvocationId}: {invocation.Command} [{string.Join(", ", invocation.Arguments)}]");
return 0;

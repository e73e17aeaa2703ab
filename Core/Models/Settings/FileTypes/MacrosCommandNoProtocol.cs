/*
 * Pairs a command name with the content it sends without a protocol.
 */
namespace Core.Models.Settings.FileTypes;

public class MacrosCommandNoProtocol
{
    public string Name { get; set; } = null!;

    public NoProtocolCommandContent Content { get; set; } = null!;
}

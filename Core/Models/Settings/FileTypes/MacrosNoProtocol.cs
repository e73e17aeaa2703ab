/*
 * A list of macros that have no protocol; their additional data is typed object.
 */
using Core.Models.Settings.DataTypes;

namespace Core.Models.Settings.FileTypes;

/// <summary>
/// 無協定巨集檔
/// </summary>
public class MacrosNoProtocol
{
    public List<MacrosContent<object, MacrosCommandNoProtocol>> Items { get; set; } = [];
}

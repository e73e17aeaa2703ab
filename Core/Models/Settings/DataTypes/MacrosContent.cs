/*
 * Generic macro record in which TAdditional carries the data shared by its commands and TCommand
 * is the command type. Commands starts as an empty list.
 */
namespace Core.Models.Settings.DataTypes;

/// <summary>
/// 一個巨集: 名稱, 共用資料及指令清單
/// </summary>
public class MacrosContent<TAdditional, TCommand>
{
    public string MacrosName { get; set; } = null!;

    public string? Sender { get; set; }

    public TAdditional AdditionalData { get; set; } = default!;

    public List<TCommand> Commands { get; set; } = [];
}

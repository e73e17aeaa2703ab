/*
 * Exercises the macro editor view model. Commands are added, renamed, selected, removed and
 * validated on save, then written to a temporary settings directory and read back by a new editor.
 * A macro command is also run against the TCP Modbus slave with the common slave id. MainWindow_VM
 * supplies the ModbusClient the editor sends through, and its connect command has to run before a
 * macro reaches the device.
 */
using CoreBus.ViewModels.Macros.EditMacros;
using DeviceStandIn;
using ReactiveUI.Primitives;
using ViewModels;

namespace Tests;

public class MacrosTests
{
    [Fact]
    public async Task Commands_AddedEditedRemovedSavedAndLoadedBack()
    {
        // A fresh temporary directory keeps the macros saved by this test apart from any others.
        var settings = new AppSettings(Directory.CreateTempSubdirectory().FullName);
        var main = new MainWindow_VM(settings, () => Task.FromResult<string[]>([]), _ => Task.CompletedTask);
        var editor = new EditMacrosViewModel(settings, main.ModbusClient);
        Assert.Equal("Макрос 1", editor.MacrosName);

        await editor.Command_AddCommand.Execute().ToTask();
        var write = editor.SelectedCommand!;
        write.Name = "Запись";
        // Function index 7 with four data bytes and two registers; the loaded command is compared
        // against these values later.
        write.SelectedFunctionIndex = 7;
        write.WriteData = "00 2A 00 2B";
        write.NumberOfWriteRegisters = "2";
        Assert.Equal("Запись", editor.Commands[0].Name);
        await editor.Command_AddCommand.Execute().ToTask();
        await editor.Command_AddCommand.Execute().ToTask();
        // A newly added command becomes the selected one.
        Assert.True(editor.Commands[2].IsSelected);
        await editor.Commands[1].RemoveCommand.Execute().ToTask();
        await editor.Commands[0].EditCommand.Execute().ToTask();
        Assert.Same(write, editor.SelectedCommand);
        // Removing the middle command and then editing the first moves the selection back to the
        // first command and clears it from the others.
        Assert.False(editor.Commands[1].IsSelected);

        write.Address = "XYZ";
        await editor.Command_Save.Execute().ToTask();
        Assert.Equal("Запись: Неверный адрес: XYZ", editor.Message);
        // An invalid address stops the save, the message names the command, and nothing is
        // written, so a new editor loads no commands.
        Assert.Empty(new EditMacrosViewModel(settings, main.ModbusClient).Commands);

        write.Address = "0010";
        editor.CommonSlaveId.UseCommonSlaveId = true;
        editor.CommonSlaveId.CommonSlaveId = "2A";
        await editor.Command_Save.Execute().ToTask();
        Assert.Equal("Сохранено", editor.Message);

        var loaded = new EditMacrosViewModel(settings, main.ModbusClient);
        // The third command keeps its default name 'Команда 3' after the second is removed, so
        // default names follow the order of creation, not the position.
        Assert.Equal(["Запись", "Команда 3"], loaded.Commands.Select(command => command.Name));
        var command = loaded.Commands[0].Command;
        // The fields come back as the text that was entered.
        Assert.Equal(("0010", 7, "00 2A 00 2B", "2"), (command.Address, command.SelectedFunctionIndex, command.WriteData, command.NumberOfWriteRegisters));
        Assert.Equal(("2A", true), (loaded.CommonSlaveId.CommonSlaveId, loaded.CommonSlaveId.UseCommonSlaveId));
    }

    [Fact]
    public async Task Run_SendsWithTheCommonSlaveId()
    {
        await using var device = Device.Tcp(new ModbusSlave().ServeTcpAsync);
        var main = new MainWindow_VM(NoProtocolTests.Settings(device), () => Task.FromResult<string[]>([]), _ => Task.CompletedTask);
        var editor = new EditMacrosViewModel(main.Settings, main.ModbusClient);
        await editor.Command_AddCommand.Execute().ToTask();
        var item = editor.Commands[0];
        editor.CommonSlaveId.UseCommonSlaveId = true;
        editor.CommonSlaveId.CommonSlaveId = "11";

        // Before connecting, running the command only sets the no-connection message.
        await item.RunCommand.Execute().ToTask();
        Assert.Equal("Нет соединения с устройством", editor.Message);

        await main.Command_Connect.Execute().ToTask();
        await item.RunCommand.Execute().ToTask();

        Assert.Equal("Ответ получен, функция 03", editor.Message);
        // Item 6 of the request and response lists is the slave id byte after the six MBAP bytes.
        // The common id 0x11 replaces the command's own id, and the slave echoes it back.
        Assert.Equal("11", main.ModbusClient.LastRequest.RequestResponseItems[6].RequestData);
        Assert.Equal("11", main.ModbusClient.LastRequest.RequestResponseItems[6].ResponseData);
        // The one read result lands in the binary view as a single item.
        Assert.Single(main.ModbusClient.Binary.Items);
        main.Connection.Close();
    }
}

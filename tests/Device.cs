/*
 * Runs the Modbus or echo server inside the test process and hands out DeviceConnection objects
 * aimed at it through one DeviceData settings object. Tcp uses the free loopback port chosen when
 * the settings are built and serves there until disposal cancels the listener. SerialAsync starts
 * socat, waits for both pseudo-terminal links, serves on end B, and points the settings at end A.
 */
using Core.Models.Connection;
using Core.Models.Settings.FileTypes;
using DeviceStandIn;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace Tests;

/// <summary>
/// The device stand-in, started in this process for a test: over TCP on a free port of 127.0.0.1,
/// or on one end of a socat pseudo-terminal pair, whose other end the program opens.
/// </summary>
public sealed class Device : IAsyncDisposable
{
    /// <summary>
    /// Cancelling it stops the TCP accept loop that Tcp starts.
    /// </summary>
    private readonly CancellationTokenSource _stop = new();
    private Process? _socat;
    private Stream? _serial;

    /// <summary>
    /// Defaults to Ethernet; SerialAsync switches TypeOfConnection and sets the port path later.
    /// Tests may change fields such as TimeoutRead before calling ConnectAsync.
    /// </summary>
    public DeviceData Settings { get; } = new()
    {
        TypeOfConnection = ConnectionType.Ethernet,
        Connection_IP = new IP_Info { IP_Address = "127.0.0.1", Port = FreePort().ToString() },
        Connection_SerialPort = new SerialPort_Info { BaudRate = "9600", BaudRate_Custom = "", Parity = "None", DataBits = "8", StopBits = "One" },
        GlobalEncoding = "utf-8",
        TimeoutWrite = "500",
        TimeoutRead = "2000",
        FloatNumberFormat = ""
    };

    public static Device Tcp(Func<Stream, Task> serve)
    {
        var device = new Device();
        // The serving task is not awaited; it runs until DisposeAsync cancels the token.
        _ = Program.ServeTcpAsync(int.Parse(device.Settings.Connection_IP.Port), serve, device._stop.Token);
        return device;
    }

    public static async Task<Device> SerialAsync(Func<Stream, Task> serve)
    {
        var device = new Device();
        // A Guid suffix keeps the link names unique for each test.
        var name = Path.Combine(Path.GetTempPath(), "ttyTest" + Guid.NewGuid().ToString("N")[..8]);
        device._socat = Process.Start("socat", $"pty,raw,echo=0,link={name}A pty,raw,echo=0,link={name}B");
        // Polls until socat has created both links, because opening end B before its link exists
        // would fail.
        while (!File.Exists(name + "A") || !File.Exists(name + "B"))
            await Task.Delay(20);

        device._serial = Program.OpenSerial(name + "B");
        _ = serve(device._serial);
        device.Settings.TypeOfConnection = ConnectionType.SerialPort;
        device.Settings.Connection_SerialPort.Port = name + "A";
        return device;
    }

    public async Task<DeviceConnection> ConnectAsync()
    {
        var connection = new DeviceConnection();
        await connection.OpenAsync(Settings);
        return connection;
    }

    public static int FreePort()
    {
        // Binding to port 0 lets the system pick an unused port, which is read back and then
        // released.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public async ValueTask DisposeAsync()
    {
        // Stops the accept loop, ends socat, then closes the serial stream, in that order.
        _stop.Cancel();
        _socat?.Kill();
        if (_serial != null)
            await _serial.DisposeAsync();
    }
}

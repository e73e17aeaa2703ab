// Stand-in for the device: this machine has none. A Modbus slave over an in-memory table of
// 65536 coils and 65536 registers (all zero at start), or a raw echo, on a TCP port of
// 127.0.0.1 or on a serial device path (one end of a socat pseudo-terminal pair).
//
//   DeviceStandIn modbus-tcp PORT | modbus-rtu PATH | echo-tcp PORT | echo-serial PATH
using System.Net;
using System.Net.Sockets;

namespace DeviceStandIn;

public static class Program
{
    public static async Task<int> Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: DeviceStandIn modbus-tcp PORT | modbus-rtu PATH | echo-tcp PORT | echo-serial PATH");
            return 2;
        }

        Console.WriteLine($"device stand-in: {args[0]} {args[1]}");
        switch (args[0])
        {
            case "modbus-tcp": await ServeTcpAsync(int.Parse(args[1]), new ModbusSlave().ServeTcpAsync); break;
            case "modbus-rtu": await new ModbusSlave().ServeRtuAsync(OpenSerial(args[1])); break;
            case "echo-tcp": await ServeTcpAsync(int.Parse(args[1]), EchoAsync); break;
            case "echo-serial": await EchoAsync(OpenSerial(args[1])); break;
            default: Console.Error.WriteLine($"unknown mode {args[0]}"); return 2;
        }
        return 0;
    }

    /// <summary>
    /// A serial device path, such as a socat pseudo-terminal, opened for reading and writing.
    /// </summary>
    public static Stream OpenSerial(string path) => new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1, FileOptions.Asynchronous);

    /// <summary>
    /// Accepts clients on 127.0.0.1:port and serves each on its own task until cancelled.
    /// </summary>
    public static async Task ServeTcpAsync(int port, Func<Stream, Task> serve, CancellationToken cancel = default)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        try
        {
            while (true)
            {
                var client = await listener.AcceptTcpClientAsync(cancel);
                _ = Task.Run(async () =>
                {
                    using (client)
                        await serve(client.GetStream());
                });
            }
        }
        finally
        {
            listener.Stop();
        }
    }

    /// <summary>
    /// Sends back every byte it receives.
    /// </summary>
    public static async Task EchoAsync(Stream stream)
    {
        var buffer = new byte[4096];
        int count;
        while ((count = await stream.ReadAsync(buffer)) > 0)
            await stream.WriteAsync(buffer.AsMemory(0, count));
    }
}

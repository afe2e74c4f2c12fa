using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CLTS;
using Xunit;

// Common and EventTrans are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The test side of one link: a loopback listener and the connection CLTS opens to it.</summary>
public class Peer
{
    TcpListener listener;
    TcpClient client;
    public readonly int Port;

    public Peer() : this(0) { }

    public Peer(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    public NetworkStream Stream
    {
        get
        {
            if (client == null)
            {
                var accept = listener.AcceptTcpClientAsync();
                Assert.True(accept.Wait(15000), "no connection on port " + Port);
                client = accept.Result;
                client.ReceiveTimeout = 10000;
            }
            return client.GetStream();
        }
    }

    public void Send(string text)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(text);
        Stream.Write(bytes, 0, bytes.Length);
    }

    public string Read(int count)
    {
        byte[] bytes = new byte[count];
        for (int got = 0; got < count; )
        {
            int n = Stream.Read(bytes, got, count - got);
            if (n <= 0) throw new IOException("link closed");
            got += n;
        }
        return Encoding.ASCII.GetString(bytes);
    }

    /// <summary>Reads what is there now and throws it away.</summary>
    public void Drain()
    {
        Thread.Sleep(100);
        while (Stream.DataAvailable) Stream.Read(new byte[4096], 0, 4096);
    }

    /// <summary>Next yard-host frame with this id; others (position reports) are skipped.</summary>
    public string ReadYard(string id)
    {
        for (DateTime end = DateTime.Now.AddSeconds(10); ; )
        {
            Assert.True(DateTime.Now < end, "no " + id + " from the crane");
            string head = Read(30);
            string frame = head + Read(40 + int.Parse(head.Substring(26, 4)));
            if (head.StartsWith(id)) return frame;
        }
    }

    /// <summary>Forgets the current connection, left as it is: the next use of Stream accepts a new one.</summary>
    public void Drop() { client = null; }

    /// <summary>True when CLTS has opened a connection that is not accepted yet.</summary>
    public bool Pending { get { return listener.Pending(); } }

    /// <summary>Drops the link and stops listening: the peer is down.</summary>
    public void Stop()
    {
        listener.Stop();
        if (client != null) client.Close();
        client = null;
    }

    public void Restart()
    {
        listener = new TcpListener(IPAddress.Loopback, Port);
        listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        listener.Start();
    }
}

/// <summary>
/// The real HmiScreen on its own UI thread, started by Program's way (radio.ini next to the exe),
/// with every peer played by a Peer of the test.
/// </summary>
public class Screen : IDisposable
{
    public readonly Peer Yard = new Peer(), Dx = new Peer(), Dy = new Peer(), Dy2 = new Peer(), Dz = new Peer(),
        Dz2 = new Peer(), LoadCell = new Peer(), Plc = new Peer(), PlcCD = new Peer();
    public HmiScreen Form;
    /// <summary>The job request (YPPCR03) that Load sent.</summary>
    public readonly string StartRequest;
    readonly Thread ui;

    public static string BinDir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

    /// <summary>The shipped radio.ini with the given KEY=VALUE lines replaced.</summary>
    public static string Ini(params string[] settings)
    {
        string ini = File.ReadAllText(Path.Combine(BinDir, "..", "..", "..", "..", "CLTS", "radio.ini"));
        foreach (string setting in settings)
        {
            string key = setting.Substring(0, setting.IndexOf('='));
            ini = Regex.Replace(ini, "^" + key + "=.*$", setting, RegexOptions.Multiline);
        }
        return ini;
    }

    public Screen()
    {
        File.WriteAllText(Path.Combine(BinDir, "radio.ini"), Ini("L2_PORT=" + Yard.Port, "GW_DX_PORT=" + Dx.Port,
            "GW_DY1_PORT=" + Dy.Port, "GW_DY2_PORT=" + Dy2.Port, "GW_DZ1_PORT=" + Dz.Port, "GW_DZ2_PORT=" + Dz2.Port,
            "GW_DIO_PORT=" + LoadCell.Port, "GW_HEIGHT_PLC_PORT=" + Plc.Port, "GW_PLC_CD_PORT=" + PlcCD.Port));
        var shown = new ManualResetEvent(false);
        ui = new Thread(() =>
        {
            Form = new HmiScreen();
            Form.Shown += (s, e) => shown.Set();
            Application.Run(Form);
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.IsBackground = true;
        ui.Start();
        Assert.True(shown.WaitOne(30000), "the window did not open");
        foreach (Peer peer in new[] { Yard, Dx, Dy, Dy2, Dz, Dz2, LoadCell, Plc, PlcCD })
            Assert.NotNull(peer.Stream);
        WaitFor(() => Common.bTcpStat && Common.bSbPlcStat && Common.bCDPlcStat, "links up");
        StartRequest = Yard.ReadYard("YPPCR03");
    }

    public void Do(Action action) { Form.Invoke(action); }

    public T Get<T>(string name)
    {
        return (T)typeof(HmiScreen).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
    }

    public void Set(string name, object value)
    {
        typeof(HmiScreen).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(Form, value);
    }

    /// <summary>Calls a method of the screen on its UI thread.</summary>
    public object Call(string name, params object[] args)
    {
        object result = null;
        Do(() =>
        {
            try { result = typeof(HmiScreen).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        });
        return result;
    }

    public string Text(string control)
    {
        string text = null;
        Do(() => text = Get<Control>(control).Text);
        return text;
    }

    public static void WaitFor(Func<bool> condition, string what)
    {
        for (int i = 0; i < 500 && !condition(); i++) Thread.Sleep(20);
        Assert.True(condition(), "timed out waiting for " + what);
    }

    /// <summary>A yard-host frame for layout T: header, filler, then the body fields in order.</summary>
    public static string Frame<T>(string id, string system, params string[] fields)
    {
        var body = new StringBuilder();
        FieldInfo[] layout = typeof(T).GetFields();
        for (int i = 6; i < layout.Length; i++)
        {
            int width = layout[i].GetCustomAttribute<MarshalAsAttribute>().SizeConst;
            string value = "";
            foreach (string field in fields)
                if (field.StartsWith(layout[i].Name + "=")) value = field.Substring(layout[i].Name.Length + 1);
            body.Append(value.PadRight(width).Substring(0, width));
        }
        return id + DateTime.Now.ToString("yyyy/MM/dd") + DateTime.Now.ToString("HH:mm:ss") + system
            + body.Length.ToString("0000") + "".PadRight(40) + body;
    }

    public void Dispose()
    {
        Form.BeginInvoke((Action)Form.Close);
        ui.Join(10000);
    }
}

[CollectionDefinition("screen")]
public class ScreenCollection : ICollectionFixture<Screen> { }

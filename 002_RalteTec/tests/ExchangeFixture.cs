using System;
using System.Net;
using System.Net.Sockets;

/// <summary>
/// Hosts the stand-in Exchange server (stubs/ExchangeServer) on a free loopback port for one
/// test class, with two mailboxes: alice (password "secret") and bob ("secret2").
/// </summary>
public class ExchangeFixture : IDisposable
{
    public readonly string Url;
    readonly ExchangeServer.EwsStandIn mServer = new ExchangeServer.EwsStandIn();

    public ExchangeFixture()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        mServer.Start(port, "alice:secret:alice@example.test:Alice Able", "bob:secret2:bob@example.test:Bob Baker");
        Url = "http://127.0.0.1:" + port + "/EWS/Exchange.asmx";
    }

    /// <summary>A Dordetra connected as alice, or as alice acting on another mailbox.</summary>
    public RalteTec.Dordetra Connect(string primarySmtpAddress = "")
    {
        RalteTec.Dordetra dordetra = new RalteTec.Dordetra();
        if (!dordetra.Connect(Url, "alice", "secret", "", primarySmtpAddress))
        {
            throw new InvalidOperationException("Connect to the stand-in failed");
        }
        return dordetra;
    }

    public void Dispose()
    {
        mServer.Stop();
    }
}

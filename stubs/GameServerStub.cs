// Stand-in for the game server, which is another program: not the real server. It takes the
// clients in pairs on 127.0.0.1:8112, tells the first it is the attacker and the second the
// defender, then passes each move line on to the other side in turn, the attacker first. It keeps
// no board and judges nothing: the clients do that.
namespace GameServerStub
{
  using System;
  using System.IO;
  using System.Net;
  using System.Net.Sockets;
  using System.Text;
  using System.Threading;

  internal static class Program
  {
    private static void Main()
    {
      TcpListener listener = new TcpListener(IPAddress.Loopback, 8112);
      listener.Start();
      Console.WriteLine("Game server stand-in on 127.0.0.1:8112; connect the attacker first.");
      for (int game = 1; ; game++)
      {
        Socket attacker = listener.AcceptSocket();
        Console.WriteLine("Game " + game + ": attacker connected");
        Socket defender = listener.AcceptSocket();
        Console.WriteLine("Game " + game + ": defender connected");
        int number = game;
        new Thread(() => Play(number, attacker, defender)) { IsBackground = true }.Start();
      }
    }

    // Each pair plays its own game, so a new Connect in both windows starts a new one.
    private static void Play(int game, Socket attacker, Socket defender)
    {
      Socket[] sockets = { attacker, defender };
      string[] sides = { "attacker", "defender" };
      StreamReader[] readers = { new StreamReader(new NetworkStream(attacker)), new StreamReader(new NetworkStream(defender)) };
      Send(attacker, "attacker");
      Send(defender, "defender");
      try
      {
        for (int turn = 0; ; turn = 1 - turn)
        {
          string move = readers[turn].ReadLine();
          if (move == null)
          {
            break;
          }
          Console.WriteLine("Game " + game + ": " + sides[turn] + " " + move);
          Send(sockets[1 - turn], move);
        }
      }
      catch (IOException)
      {
      }
      catch (SocketException)
      {
      }
      Console.WriteLine("Game " + game + ": a client left; the game is closed");
      attacker.Close();
      defender.Close();
    }

    private static void Send(Socket socket, string line)
    {
      socket.Send(Encoding.ASCII.GetBytes(line + "\n"));
    }
  }
}

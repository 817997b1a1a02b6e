namespace FitchnealClient.Tests
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Net;
  using System.Net.Sockets;
  using System.Threading;
  using System.Windows.Forms;
  using Xunit;

  // Mono's Windows Forms deadlocks when forms are made on two threads at once.
  [CollectionDefinition("Forms", DisableParallelization = true)]
  public class FormsCollection
  {
  }

  /// <summary>
  /// Each test plays the game server on 127.0.0.1:8112 against a ClientForm, as Program creates
  /// it, with a fixed, weak opponent; the client must win with legal moves.
  /// </summary>
  [Collection("Forms")]
  public class GameTests
  {
    /// <summary>
    /// Collects client moves that failed validMove on the server's board; xUnit makes a new
    /// instance for each test, so the list starts empty every time.
    /// </summary>
    private readonly List<string> illegal = new List<string>();

    [Fact]
    public void DefenderClientWinsAgainstAnAttackerThatShufflesACornerPiece()
    {
      // Toggling back makes the server alternate "1 1 2 1" and "2 1 1 1", moving one piece between
      // (0,0) and (1,0) and back.
      bool back = false;
      string last = Play("defender", "3", 40, b =>
      {
        back = !back;
        return back ? "1 1 2 1" : "2 1 1 1";
      });
      Assert.Equal("DEFENDER WIN!", last);
      Assert.Empty(illegal);
    }

    [Fact]
    public void AttackerClientWinsAgainstADefenderThatPlaysItsFirstListedMove()
    {
      // The defender always plays entry 0 of its current move list, so its play is fully
      // predictable.
      string last = Play("attacker", "4", 50, b => b.getDefenderMovelist()[0].ToString());
      Assert.Equal("ATTACKER WIN!", last);
      Assert.Empty(illegal);
    }

    [Fact]
    public void ClientStopsWhenTheServerClosesTheConnection()
    {
      TcpListener listener = new TcpListener(IPAddress.Loopback, 8112);
      listener.Start();
      Thread server = new Thread(() =>
      {
        using (Socket client = listener.AcceptSocket())
        {
          Send(client, "defender");
        }
      });
      server.IsBackground = true;
      server.Start();
      try
      {
        using (ClientForm form = new ClientForm())
        {
          form.Show();
          // A client that keeps reading the closed connection is stopped here after 10 s.
          new Thread(() =>
          {
            Thread.Sleep(10000);
            ((Socket)typeof(ClientForm).GetField("sock", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).Close();
          }) { IsBackground = true }.Start();
          ((Button)form.Controls["btnConnect"]).PerformClick();
          Assert.Equal("The server closed the connection.", form.Controls["lblConnectStatus"].Text);
        }
      }
      finally
      {
        listener.Stop();
      }
    }

    // Runs the server on a thread of its own, presses Connect and returns the list box's last line.
    private string Play(string side, string lookahead, int maxMoves, Func<Board, string> opponentMove)
    {
      // The server plays whichever side the client was not given.
      int serverSide = side == "defender" ? Board.ATTACKER : Board.DEFENDER;
      TcpListener listener = new TcpListener(IPAddress.Loopback, 8112);
      listener.Start();
      Thread server = new Thread(() =>
      {
        using (Socket client = listener.AcceptSocket())
        {
          client.ReceiveTimeout = 120000;
          StreamReader reader = new StreamReader(new NetworkStream(client));
          Board board = new Board();
          board.initialize();
          Send(client, side);
          Thread.Sleep(300);
          // The attacker moves first, as in the game server stub.
          int whoseturn = Board.ATTACKER;
          for (int moves = 0; moves < maxMoves; moves++)
          {
            string move;
            if (whoseturn == serverSide)
            {
              move = opponentMove(board);
              // An invalid scripted move is replaced by the first move listed for the server's
              // side, so the server itself never plays an illegal move.
              if (!IsValid(board, move, whoseturn))
              {
                List<Move> listed = serverSide == Board.ATTACKER ? board.getAttackerMovelist() : board.getDefenderMovelist();
                move = listed[0].ToString();
              }
              Send(client, move);
            }
            else
            {
              move = reader.ReadLine();
              if (!IsValid(board, move, whoseturn))
              {
                // The illegal move is still applied, so the game can go on and the test fails at
                // the end.
                illegal.Add(move);
              }
            }
            int[] m = Parse(move);
            // -1 means the game is over; returning disposes the socket and ends the client's game.
            if (board.makeMove(m[0], m[1], m[2], m[3], whoseturn) == -1)
            {
              return;
            }
            whoseturn = whoseturn == Board.ATTACKER ? Board.DEFENDER : Board.ATTACKER;
          }
          // Out of moves: reset, so that the client's read fails instead of waiting for ever.
          client.LingerState = new LingerOption(true, 0);
          // With linger on and a timeout of zero, Close resets the connection instead of closing
          // it gracefully.
          client.Close();
        }
      });
      server.IsBackground = true;
      server.Start();
      try
      {
        using (ClientForm form = new ClientForm())
        {
          form.Show();
          form.Controls["cboLookahead"].Text = lookahead;
          ((Button)form.Controls["btnConnect"]).PerformClick();
          Assert.Equal("Playing as the " + side, form.Controls["lblConnectStatus"].Text);
          ListBox list = (ListBox)form.Controls["lstMoves"];
          // The server must finish within 10 s, or the test fails before reading the list.
          Assert.True(server.Join(10000));
          // The result line the client appends last, for example "DEFENDER WIN!".
          return (string)list.Items[list.Items.Count - 1];
        }
      }
      finally
      {
        listener.Stop();
      }
    }

    private static void Send(Socket client, string line)
    {
      client.Send(System.Text.Encoding.ASCII.GetBytes(line + "\n"));
    }

    internal static int[] Parse(string move)
    {
      string[] parts = move.Split(' ');
      // Turns a one-based "x1 y1 x2 y2" line into zero-based Board coordinates: "1 1 2 1" becomes
      // {0, 0, 1, 0}.
      return new int[] { int.Parse(parts[0]) - 1, int.Parse(parts[1]) - 1, int.Parse(parts[2]) - 1, int.Parse(parts[3]) - 1 };
    }

    private static bool IsValid(Board board, string move, int whoseturn)
    {
      int[] m = Parse(move);
      return board.validMove(m[0], m[1], m[2], m[3], whoseturn);
    }
  }
}

namespace FitchnealClient
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Drawing;
  using System.Linq;
  using System.Net;
  using System.Net.Sockets;
  using System.Text;
  using System.Windows.Forms;
  using System.IO;

  public partial class ClientForm : Form
  {
    public ClientForm()
    {
      InitializeComponent();
    }

    Socket sock;
    string pending = "";  // what the server sent after the last line read, for the next one
    Random rand = new Random();
    int whichplayer;  // will be set within connection

    /// <summary>
    /// The whole game runs inside this click handler on the UI thread. Application.DoEvents is what
    /// keeps the labels and list repainting.
    /// </summary>
    private void btnConnect_Click(object sender, EventArgs e)
    {
      // start by starting a socket connection:
      //create the socket
      sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
      pending = "";

      //connect to the server
      String strServerIP = txtIPAddress.Text;
      // The server port is fixed; only the address comes from the text box.
      int nPort = 8112;
      try
      {
        IPAddress ipAddress = IPAddress.Parse(strServerIP);
        IPEndPoint ipEndPoint = new IPEndPoint(ipAddress, nPort);
        sock.Connect(ipEndPoint);

        // get started by requesting info from the server
        // about our color assignment, then follow the steps
        // of the server

        String reply = recvLine();
        // The first line from the server names our side. Any reply other than exactly "defender"
        // makes us the attacker.
        lblConnectStatus.Text = "Playing as the " + reply;
        if (reply.Equals("defender"))
        {
          // we are the defender
          whichplayer = Board.DEFENDER;
        }
        else
        {
          // we are the attacker
          whichplayer = Board.ATTACKER;
        }

        // force the label to update:
        Application.DoEvents();

        // now start trading messages according to the server's
        // sent commands
        playGame();
      }
      catch (Exception ex) when (ex is FormatException || ex is SocketException || ex is IOException ||
        ex is ObjectDisposedException)
      {
        // not an IP address, no server there, the server left, or a game started by Connect
        // during this one has closed the socket: say so and stop
        lblConnectStatus.Text = ex.Message;
      }
      // the game is over, or never started
      sock.Close();
    }

    //sends a line terminated by a newline
    private void sendLine(String message)
    {
      // The protocol uses ASCII lines terminated by "\n".
      byte[] msg = Encoding.ASCII.GetBytes(message + "\n");
      sock.Send(msg);
    }

    //gets until a carriage return or newline
    private String recvLine()
    {
      // Reads 1024-byte chunks until the text, less leading whitespace, holds CR or LF. What
      // follows the first line is kept for the next call. The line is trimmed.
      byte[] data = new Byte[1024];
      char[] lineEnds = new char[2] { '\r', '\n' };
      string readLine = pending.TrimStart();
      int end = readLine.IndexOfAny(lineEnds);
      while (end < 0)
      {
        int recv = sock.Receive(data);
        if (recv > 0)
        {
          readLine = (readLine + Encoding.ASCII.GetString(data, 0, recv)).TrimStart();
          end = readLine.IndexOfAny(lineEnds);
        }
        else
        {
          throw new IOException("The server closed the connection.");
        }
      }
      pending = readLine.Substring(end + 1);
      return readLine.Substring(0, end).Trim();
    }

    /// <summary>
    /// The attacker always moves first in each round. Both our own moves and the server's moves are
    /// applied to the local board, so it mirrors the server's game.
    /// </summary>
    private void playGame()
    {
      // server initialize board
      Board mainBoard = new Board();
      mainBoard.initialize();

      string move;
      // keep track of game end
      bool gameover = false;
      char[] delim = new char[2] { ' ', '\t' };
      while (!gameover)
      {
        if (whichplayer == Board.ATTACKER)
        {
          move = getAIMove(Board.ATTACKER, mainBoard);
          sendLine(move);
        }
        else
        {
          // get the move from the server
          move = recvLine();
        }
        lstMoves.Items.Add("Attacker: " + move);
        lblMoveInfo.ForeColor = System.Drawing.Color.Red;
        lblMoveInfo.Text = "Last move: " + move;
        Application.DoEvents();
        // convert move from string form to ints
        string[] splitvals = move.Split(delim);
        // convert the values to Ints
        int x1, y1, x2, y2;
        // Wire moves are "x1 y1 x2 y2" and 1-based. For example, "5 1 5 3" becomes (4,0) -> (4,2).
        x1 = Convert.ToInt32(splitvals[0]) - 1; // 0 index what we got
        y1 = Convert.ToInt32(splitvals[1]) - 1; // 0-index the coordinates
        x2 = Convert.ToInt32(splitvals[2]) - 1;
        y2 = Convert.ToInt32(splitvals[3]) - 1;

        // get the code for the move
        int moveinfo = mainBoard.makeMove(x1, y1, x2, y2, Board.ATTACKER);

        // check for game end first
        if (moveinfo == -1)
        {
          // makeMove returns -1 only on a win, which ends the game loop.
          gameover = true;
          lstMoves.Items.Add("ATTACKER WIN!");
          break;          
        }

        // the move was made on the server's side, now display accordingly
        if (whichplayer == Board.DEFENDER)
        {
          // get a move from AI
          move = getAIMove(Board.DEFENDER, mainBoard);

          // send the move to the server
          sendLine(move);
        }
        else
        {
          // get the move from the server
          move = recvLine();
        }
        lblMoveInfo.Text = "Last move: " + move;
        lblMoveInfo.ForeColor = System.Drawing.Color.Blue;
        lstMoves.Items.Add("Defender: " + move);
        Application.DoEvents();
        // convert move from string form to ints
        splitvals = move.Split(delim);
        // convert the values to Ints
        x1 = Convert.ToInt32(splitvals[0]) - 1; // 0 index what we got
        y1 = Convert.ToInt32(splitvals[1]) - 1; // 0-index the coordinates
        x2 = Convert.ToInt32(splitvals[2]) - 1;
        y2 = Convert.ToInt32(splitvals[3]) - 1;

        // get the code for the move
        moveinfo = mainBoard.makeMove(x1, y1, x2, y2, Board.DEFENDER);

        // check for game end first
        if (moveinfo == -1)
        {
          gameover = true;
          lstMoves.Items.Add("DEFENDER WIN!");
          break;          
        }
      }
    }

    // gets the optimal move with a minimax search and records it
    private string getAIMove(int whichplayer, Board b)
    {
      // The search depth is the number typed or selected in the combo box, else its default, 4.
      int LOOKAHEAD;
      if (!Int32.TryParse(cboLookahead.Text, out LOOKAHEAD))
      {
        LOOKAHEAD = 4;
      }
      
      String theMove = "";
      int returnVal = 0;
      // first look one move ahead for an immediate win
      // remember to start with depth 0!
      returnVal = MaxValue(b, whichplayer, whichplayer, -999999, 999999, 0, 1, ref theMove, false);
      // A depth-1 search scores Int32.MaxValue only for a move that wins at once, and such a move
      // is taken immediately. Otherwise theMove holds the best shallow move, which the deeper
      // search below tries first.
      if (returnVal == Int32.MaxValue)
      { // if its a win, thats automatically what we're going to take!
        myMoves.Add(theMove);
        return theMove;
      }

      // otherwise search to the selected depth, starting with the move found above
      returnVal = MaxValue(b, whichplayer, whichplayer, -999999, 999999, 0, LOOKAHEAD, ref theMove, true);

      // Every move this client chose is recorded in myMoves.
      myMoves.Add(theMove);
      return theMove;
    } // end AIMove for Minimax

    // random move simulation
    private string getRandomMove(int whichplayer, Board mainBoard)
    {
      List<Move> possibleMoves;
      // get a list of all possible moves
      if (whichplayer == Board.ATTACKER)
      {
        possibleMoves = mainBoard.getAttackerMovelist();
      }
      else
      {
        possibleMoves = mainBoard.getDefenderMovelist();
      }

      // Moves are converted to 1-based coordinates for sending.
      if (possibleMoves.Count == 0)
      {
        return "no move";
      }
      // pick one at random
      int randout = rand.Next(possibleMoves.Count);
      int move0 = possibleMoves[randout].X1 + 1; // make the squares 1 indexed for transmission
      int move1 = possibleMoves[randout].Y1 + 1;
      int move2 = possibleMoves[randout].X2 + 1;
      int move3 = possibleMoves[randout].Y2 + 1;
      String move = move0 + " " + move1 + " " + move2 + " " + move3;

      return move;
    }

    private void txtIPAddress_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == (char)Keys.Enter)
      {
        // forward enter pressed onto the connect button
        btnConnect_Click(sender, e);
        e.Handled = true;
      }
    }
    /* Summary of Parameters
	 * 	Defending Team
	 * 		- King winning moves in one move
	 * 		- King winning moves in two move
	 * 		- Number of King's moves that are legal
	 * 		- Number of Attacker pieces captured
	 * 	Losing Team
	 * 		- Number of King's moves that are blocked (legal moves are denied)
	 * 		- Number of King's surrounding pieces (all four)
	 * 		- Number of Defender pieces captured
	 */

    private int Heuristic(Board b, int originalplayer)
    {
      // Every leaf is scored from the point of view of the player searching, whichever side moves
      // at that leaf.
      if (originalplayer == Board.ATTACKER)
      {
        return (100 * b.numKingSurrounded()) - (200 * b.numKingWinIn1()) +
            (50 * b.numAttackerPieces()) + b.numKingMovesDenied() +
            50 * (b.numDefenderCaptured());
      }
      else
      { // this else implies the rest => originalplayer == Board.DEFENDER
        return (200 * b.numKingWinIn1()) - (100 * b.numKingSurrounded()) +
            (150 * b.numAttackerCaptured()) + (5 * b.numKingWinIn2()) +
            (3 * b.numKingMoves());
      }
    }

    // returns largest heuristic of children of this node
    // doesnt expand the options, just changes the board configuration and moves onto
    // the next node
    private int MaxValue(Board b, int originalplayer, int whoseturn,
        int alpha_max, int beta_min, int cur_depth, int max_depth, ref String theMove, bool addmove)
    {
      // scores returned from the leafs
      if (cur_depth == max_depth)
      { // made it to a leaf
        // The depth limit is reached, so this is scored as a leaf.
        return Heuristic(b, originalplayer);
      }

      // get a list of the players moves
      List<Move> moveList;
      if (whoseturn == Board.ATTACKER)
      {
        moveList = b.getAttackerMovelist();
      }
      else
      { // it is the defenders move
        moveList = b.getDefenderMovelist();
      }

      // if there are no moves, give alpha_max back.. so we lose
      // NOTE h values here (therefore alpha_max and/or beta_min can be positive and negative...
      if (moveList.Count == 0)
      {
        // With no moves available, this returns the current lower bound, so the node adds nothing
        // above it.
        return alpha_max;
      }

      // put the given start move in front of the list
      if (addmove)
      {
        // The seed move is parsed back from its 1-based text and put at the front of the list. It
        // also stays in the list, so it is searched twice.
        char[] delim = new char[2] { ' ', '\t' };
        string[] splitvals = theMove.Split(delim);
        int x1 = Convert.ToInt32(splitvals[0]) - 1;
        int x2 = Convert.ToInt32(splitvals[2]) - 1;
        int y1 = Convert.ToInt32(splitvals[1]) - 1;
        int y2 = Convert.ToInt32(splitvals[3]) - 1;
        moveList.Insert(0, new Move(x1, y1, x2, y2));
      }

      // if there are moves, iterate through all possible moves for the current depth
      for (int i = 0; i < moveList.Count; i++)
      {
        // if we're at depth 0, we've got to set theMove...=(
        if ((i == 0) && (cur_depth == 0))
        {
          // At the root, theMove is set to the first move so a move string is always returned,
          // even if nothing beats alpha.
          theMove = moveList[0].ToString();
        }

        // create a board that we can make the move on
        Board copyBoard = new Board(b);
        // get the info back about the move
        int moveInfo = copyBoard.makeMove(moveList[i].X1,
            moveList[i].Y1, moveList[i].X2, moveList[i].Y2, whoseturn);

        // start by accounting for a win
        int tempAlpha_max;
        // Int32.MaxValue lies outside the ±999999 starting window, so a win always beats any
        // heuristic score.
        if (moveInfo == -1)
        {
          // its a win!
          tempAlpha_max = Int32.MaxValue;
        }
        else
        {
          int newWhoseTurn;
          if (whoseturn == Board.ATTACKER)
          {
            newWhoseTurn = Board.DEFENDER;
          }
          else
          {
            newWhoseTurn = Board.ATTACKER;
          }
          tempAlpha_max = MinValue(copyBoard, originalplayer, newWhoseTurn,
              alpha_max, beta_min, cur_depth + 1, max_depth);
        }

        // see how this score compares to the current locally best move and adjust accordingly
        if (tempAlpha_max > alpha_max)
        {
          alpha_max = tempAlpha_max;
          // keep track of the local best move
          theMove = moveList[i].ToString();
        }
        else if (tempAlpha_max == alpha_max)
        {
          
          // found a move that ties our local best, do a 50-50 to make sure
          // we're not using the same move over and over...
          if (rand.Next(2) == 0)
          {
            // Ties are broken by a coin flip so equal positions do not always produce the same
            // move.
            alpha_max = tempAlpha_max;
            theMove = moveList[i].ToString();
          }
        }

        // Alpha-beta cutoff: the minimizing parent will not allow a score this high, so the
        // remaining siblings are skipped.
        if (alpha_max >= beta_min)
        {
          return alpha_max;
        }
      }
      return alpha_max; // we now have the returned max score of all its leafs
      // alpha_max - the maximum score we have found so far in the subtree
      // beta_min = the minimization point, the minimum score that our opponent is guaranteed to avoid
    }

    // found in the MaxValue function, this is its counter part for MIN choosing
    private int MinValue(Board b, int originalplayer, int whoseturn,
        int alpha_max, int beta_min, int cur_depth, int max_depth)
    {
      if (cur_depth == max_depth)
      {
        // made it to a leaf
        return Heuristic(b, originalplayer);
      }

      // get a list of the players moves
      List<Move> moveList;
      if (whoseturn == Board.ATTACKER)
      {
        moveList = b.getAttackerMovelist();
      }
      else
      { // its the defenders move
        moveList = b.getDefenderMovelist();
      }

      // if there are no moves..return beta_min, which is undesirable
      if (moveList.Count == 0)
      {
        return beta_min;
      }

      // if there are moves, iterate through all possible moves for the current depth
      for (int i = 0; i < moveList.Count; i++)
      {
        // create a board that we can make the move on
        Board copyBoard = new Board(b);
        // get the info back about the move
        int moveInfo = copyBoard.makeMove(moveList[i].X1,
            moveList[i].Y1, moveList[i].X2, moveList[i].Y2, whoseturn);

        int tempAlpha_max;

        if (moveInfo == -1)
        {
          // the opponent wins; one above Int32.MinValue, so the cutoff's beta_min - 1 below
          // cannot wrap round to Int32.MaxValue, the score of a win
          tempAlpha_max = Int32.MinValue + 1;
        }
        else
        {
          int newWhoseTurn;
          if (whoseturn == Board.ATTACKER)
          {
            newWhoseTurn = Board.DEFENDER;
          }
          else
          {
            newWhoseTurn = Board.ATTACKER;
          }
          // Only the root writes the chosen move; deeper levels write into a throwaway string.
          String dummy = "";
          tempAlpha_max = MaxValue(copyBoard, originalplayer, newWhoseTurn,
            alpha_max, beta_min, cur_depth + 1, max_depth, ref dummy, false);
        }

        // keep track of the minimum (- we're in the minvalue function...)
        if (tempAlpha_max < beta_min)
        {
          beta_min = tempAlpha_max;
        }
        // dont have to keep track of the best move, because if it is better than
        // the current best, all we have to do is go deeper into that subtree in MaxValue
        // alpha_max - the maximum score we have found so far in the subtree
        // beta_min = the minimization point, the minimum score that our opponent is guaranteed to avoid
        if (alpha_max >= beta_min)
        {
          // Returning one less than the cutoff value keeps the parent's strict ">" test from
          // adopting this branch.
          return beta_min - 1; // MIN + 1 ==> MAX has to shift 1 value to win...if we returned same, then MAX would accept it
        }

      }
      return beta_min;
    }
  }
}

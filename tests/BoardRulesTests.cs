namespace FitchnealClient.Tests
{
  using System.Reflection;
  using Xunit;

  public class BoardRulesTests
  {
    private const int A = Board.ATTACKER, D = Board.DEFENDER, K = Board.KING;

    // Builds a board from (x, y, piece) triples, 0-based; Board itself has no way to place a piece.
    internal static Board BoardWith(params int[] pieces)
    {
      Board b = new Board();
      int[,] cells = (int[,])typeof(Board).GetField("board", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(b);
      for (int i = 0; i < pieces.Length; i += 3)
      {
        cells[pieces[i], pieces[i + 1]] = pieces[i + 2];
      }
      return b;
    }

    [Fact]
    public void AttackerCapturesADefenderBetweenTwoAttackersButNeverTheKing()
    {
      Board b = BoardWith(0, 2, A, 1, 2, D, 2, 5, A);
      Assert.Equal(1, b.makeMove(2, 5, 2, 2, A));
      Assert.Equal(Board.EMPTY, b.getPiece(1, 2));

      b = BoardWith(0, 2, A, 1, 2, K, 2, 5, A);
      Assert.Equal(0, b.makeMove(2, 5, 2, 2, A));
      Assert.Equal(K, b.getPiece(1, 2));
    }

    [Fact]
    public void DefenderCapturesAnAttackerButAMovingKingDoesNot()
    {
      Board b = BoardWith(2, 0, D, 2, 1, A, 5, 2, D);
      Assert.Equal(1, b.makeMove(5, 2, 2, 2, D));
      Assert.Equal(Board.EMPTY, b.getPiece(2, 1));

      b = BoardWith(2, 0, D, 2, 1, A, 5, 2, K);
      Assert.Equal(0, b.makeMove(5, 2, 2, 2, D));
      Assert.Equal(A, b.getPiece(2, 1));
    }

    [Fact]
    public void KingReachingAnEdgeWinsForTheDefenderAndNoOtherPieceDoes()
    {
      Assert.Equal(-1, BoardWith(4, 4, K).makeMove(4, 4, 4, 0, D));
      Assert.Equal(0, BoardWith(4, 3, D).makeMove(4, 3, 4, 0, D));
    }

    [Fact]
    public void KingClosedInOnAllFourSidesWinsForTheAttacker()
    {
      // four attackers
      Assert.Equal(-1, BoardWith(3, 3, K, 2, 3, A, 3, 2, A, 4, 3, A, 3, 6, A).makeMove(3, 6, 3, 4, A));
      // three are not enough
      Assert.Equal(0, BoardWith(3, 3, K, 2, 3, A, 3, 2, A, 3, 6, A).makeMove(3, 6, 3, 4, A));
      // the centre square counts as hostile: the king at (5,4) has it on its left
      Assert.Equal(-1, BoardWith(5, 4, K, 6, 4, A, 5, 3, A, 5, 7, A).makeMove(5, 7, 5, 5, A));
      // so does the board's edge
      Assert.Equal(-1, BoardWith(0, 4, K, 0, 3, A, 3, 5, A, 1, 4, A).makeMove(3, 5, 0, 5, A));
    }

    [Fact]
    public void MoveListsKeepEveryPieceButTheKingOffTheCentre()
    {
      // the attacker at (4,7) and the king at (4,1) share the centre's column, the defender at
      // (1,4) its row
      Board b = BoardWith(4, 7, A, 1, 4, D, 4, 1, K);
      var attackerMoves = b.getAttackerMovelist();
      var defenderMoves = b.getDefenderMovelist();
      Assert.DoesNotContain(attackerMoves, m => m.X2 == 4 && m.Y2 == 4);
      Assert.Contains(attackerMoves, m => m.X2 == 4 && m.Y2 == 3);
      Assert.DoesNotContain(defenderMoves, m => m.X1 == 1 && m.X2 == 4 && m.Y2 == 4);
      Assert.Contains(defenderMoves, m => m.X1 == 1 && m.X2 == 5 && m.Y2 == 4);
      Assert.Contains(defenderMoves, m => m.X1 == 4 && m.Y1 == 1 && m.X2 == 4 && m.Y2 == 4);
    }
  }
}

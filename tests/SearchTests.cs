namespace FitchnealClient.Tests
{
  using System.Reflection;
  using Xunit;

  [Collection("Forms")]
  public class SearchTests
  {
    // A lone king at (4,1) whose only open line to the edge is held by the attacker at (4,0).
    // Every move of that attacker lets the king out at once; the search must see it.
    [Fact]
    public void AttackerSearchDoesNotOpenTheKingsWayToTheEdge()
    {
      ClientForm form = new ClientForm();
      form.Controls["cboLookahead"].Text = "2";
      MethodInfo getAIMove = typeof(ClientForm).GetMethod("getAIMove", BindingFlags.NonPublic | BindingFlags.Instance);
      for (int i = 0; i < 5; i++)
      {
        Board b = BoardRulesTests.BoardWith(4, 1, Board.KING, 4, 0, Board.ATTACKER, 2, 1, Board.ATTACKER,
            6, 1, Board.ATTACKER, 4, 3, Board.ATTACKER, 8, 8, Board.ATTACKER);
        int[] m = GameTests.Parse((string)getAIMove.Invoke(form, new object[] { Board.ATTACKER, b }));
        b.makeMove(m[0], m[1], m[2], m[3], Board.ATTACKER);
        Assert.Equal(0, b.numKingWinIn1());
      }
    }
  }
}

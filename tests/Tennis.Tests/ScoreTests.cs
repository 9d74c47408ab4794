/*
 * Checks the tennis scoring done by Score.Update: tests write the zone counters, which hold each
 * side's total points in the current game, or the per-set game counters, then run frames so Score
 * turns them into point text, games, sets and a winner. Points sets both totals at once and runs
 * one frame. B1.ii and B3.ij pick whether one set or two win the match, and Board returns the
 * scoreboard whose Winner0 and Winner1 components show who won.
 */
using UnityEngine;
using Xunit;

/// <summary>Score's rules, driven by Score.Update in a frame from the zones' counters.</summary>
public class ScoreTests : Game
{
	/// <summary>
	/// Both values are totals for the game so far, not increments, so 3-2 after 2-2 is one point to
	/// side 0.
	/// </summary>
	static void Points(int counter0, int counter1)
	{
		Dentro0.counter0 = counter0;
		Dentro1.counter1 = counter1;
		Host.Frame();
	}

	[Fact]
	public void PointsReadFifteenThirtyForty()
	{
		Board();
		Points(1, 0);
		Assert.Equal(("15", "00"), (Score.punto0, Score.punto1));
		Points(2, 2);
		Assert.Equal(("30", "30"), (Score.punto0, Score.punto1));
		Points(3, 2);
		Assert.Equal(("40", "30"), (Score.punto0, Score.punto1));
	}

	[Fact]
	public void DeuceGoesBackToFortyAllAndAGameIsWonFromAdvantage()
	{
		Board();
		// At 4-3 side 0 has advantage; 4-4 is pulled back to 3-3 by the next frame and reads
		// 40-40.
		Points(4, 3);
		Assert.Equal(("AD", "40"), (Score.punto0, Score.punto1));
		Points(4, 4);
		Host.Frame();
		Assert.Equal((3, 3), (Dentro0.counter0, Dentro1.counter1));
		Assert.Equal(("40", "40"), (Score.punto0, Score.punto1));
		Points(3, 4);
		Assert.Equal("AD", Score.punto1);
		// From 3-4 the fifth point wins the game, and points, text and counters all reset to zero.
		Points(3, 5);
		Assert.Equal((0, 1), (Score.game10, Score.game11));
		Assert.Equal(("00", "00"), (Score.punto0, Score.punto1));
		Assert.Equal((0, 0), (Dentro0.counter0, Dentro1.counter1));
	}

	[Fact]
	public void AGameIsWonOutrightAndEachGameTurnsTheServe()
	{
		Board();
		// Each won game flips onservice; 4-3 in a new game is only advantage, so the games stay
		// 1-1.
		Points(4, 2);
		Assert.Equal(1, Score.game10);
		Assert.False(Score.onservice);
		Points(1, 4);
		Assert.Equal(1, Score.game11);
		Assert.True(Score.onservice);
		Points(4, 3);
		Assert.Equal((1, 1), (Score.game10, Score.game11));
	}

	[Theory]
	[InlineData(3, 0)]
	[InlineData(3, 1)]
	[InlineData(4, 2)]
	public void ASetIsWonAtThreeNilThreeOneAndFourTwo(int winner, int loser)
	{
		// A set goes to the side with at least 3 games and a 2-game lead; play moves to set two
		// (set02 on, set01 off).
		Board();
		Score.game10 = winner;
		Score.game11 = loser;
		Host.Frame();
		Assert.Equal(1, Score.setn0);
		Assert.True(Score.set02);
		Assert.False(Score.set01);
	}

	[Fact]
	public void ThreeTwoGoesOnAndThreeAllGoesToATieBreakOfTwoPointsClear()
	{
		Board();
		// 3-2 stays in set one; at 3-3 points count as a tie-break, shown with a leading space,
		// and it ends only two points clear, here 6-8, adding a fourth game to the winner.
		Score.game10 = 3;
		Score.game11 = 2;
		Host.Frame();
		Assert.True(Score.set01);
		Score.game11 = 3;
		Points(6, 7);
		Assert.True(Score.tiebreak);
		Assert.Equal((" 6", " 7"), (Score.punto0, Score.punto1));
		Points(6, 8);
		Assert.False(Score.tiebreak);
		Assert.Equal((1, 4), (Score.setn1, Score.game11));
		Assert.True(Score.set02);
	}

	[Fact]
	public void ATieBreakIsWonAtSevenFive()
	{
		Board();
		Score.game10 = 3;
		Score.game11 = 3;
		// 7-5 is enough to win the tie-break.
		Points(7, 5);
		Assert.Equal((1, 4), (Score.setn0, Score.game10));
	}

	[Fact]
	public void TheSecondAndThirdSetsCountTheirOwnGamesAndEachSetCountsOnceTillTheThirdDecides()
	{
		// With two sets needed, each set counts its own games; Frames(10) shows a finished set is
		// counted once, not again each frame, and neither winner appears at 1-1.
		B1.ii = false;
		B3.ij = true;
		var board = Board();
		Score.game10 = 3;
		Host.Frame();
		Points(4, 0);
		Assert.Equal(1, Score.game20);
		Score.game21 = 3;
		Host.Frames(10);
		Assert.Equal((1, 1), (Score.setn0, Score.setn1));
		Assert.True(Score.set03 && !Score.set02);
		Assert.False(board.GetComponent<Winner0>().enabled || board.GetComponent<Winner1>().enabled);
		Points(0, 4);
		Assert.Equal(1, Score.game31);
		Score.game31 = 3;
		Host.Frames(10);
		Assert.Equal((1, 2), (Score.setn0, Score.setn1));
		Assert.True(board.GetComponent<Winner1>().enabled && !board.GetComponent<Winner0>().enabled);
	}

	[Fact]
	public void ScoremCountsEachSetOnceToo()
	{
		// Scorem, the multiplayer board, follows the same rule of counting each set once.
		B1.ii = false;
		B3.ij = true;
		var board = new GameObject("Scoreboard");
		board.AddComponent<Winnerm0>().enabled = false;
		board.AddComponent<Winnerm1>().enabled = false;
		board.AddComponent<Scorem>();
		Scorem.game10 = 3;
		Host.Frame();
		Scorem.game21 = 3;
		Host.Frames(10);
		Assert.Equal((1, 1), (Scorem.setn0, Scorem.setn1));
		Assert.True(Scorem.set03 && !Scorem.set02);
		Assert.False(board.GetComponent<Winnerm0>().enabled || board.GetComponent<Winnerm1>().enabled);
		Scorem.game31 = 3;
		Host.Frames(2);
		Assert.Equal((1, 2), (Scorem.setn0, Scorem.setn1));
	}

	[Fact]
	public void OneSetEndsTheMatchWithB1()
	{
		// Without changing B1 or B3, one set of 3-0 ends the match for side 1.
		var board = Board();
		Score.game11 = 3;
		Host.Frames(2);
		Assert.True(board.GetComponent<Winner1>().enabled);
		Assert.False(board.GetComponent<Winner0>().enabled);
	}

	[Fact]
	public void TwoSetsEndTheMatchWithB3()
	{
		// With B3, a first set is not enough; the second set won brings setn0 to 2 and enables
		// Winner0.
		B1.ii = false;
		B3.ij = true;
		var board = Board();
		Score.game10 = 3;
		Host.Frames(2);
		Assert.False(board.GetComponent<Winner0>().enabled);
		Score.game20 = 3;
		Host.Frames(2);
		Assert.Equal(2, Score.setn0);
		Assert.True(board.GetComponent<Winner0>().enabled);
	}
}

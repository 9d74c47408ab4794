/*
 * Keeps the score of a best-of-three tennis match in static fields that other scripts feed and
 * read. Each frame, Update first enables a winner screen when B1.ii or B3.ij and the set counts
 * call for it. It then runs the point logic of whichever set flag is on, and checks each set's
 * game totals to close that set, raise the next flag and add to setn0 or setn1. The point methods
 * turn the raw counters Dentro0m.counter0 and Dentro1m.counter1 into display text, reset them when
 * a game is won and switch the server through onserve, while at 3-3 in games a tie-break method
 * takes over the points.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Scorem : MonoBehaviour
{
	/// <summary>
	/// Which side serves; starts true and is flipped by onserve after every game won in set1, set2
	/// and set3, and after a tie-break in the first two sets.
	/// </summary>
	[System.NonSerialized]
	public static bool onservice = true;
	/// <summary>
	/// Point text for side 0: "00", "15", "30", "40" or "AD", or during a tie-break a space and the
	/// raw count, such as " 5"; punto1 does the same for side 1.
	/// </summary>
	[System.NonSerialized]
	public static string punto0 = "00";
	[System.NonSerialized]
	public static string punto1 = "00";
	/// <summary>
	/// Games per set: the middle digit is the set and the last the side, so game11 is side 1 in set
	/// one and game30 is side 0 in set three; a tie-break win writes 4.
	/// </summary>
	[System.NonSerialized]
	public static int game11;
	[System.NonSerialized]
	public static int game21;
	[System.NonSerialized]
	public static int game31;
	[System.NonSerialized]
	public static int game10;
	[System.NonSerialized]
	public static int game20;
	[System.NonSerialized]
	public static int game30;
	/// <summary>
	/// Sets won by side 0, from 0 to 2; setn1 holds the same for side 1.
	/// </summary>
	[System.NonSerialized]
	public static int setn0;
	[System.NonSerialized]
	public static int setn1;
	/// <summary>
	/// Point logic runs only when exactly one of the three set flags is true; all are false while a
	/// tie-break runs and after the third set ends.
	/// </summary>
	[System.NonSerialized]
	public static bool set01 = true;
	[System.NonSerialized]
	public static bool set02;
	[System.NonSerialized]
	public static bool set03;
	[System.NonSerialized]
	public static bool tiebreak;
	public virtual void Update()
	{
		var OK = true;
		// The winner screen for a side appears once B1.ii is true with one set won, or
		// B3.ij is true with two.
		if (B1.ii == OK && setn1 == 1)
		{
			GameObject.Find("Scoreboard").GetComponent<Winnerm1>().enabled = true;
		}

		if (B3.ij == OK && setn1 == 2)
		{
			GameObject.Find("Scoreboard").GetComponent<Winnerm1>().enabled = true;
		}

		if (B1.ii == OK && setn0 == 1)
		{
			GameObject.Find("Scoreboard").GetComponent<Winnerm0>().enabled = true;
		}

		if (B3.ij == OK && setn0 == 2)
		{
			GameObject.Find("Scoreboard").GetComponent<Winnerm0>().enabled = true;
		}

		// The point methods run before the end-of-set rules below, so a game won in this frame can
		// close its set in the same frame.
		if (set01 == true && !set02 && !set03)
		{
			set1();
		}

		if (!set01 && set02 == true && !set03)
		{
			set2();
		}

		if (!set01 && !set02 && set03 == true)
		{
			set3();
		}

		// A set ends at 3-0, 3-1 or 4-2. At 3-2 play goes on, and 3-3 goes to a tie-break, so
		// regular games never reach 4-3. Each rule counts only while its set is played, so a set
		// counts once.
		if (game10 == 3 && game11 == 0 && set01 == true)
		{
			setn0 = 1;
			set01 = false;
			set02 = true;
		}

		if (game10 == 3 && game11 == 1 && set01 == true)
		{
			setn0 = 1;
			set01 = false;
			set02 = true;
		}

		if (game10 == 4 && game11 == 2 && set01 == true)
		{
			setn0 = 1;
			set01 = false;
			set02 = true;
		}

		if (game11 == 3 && game10 == 0 && set01 == true)
		{
			setn1 = 1;
			set01 = false;
			set02 = true;
		}

		if (game11 == 3 && game10 == 1 && set01 == true)
		{
			setn1 = 1;
			set01 = false;
			set02 = true;
		}

		if (game11 == 4 && game10 == 2 && set01 == true)
		{
			setn1 = 1;
			set01 = false;
			set02 = true;
		}

		// This test has no set flag, so it fires every frame at 3-3 and keeps calling tiebreak1;
		// it stops only when tiebreak1 lifts the winner to 4, leaving 4-3.
		if (game10 == 3 && game11 == 3)
		{
			set01 = false;
			tiebreak = true;
			tiebreak1();
		}

		if (game20 == 3 && game21 == 0 && set02 == true)
		{
			// Turns 0 into 1 and 1 into 2, once, as set02 is cleared here; a count of 2 has ended
			// the match before.
			if (setn0 == 1)
			{
				setn0 = 2;
			}
			else
			{
				setn0 = 1;
			}

			set02 = false;
			set03 = true;
		}

		if (game20 == 3 && game21 == 1 && set02 == true)
		{
			if (setn0 == 1)
			{
				setn0 = 2;
			}
			else
			{
				setn0 = 1;
			}

			set02 = false;
			set03 = true;
		}

		if (game20 == 4 && game21 == 2 && set02 == true)
		{
			if (setn0 == 1)
			{
				setn0 = 2;
			}
			else
			{
				setn0 = 1;
			}

			set02 = false;
			set03 = true;
		}

		if (game21 == 3 && game20 == 0 && set02 == true)
		{
			if (setn1 == 1)
			{
				setn1 = 2;
			}
			else
			{
				setn1 = 1;
			}

			set02 = false;
			set03 = true;
		}

		if (game21 == 3 && game20 == 1 && set02 == true)
		{
			if (setn1 == 1)
			{
				setn1 = 2;
			}
			else
			{
				setn1 = 1;
			}

			set02 = false;
			set03 = true;
		}

		if (game21 == 4 && game20 == 2 && set02 == true)
		{
			if (setn1 == 1)
			{
				setn1 = 2;
			}
			else
			{
				setn1 = 1;
			}

			set02 = false;
			set03 = true;
		}

		// As in set one, this repeats each frame at 3-3 until tiebreak2 writes 4 for the winner.
		if (game20 == 3 && game21 == 3)
		{
			set02 = false;
			tiebreak = true;
			tiebreak2();
		}

		// The third set raises no further flag, so once it closes no point method runs again.
		if (game30 == 3 && game31 == 0 && set03 == true)
		{
			if (setn0 == 1)
			{
				setn0 = 2;
			}
			else
			{
				setn0 = 1;
			}

			set03 = false;
		}

		if (game30 == 3 && game31 == 1 && set03 == true)
		{
			if (setn0 == 1)
			{
				setn0 = 2;
			}
			else
			{
				setn0 = 1;
			}

			set03 = false;
		}

		if (game30 == 4 && game31 == 2 && set03 == true)
		{
			if (setn0 == 1)
			{
				setn0 = 2;
			}
			else
			{
				setn0 = 1;
			}

			set03 = false;
		}

		if (game31 == 3 && game30 == 0 && set03 == true)
		{
			if (setn1 == 1)
			{
				setn1 = 2;
			}
			else
			{
				setn1 = 1;
			}

			set03 = false;
		}

		if (game31 == 3 && game30 == 1 && set03 == true)
		{
			if (setn1 == 1)
			{
				setn1 = 2;
			}
			else
			{
				setn1 = 1;
			}

			set03 = false;
		}

		if (game31 == 4 && game30 == 2 && set03 == true)
		{
			if (setn1 == 1)
			{
				setn1 = 2;
			}
			else
			{
				setn1 = 1;
			}

			set03 = false;
		}

		if (game30 == 3 && game31 == 3)
		{
			set03 = false;
			tiebreak = true;
			tiebreak3();
		}
	}

	/// <summary>
	/// Flips onservice; the point methods call it only after clearing the counters for the next
	/// game.
	/// </summary>
	public virtual void onserve()
	{
		var i = true;
		if (onservice == i)
		{
			onservice = false;
		}
		else
		{
			onservice = true;
		}
	}

	/// <summary>
	/// Counter 0 writes no text, so the "00" set at the last game reset stays on show. Example: at
	/// counters 4 and 3, punto0 becomes "AD"; at 5 and 3, side 0 takes the game.
	/// </summary>
	public virtual void set1()
	{
		var pnt0 = Dentro0m.counter0;
		var pnt1 = Dentro1m.counter1;
		if (pnt0 == 1)
		{
			punto0 = "15";
		}

		if (pnt0 == 2)
		{
			punto0 = "30";
		}

		if (pnt0 == 3)
		{
			punto0 = "40";
		}

		if (pnt1 == 1)
		{
			punto1 = "15";
		}

		if (pnt1 == 2)
		{
			punto1 = "30";
		}

		if (pnt1 == 3)
		{
			punto1 = "40";
		}

		// At deuce, 4-4 goes back to 3-3 so that advantage can be won again. The locals still hold
		// 4, so no game branch fires this frame, and "40" and "40" show from the next frame.
		if (pnt0 == 4 && pnt1 == 4)
		{
			Dentro0m.counter0 = 3;
			Dentro1m.counter1 = 3;
		}

		if (pnt0 == 4 && pnt1 == 3)
		{
			punto0 = "AD";
		}

		if (pnt1 == 4 && pnt0 == 3)
		{
			punto1 = "AD";
		}

		if (pnt0 == 5 && pnt1 == 3)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game10++;
			onserve();
		}

		if (pnt1 == 5 && pnt0 <= 3)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game11++;
			onserve();
		}

		// A game without deuce is won at 4 against at most 2, since 4-3 is advantage. Each win
		// clears the text and counters, adds a game in this set and swaps the server.
		if (pnt0 == 4 && pnt1 <= 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game10++;
			onserve();
		}

		if (pnt1 == 4 && pnt0 <= 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game11++;
			onserve();
		}
	}

	/// <summary>
	/// Same point rules as set1, adding to game20 and game21.
	/// </summary>
	public virtual void set2()
	{
		var pnt00 = Dentro0m.counter0;
		var pnt11 = Dentro1m.counter1;
		if (pnt00 == 1)
		{
			punto0 = "15";
		}

		if (pnt00 == 2)
		{
			punto0 = "30";
		}

		if (pnt00 == 3)
		{
			punto0 = "40";
		}

		if (pnt11 == 1)
		{
			punto1 = "15";
		}

		if (pnt11 == 2)
		{
			punto1 = "30";
		}

		if (pnt11 == 3)
		{
			punto1 = "40";
		}

		if (pnt00 == 4 && pnt11 == 4)
		{
			Dentro0m.counter0 = 3;
			Dentro1m.counter1 = 3;
		}

		if (pnt00 == 4 && pnt11 == 3)
		{
			punto0 = "AD";
		}

		if (pnt11 == 4 && pnt00 == 3)
		{
			punto1 = "AD";
		}

		if (pnt00 == 5 && pnt11 == 3)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game20++;
			onserve();
		}

		if (pnt11 == 5 && pnt00 <= 3)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game21++;
			onserve();
		}

		if (pnt00 == 4 && pnt11 <= 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game20++;
			onserve();
		}

		if (pnt11 == 4 && pnt00 <= 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game21++;
			onserve();
		}
	}

	/// <summary>
	/// Same point rules again, for game30 and game31.
	/// </summary>
	public virtual void set3()
	{
		var pnt000 = Dentro0m.counter0;
		var pnt111 = Dentro1m.counter1;
		if (pnt000 == 1)
		{
			punto0 = "15";
		}

		if (pnt000 == 2)
		{
			punto0 = "30";
		}

		if (pnt000 == 3)
		{
			punto0 = "40";
		}

		if (pnt111 == 1)
		{
			punto1 = "15";
		}

		if (pnt111 == 2)
		{
			punto1 = "30";
		}

		if (pnt111 == 3)
		{
			punto1 = "40";
		}

		if (pnt000 == 4 && pnt111 == 4)
		{
			Dentro0m.counter0 = 3;
			Dentro1m.counter1 = 3;
		}

		if (pnt000 == 4 && pnt111 == 3)
		{
			punto0 = "AD";
		}

		if (pnt111 == 4 && pnt000 == 3)
		{
			punto1 = "AD";
		}

		if (pnt000 == 5 && pnt111 == 3)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game30++;
			onserve();
		}

		if (pnt111 == 5 && pnt000 <= 3)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game31++;
			onserve();
		}

		if (pnt000 == 4 && pnt111 <= 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game30++;
			onserve();
		}

		if (pnt111 == 4 && pnt000 <= 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game31++;
			onserve();
		}
	}

	/// <summary>
	/// Ends at seven or more points with a lead of two: 7-5 wins, 7-6 goes on, 9-7 wins. The winner
	/// gets 4 games, which breaks the 3-3 test in Update, and set two starts.
	/// </summary>
	public virtual void tiebreak1()
	{
		punto0 = (" " + Dentro0m.counter0);
		punto1 = (" " + Dentro1m.counter1);
		if (Dentro0m.counter0 >= 7 && Dentro1m.counter1 <= Dentro0m.counter0 - 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game10 = 4;
			onserve();
			tiebreak = false;
			set01 = false;
			set02 = true;
			setn0 = 1;
		}

		if (Dentro1m.counter1 >= 7 && Dentro0m.counter0 <= Dentro1m.counter1 - 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game11 = 4;
			onserve();
			tiebreak = false;
			set01 = false;
			set02 = true;
			setn1 = 1;
		}
	}

	/// <summary>
	/// Same end rule for set two: a set count of 1 becomes 2 and any other becomes 1, then set
	/// three starts.
	/// </summary>
	public virtual void tiebreak2()
	{
		punto0 = (" " + Dentro0m.counter0);
		punto1 = (" " + Dentro1m.counter1);
		if (Dentro0m.counter0 >= 7 && Dentro1m.counter1 <= Dentro0m.counter0 - 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game20 = 4;
			onserve();
			tiebreak = false;
			set02 = false;
			set03 = true;
			if (setn0 == 1)
			{
				setn0 = 2;
			}
			else
			{
				setn0 = 1;
			}
		}

		if (Dentro1m.counter1 >= 7 && Dentro0m.counter0 <= Dentro1m.counter1 - 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game21 = 4;
			onserve();
			tiebreak = false;
			set02 = false;
			set03 = true;
			if (setn1 == 1)
			{
				setn1 = 2;
			}
			else
			{
				setn1 = 1;
			}
		}
	}

	/// <summary>
	/// Same end rule for set three; it clears set03 without raising another flag and does not call
	/// onserve.
	/// </summary>
	public virtual void tiebreak3()
	{
		punto0 = (" " + Dentro0m.counter0);
		punto1 = (" " + Dentro1m.counter1);
		if (Dentro0m.counter0 >= 7 && Dentro1m.counter1 <= Dentro0m.counter0 - 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game30 = 4;
			tiebreak = false;
			set03 = false;
			if (setn0 == 1)
			{
				setn0 = 2;
			}
			else
			{
				setn0 = 1;
			}
		}

		if (Dentro1m.counter1 >= 7 && Dentro0m.counter0 <= Dentro1m.counter1 - 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0m.counter0 = 0;
			Dentro1m.counter1 = 0;
			game31 = 4;
			tiebreak = false;
			set03 = false;
			if (setn1 == 1)
			{
				setn1 = 2;
			}
			else
			{
				setn1 = 1;
			}
		}
	}

	public virtual void Main()
	{
	}
}

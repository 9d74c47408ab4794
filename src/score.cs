/*
 * Keeps a tennis match score in static fields shared with other scripts. The raw point counts come
 * from Dentro0.counter0 and Dentro1.counter1. Each frame, Update converts them into displayed
 * tennis points for the set in play, rolls finished games into per-set game counts, decides sets
 * and tie-breaks, and enables a winner component on the scoreboard. The flags set01, set02 and
 * set03 mark which set is in play, and Round resets all of these statics before each match.
 */
using UnityEngine;


public class Score : MonoBehaviour {
	/// <summary>
	/// Flipped by onserve after each game won in normal play and after the first two tie-breaks.
	/// </summary>
	public static bool onservice = true;
	/// <summary>
	/// Displayed points for player 0: "00", "15", "30", "40" or "AD", or during a tie-break the raw
	/// count with a leading space.
	/// </summary>
	public static string punto0 = "00";
	public static string punto1 = "00";
	
	/// <summary>
	/// gameXY counts the games of player Y in set X; for example, game21 is player 1's games in set
	/// 2.
	/// </summary>
	public static int game11 = 0;
	public static int game21 = 0;
	public static int game31 = 0;
	public static int game10 = 0;
	public static int game20 = 0;
	public static int game30 = 0;
	/// <summary>
	/// Sets won by each player, from 0 to 2.
	/// </summary>
	public static int setn0 = 0;
	public static int setn1 = 0;
	
	/// <summary>
	/// At most one of these is true; all are false during a tie-break and after the third set ends.
	/// </summary>
	public static bool set01 = true;
	public static bool set02 = false;
	public static bool set03 = false;
	
	public static bool tiebreak = false;
	
	public GameObject fault;
	public GameObject text;
	/// <summary>
	/// Holds the Winner0 and Winner1 components that Update enables.
	/// </summary>
	public GameObject scoreboard;
	
	
	public virtual void Update () {
		// The winner checks run before this frame's set rules, so a winner appears one frame after
		// the deciding set count is written.
		if ( ( ( B1.ii == true ) && ( setn1 == 1 ) ) ) {
			((Winner1) scoreboard.GetComponent(typeof(Winner1))).enabled = true;
		}
		if ( ( ( B3.ij == true ) && ( setn1 == 2 ) ) ) {
			((Winner1) scoreboard.GetComponent(typeof(Winner1))).enabled = true;
		}
		if ( ( ( B1.ii == true ) && ( setn0 == 1 ) ) ) {
			((Winner0) scoreboard.GetComponent(typeof(Winner0))).enabled = true;
		}
		if ( ( ( B3.ij == true ) && ( setn0 == 2 ) ) ) {
			((Winner0) scoreboard.GetComponent(typeof(Winner0))).enabled = true;
		}
		// Only the set whose flag alone is raised gets point scoring; during a tie-break none of
		// these match.
		if ( ( ( set01 == true ) && ( set02 == false ) && ( set03 == false ) ) ) {
			set1();
		}
		if ( ( ( set01 == false ) && ( set02 == true ) && ( set03 == false ) ) ) {
			set2();
		}
		if ( ( ( set01 == false ) && ( set02 == false ) && ( set03 == true ) ) ) {
			set3();
		}
		// A set is won 3-0, 3-1 or 4-2 (after 3-2), i.e. first to three with a two-game lead; 3-3
		// goes to a tie-break. Each rule counts only while its set is played, so a set counts once.
		if ( ( ( game10 == 3 ) && ( game11 == 0 ) && ( set01 == true ) ) ) {
			setn0 = 1;
			set01 = false;
			set02 = true;
		}
		
		if ( ( ( game10 == 3 ) && ( game11 == 1 ) && ( set01 == true ) ) ) {
			setn0 = 1;
			set01 = false;
			set02 = true;
		}
		
		if ( ( ( game10 == 4 ) && ( game11 == 2 ) && ( set01 == true ) ) ) {
			setn0 = 1;
			set01 = false;
			set02 = true;
		}
		
		if ( ( ( game11 == 3 ) && ( game10 == 0 ) && ( set01 == true ) ) ) {
			setn1 = 1;
			set01 = false;
			set02 = true;
		}
		
		if ( ( ( game11 == 3 ) && ( game10 == 1 ) && ( set01 == true ) ) ) {
			setn1 = 1;
			set01 = false;
			set02 = true;
		}
		
		if ( ( ( game11 == 4 ) && ( game10 == 2 ) && ( set01 == true ) ) ) {
			setn1 = 1;
			set01 = false;
			set02 = true;
		}
		
		// This test ignores the set flag and stays true every frame, calling tiebreak1, until its
		// winning branch sets one game count to 4 and leaves the set at 4-3.
		if ( ( ( game10 == 3 ) && ( game11 == 3 ) ) ) {
			set01 = false;
			tiebreak = true;
			tiebreak1();
		}
		
		if ( ( ( game20 == 3 ) && ( game21 == 0 ) && ( set02 == true ) ) ) {
			// The set count is raised from the current value rather than set, so a player winning
			// their second set reaches 2; the rule runs once, as set02 is cleared here.
			if(setn0 == 1) setn0 = 2; else setn0 = 1;
			set02 = false;
			set03 = true;
		}
		
		if ( ( ( game20 == 3 ) && ( game21 == 1 ) && ( set02 == true ) ) ) {
			if(setn0 == 1) setn0 = 2; else setn0 = 1;
			set02 = false;
			set03 = true;
		}
		
		if ( ( ( game20 == 4 ) && ( game21 == 2 ) && ( set02 == true ) ) ) {
			if(setn0 == 1) setn0 = 2; else setn0 = 1;
			set02 = false;
			set03 = true;
		}
		
		if ( ( ( game21 == 3 ) && ( game20 == 0 ) && ( set02 == true ) ) ) {
			if(setn1 == 1) setn1 = 2; else setn1 = 1;
			set02 = false;
			set03 = true;
		}
		
		if ( ( ( game21 == 3 ) && ( game20 == 1 ) && ( set02 == true ) ) ) {
			if(setn1 == 1) setn1 = 2; else setn1 = 1;
			set02 = false;
			set03 = true;
		}
		
		if ( ( ( game21 == 4 ) && ( game20 == 2 ) && ( set02 == true ) ) ) {
			if(setn1 == 1) setn1 = 2; else setn1 = 1;
			set02 = false;
			set03 = true;
		}
		
		if ( ( ( game20 == 3 ) && ( game21 == 3 ) ) ) {
			set02 = false;
			tiebreak = true;
			tiebreak2();
		}		
		
		if ( ( ( game30 == 3 ) && ( game31 == 0 ) && ( set03 == true ) ) ) {
			if(setn0 == 1) setn0 = 2; else setn0 = 1;
			set03 = false;
		}
		
		if ( ( ( game30 == 3 ) && ( game31 == 1 ) && ( set03 == true ) ) ) {
			if(setn0 == 1) setn0 = 2; else setn0 = 1;
			set03 = false;
		}
		
		if ( ( ( game30 == 4 ) && ( game31 == 2 ) && ( set03 == true ) ) ) {
			if(setn0 == 1) setn0 = 2; else setn0 = 1;
			set03 = false;
		}
		
		if ( ( ( game31 == 3 ) && ( game30 == 0 ) && ( set03 == true ) ) ) {
			if(setn1 == 1) setn1 = 2; else setn1 = 1;
			set03 = false;
		}
		
		if ( ( ( game31 == 3 ) && ( game30 == 1 ) && ( set03 == true ) ) ) {
			if(setn1 == 1) setn1 = 2; else setn1 = 1;
			set03 = false;
		}
		
		if ( ( ( game31 == 4 ) && ( game30 == 2 ) && ( set03 == true ) ) ) {
			if(setn1 == 1) setn1 = 2; else setn1 = 1;
			set03 = false;
		}
		
		// A third-set tie-break ends the match: set03 is cleared and no further set is raised.
		if ( ( ( game30 == 3 ) && ( game31 == 3 ) ) ) {
			set03 = false;
			tiebreak = true;
			tiebreak3();
		}
	}
	
	/// <summary>
	/// Toggles which side serves; it is called once for every game won.
	/// </summary>
	public virtual void onserve () {
		if ((onservice == true)) {
			onservice = false;
		} else {
			onservice = true;
		}
	}
	
	/// <summary>
	/// Maps raw counts to tennis points: 1, 2, 3 become 15, 30, 40; 0 leaves the text as it is,
	/// since a won game resets it to "00". The branches below all test the counts read at entry, so
	/// a reset made here shows from the next frame.
	/// </summary>
	public virtual void set1 () {
		int counter0 = Dentro0.counter0;
		int counter1 = Dentro1.counter1;
		if(counter0 == 1) punto0 = "15";
		if(counter0 == 2) punto0 = "30";
		if(counter0 == 3) punto0 = "40";
		if(counter1 == 1) punto1 = "15";
		if(counter1 == 2) punto1 = "30";
		if(counter1 == 3) punto1 = "40";

		// Both at 4 means an advantage was lost, so both go back to 3, which the next frame shows
		// as 40-40.
		if(counter0 == 4 && counter1 == 4) {
			Dentro0.counter0 = 3;
			Dentro1.counter1 = 3;
		}
		if(counter0 == 4 && counter1 == 3) punto0 = "AD";
		if(counter1 == 4 && counter0 == 3) punto1 = "AD";
		// A count of 5 against 3 means the game was won from advantage; for example, 40-40 (3,3)
		// becomes 4-3 "AD" and then 5-3.
		if(counter0 == 5 && counter1 == 3 ){ 
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game10++;
			onserve();
		}
		
		if(counter1 == 5 && counter0 <= 3){ 
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game11++;
			onserve();
		}
		
		
		// A count of 4 against at most 2 is a win from 40 without deuce; for example, 40-30 (3,2)
		// plus a point gives (4,2).
		if(counter0 == 4 && counter1 <= 2){ 
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game10++;
			onserve();
		}
		
		
		if(counter1 == 4 && counter0 <= 2){ 
		punto1 = "00";
		punto0 = "00";
		Dentro0.counter0 = 0;
		Dentro1.counter1 = 0;
		game11++;
		onserve();
		}
	

	}
	
	
	
	/// <summary>
	/// Same point logic as set1, but finished games go to game20 and game21.
	/// </summary>
	public virtual void set2 () {
		int counter0 = Dentro0.counter0;
		int counter1 = Dentro1.counter1;
		if(counter0 == 1) punto0 = "15";
		if(counter0 == 2) punto0 = "30";
		if(counter0 == 3) punto0 = "40";
		if(counter1 == 1) punto1 = "15";
		if(counter1 == 2) punto1 = "30";
		if(counter1 == 3) punto1 = "40";

		if(counter0 == 4 && counter1 == 4) {
			Dentro0.counter0 = 3;
			Dentro1.counter1 = 3;
		}
		if(counter0 == 4 && counter1 == 3) punto0 = "AD";
		if(counter1 == 4 && counter0 == 3) punto1 = "AD";
		if(counter0 == 5 && counter1 == 3 ){ 
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game20++;
			onserve();
		}
		
		if(counter1 == 5 && counter0 <= 3){ 
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game21++;
			onserve();
		}
		
		
		
		if(counter0 == 4 && counter1 <= 2){ 
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game20++;
			onserve();
		}
		
		
		if(counter1 == 4 && counter0 <= 2){ 
		punto1 = "00";
		punto0 = "00";
		Dentro0.counter0 = 0;
		Dentro1.counter1 = 0;
		game21++;
		onserve();
		}
		
	}
	
	
	
	/// <summary>
	/// Same point logic as set1, but finished games go to game30 and game31.
	/// </summary>
	public virtual void set3 () {
		int counter0 = Dentro0.counter0;
		int counter1 = Dentro1.counter1;
		if(counter0 == 1) punto0 = "15";
		if(counter0 == 2) punto0 = "30";
		if(counter0 == 3) punto0 = "40";
		if(counter1 == 1) punto1 = "15";
		if(counter1 == 2) punto1 = "30";
		if(counter1 == 3) punto1 = "40";

		if(counter0 == 4 && counter1 == 4) {
			Dentro0.counter0 = 3;
			Dentro1.counter1 = 3;
		}
		if(counter0 == 4 && counter1 == 3) punto0 = "AD";
		if(counter1 == 4 && counter0 == 3) punto1 = "AD";
		if(counter0 == 5 && counter1 == 3 ){ 
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game30++;
			onserve();
		}
		
		if(counter1 == 5 && counter0 <= 3){ 
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game31++;
			onserve();
		}
		
		
		
		if(counter0 == 4 && counter1 <= 2){ 
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game30++;
			onserve();
		}
		
		
		if(counter1 == 4 && counter0 <= 2){ 
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game31++;
			onserve();
		}
		
	}
	
	
	/// <summary>
	/// Shows plain point counts and needs at least 7 points with a two-point lead: 7-5 wins, 7-6
	/// continues, 8-6 wins.
	/// </summary>
	public virtual void tiebreak1 () {
		int counter0 = Dentro0.counter0;
		int counter1 = Dentro1.counter1;
		
		punto0 = " " + Dentro0.counter0;
		punto1 = " " + Dentro1.counter1;		

		if(Dentro0.counter0 >= 7 && Dentro1.counter1 <= Dentro0.counter0 - 2){
			punto1 = "00";
			punto0 = "00";
			counter0 = 0;
			counter1 = 0;
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			// Setting 4 records the set as 4-3 and breaks the 3-3 test in Update, so this method
			// is not entered again.
			game10 = 4;
			onserve();
			tiebreak = false;
			set01 = false;
			set02 = true;
			// Set one is the first set either player can win, so the count is set to 1 directly.
			setn0 = 1;
		}
		
		
		if(Dentro1.counter1 >= 7 && Dentro0.counter0 <= Dentro1.counter1 - 2){
			punto1 = "00";
			punto0 = "00";
			counter0 = 0;
			counter1 = 0;
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game11 = 4;
			onserve();
			tiebreak = false;
			set01 = false;
			set02 = true;
			setn1 = 1;
		}
		
	}
	
	
	public virtual void tiebreak2 () {
		int counter0 = Dentro0.counter0;
		int counter1 = Dentro1.counter1;
		
		punto0 = " " + Dentro0.counter0;
		punto1 = " " + Dentro1.counter1;
		

		if(Dentro0.counter0 >= 7 && Dentro1.counter1 <= Dentro0.counter0 - 2){
			punto1 = "00";
			punto0 = "00";
			counter0 = 0;
			counter1 = 0;
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game20 = 4;
			onserve();
			tiebreak = false;
			set02 = false;
			set03 = true;
			// The count is raised from its current value, 0 to 1 or 1 to 2, because either player
			// may already hold a set.
			if(setn0 == 1) setn0 = 2; else setn0 = 1;
		}
		
		
		if(Dentro1.counter1 >= 7 && Dentro0.counter0 <= Dentro1.counter1 - 2){
			punto1 = "00";
			punto0 = "00";
			counter0 = 0;
			counter1 = 0;
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game21 = 4;
			onserve();
			tiebreak = false;
			set02 = false;
			set03 = true;
			if(setn1 == 1) setn1 = 2; else setn1 = 1;
		}
		
	}
	
	
	public virtual void tiebreak3 () {
		int counter0 = Dentro0.counter0;
		int counter1 = Dentro1.counter1;
		
		punto0 = " " + Dentro0.counter0;
		punto1 = " " + Dentro1.counter1;
		

		if(Dentro0.counter0 >= 7 && Dentro1.counter1 <= Dentro0.counter0 - 2){
			punto1 = "00";
			punto0 = "00";
			counter0 = 0;
			counter1 = 0;
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			// The tie-break of the final set clears set03 without raising another set, so scoring
			// stops here.
			game30 = 4;
			tiebreak = false;
			set03 = false;
			if(setn0 == 1) setn0 = 2; else setn0 = 1;
		}
		
		
		if(Dentro1.counter1 >= 7 && Dentro0.counter0 <= Dentro1.counter1 - 2){
			punto1 = "00";
			punto0 = "00";
			counter0 = 0;
			counter1 = 0;
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game31 = 4;
			tiebreak = false;
			set03 = false;
			if(setn1 == 1) setn1 = 2; else setn1 = 1;
		}
		
	}
	
}

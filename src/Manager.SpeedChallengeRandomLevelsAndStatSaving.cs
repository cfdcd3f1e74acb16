/*
 * Fills two fixed tables of level settings and writes each game mode's statistics to its own file.
 * InitSpeedChallengeLevelData marks all 48 slots of speed_challenge_data inactive, then fills
 * slots 0 to 35 with fixed names, file names, flat and tileChar arrays, jump and life counts and a
 * vreme_stoperice value. InitRandomLevelData does the same for slots 0 to 11 of random_data, but
 * draws every tile character through getRandomTileChar and sometimes a random curved value, so
 * each call gives different levels. The save methods each serialize one stat field with
 * BinaryFormatter into a fixed file name under Application.persistentDataPath.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public partial class Manager : MonoBehaviour {

	/// <summary>
	/// Resets and refills the speed challenge table, so every field it names is overwritten on each
	/// call and it has to run before anything reads speed_challenge_data. Fields this method never
	/// sets, such as stretch_z, mass or curved, keep whatever the entries already held.
	/// </summary>
	private void InitSpeedChallengeLevelData()
	{
		// Clears the active flag on all 48 slots first, so only the slots filled below count as
		// levels. The array must already exist with at least 48 elements, or this loop throws
		// IndexOutOfRangeException.
		for (int i = 0; i < 48; i++)
		{
			speed_challenge_data[i].levelActive = false;
		}

		// Each entry pairs flat[k] with tileChar[k] by position, and in every entry of this table
		// both arrays have the same length (1 here). Keep the two lengths equal when adding or
		// removing a tile.
		speed_challenge_data[0].levelActive = true;
		speed_challenge_data[0].levelname = "Cartwheel";
		speed_challenge_data[0].filename = "s00";
		speed_challenge_data[0].flat = new float[] { 0.0f };
		speed_challenge_data[0].tileChar = new char[] { 'W' };
		// no_lives is 1 in all 36 entries, while no_jumps varies from 0 up to 8 (slot 33).
		speed_challenge_data[0].no_jumps = 1;
		speed_challenge_data[0].no_lives = 1;
		// vreme_stoperice values in this table run from 10 (slot 16) to 99 (slot 11), and most lie
		// between 55 and 95.
		speed_challenge_data[0].vreme_stoperice = 80;
		
		speed_challenge_data[1].levelActive = true;
		speed_challenge_data[1].levelname = "Redshift 7";
		speed_challenge_data[1].filename = "s01";
		speed_challenge_data[1].flat = new float[] { 0.0f, 0.0f };
		// The same A/V pair appears again in slots 2, 20, 26 and 29, each with different jump
		// counts or vreme_stoperice values.
		speed_challenge_data[1].tileChar = new char[] { 'A', 'V' };
		speed_challenge_data[1].no_jumps = 2;
		speed_challenge_data[1].no_lives = 1;
		speed_challenge_data[1].vreme_stoperice = 80;


		speed_challenge_data[2].levelActive = true;
		speed_challenge_data[2].levelname = "Black Eye";
		speed_challenge_data[2].filename = "s02";
		speed_challenge_data[2].flat = new float[] { 0.0f, 0.0f };
		speed_challenge_data[2].tileChar = new char[] { 'A', 'V' };
		// Zero jumps here, unlike slots 0 and 1, while the tile pair stays the same as slot 1.
		speed_challenge_data[2].no_jumps = 0;
		speed_challenge_data[2].no_lives = 1;
		speed_challenge_data[2].vreme_stoperice = 90;


		speed_challenge_data[3].levelActive = true;
		speed_challenge_data[3].levelname = "Andromeda";
		speed_challenge_data[3].filename = "s03";
		// First nonzero flat value in the table: by position, 0.4 goes with the 'W' tile and 0.0
		// with 'I'.
		speed_challenge_data[3].flat = new float[] { 0.4f, 0.0f };
		speed_challenge_data[3].tileChar = new char[] { 'W', 'I' };
		speed_challenge_data[3].no_jumps = 1;
		speed_challenge_data[3].no_lives = 1;
		speed_challenge_data[3].vreme_stoperice = 90;


		speed_challenge_data[4].levelActive = true;
		speed_challenge_data[4].levelname = "Pinwheel";
		speed_challenge_data[4].filename = "s04";
		speed_challenge_data[4].flat = new float[] { 0.0f };
		speed_challenge_data[4].tileChar = new char[] { 'R' };
		speed_challenge_data[4].no_jumps = 0;
		speed_challenge_data[4].no_lives = 1;
		speed_challenge_data[4].vreme_stoperice = 58;

		speed_challenge_data[5].levelActive = true;
		speed_challenge_data[5].levelname = "Sombrero";
		speed_challenge_data[5].filename = "s05";
		speed_challenge_data[5].flat = new float[] { 0.0f, 0.0f };
		speed_challenge_data[5].tileChar = new char[] { 'B', 'S' };
		speed_challenge_data[5].no_jumps = 0;
		speed_challenge_data[5].no_lives = 1;
		speed_challenge_data[5].vreme_stoperice = 75;

		speed_challenge_data[6].levelActive = true;
		speed_challenge_data[6].levelname = "Sunflower";
		speed_challenge_data[6].filename = "s06";
		speed_challenge_data[6].flat = new float[] { 0.0f };
		speed_challenge_data[6].tileChar = new char[] { 'I' };
		speed_challenge_data[6].no_jumps = 1;
		speed_challenge_data[6].no_lives = 1;
		speed_challenge_data[6].vreme_stoperice = 75;


		speed_challenge_data[7].levelActive = true;
		speed_challenge_data[7].levelname = "Tadpole";
		speed_challenge_data[7].filename = "s07";
		speed_challenge_data[7].flat = new float[] { 0.0f, 0.3f };
		speed_challenge_data[7].tileChar = new char[] { 'B', 'S' };
		speed_challenge_data[7].no_jumps = 1;
		speed_challenge_data[7].no_lives = 1;
		speed_challenge_data[7].vreme_stoperice = 75;


		speed_challenge_data[8].levelActive = true;
		speed_challenge_data[8].levelname = "Whirlpool";
		speed_challenge_data[8].filename = "s08";
		speed_challenge_data[8].flat = new float[] { 0.0f };
		speed_challenge_data[8].tileChar = new char[] { 'B' };
		speed_challenge_data[8].no_jumps = 1;
		speed_challenge_data[8].no_lives = 1;
		speed_challenge_data[8].vreme_stoperice = 65;


		speed_challenge_data[9].levelActive = true;
		speed_challenge_data[9].levelname = "Mayall's";
		speed_challenge_data[9].filename = "s09";
		speed_challenge_data[9].flat = new float[] { 0.0f, 0.0f };
		speed_challenge_data[9].tileChar = new char[] { 'W', 'R' };
		speed_challenge_data[9].no_jumps = 1;
		speed_challenge_data[9].no_lives = 1;
		speed_challenge_data[9].vreme_stoperice = 70;


		speed_challenge_data[10].levelActive = true;
		speed_challenge_data[10].levelname = "Magellanic";
		speed_challenge_data[10].filename = "s10";
		speed_challenge_data[10].flat = new float[] { 0.0f, 0.0f };
		speed_challenge_data[10].tileChar = new char[] { 'R', 'B' };
		speed_challenge_data[10].no_jumps = 1;
		speed_challenge_data[10].no_lives = 1;
		speed_challenge_data[10].vreme_stoperice = 80;

		speed_challenge_data[11].levelActive = true;
		speed_challenge_data[11].levelname = "Comet";
		speed_challenge_data[11].filename = "s11";
		speed_challenge_data[11].flat = new float[] { 0.0f };
		speed_challenge_data[11].tileChar = new char[] { 'V' };
		speed_challenge_data[11].no_jumps = 1;
		speed_challenge_data[11].no_lives = 1;
		speed_challenge_data[11].vreme_stoperice = 99;


		speed_challenge_data[12].levelActive = true;
		speed_challenge_data[12].levelname = "Triangulum";
		speed_challenge_data[12].filename = "s12";
		speed_challenge_data[12].flat = new float[] { 0.0f, 0.0f };
		speed_challenge_data[12].tileChar = new char[] { 'S', 'I' };
		speed_challenge_data[12].no_jumps = 1;
		speed_challenge_data[12].no_lives = 1;
		speed_challenge_data[12].vreme_stoperice = 60;


		speed_challenge_data[13].levelActive = true;
		speed_challenge_data[13].levelname = "Centaurus";
		speed_challenge_data[13].filename = "s13";
		speed_challenge_data[13].flat = new float[] { 0.0f };
		speed_challenge_data[13].tileChar = new char[] { 'R' };
		speed_challenge_data[13].no_jumps = 0;
		speed_challenge_data[13].no_lives = 1;
		speed_challenge_data[13].vreme_stoperice = 75;


		speed_challenge_data[14].levelActive = true;
		speed_challenge_data[14].levelname = "Sculptor";
		speed_challenge_data[14].filename = "s14";
		speed_challenge_data[14].flat = new float[] { 0.0f };
		speed_challenge_data[14].tileChar = new char[] { 'M' };
		// Six jumps with a single 'M' tile. Only slots 30 (7 jumps) and 33 (8 jumps) set more.
		speed_challenge_data[14].no_jumps = 6;
		speed_challenge_data[14].no_lives = 1;
		speed_challenge_data[14].vreme_stoperice = 65;

		speed_challenge_data[15].levelActive = true;
		speed_challenge_data[15].levelname = "Messier 83";
		speed_challenge_data[15].filename = "s15";
		speed_challenge_data[15].flat = new float[] { 0.0f };
		speed_challenge_data[15].tileChar = new char[] { 'W' };
		speed_challenge_data[15].no_jumps = 0;
		speed_challenge_data[15].no_lives = 1;
		speed_challenge_data[15].vreme_stoperice = 60;


		speed_challenge_data[16].levelActive = true;
		speed_challenge_data[16].levelname = "Milky Way";
		speed_challenge_data[16].filename = "s16";
		speed_challenge_data[16].flat = new float[] { 0.0f, 0.15f };
		speed_challenge_data[16].tileChar = new char[] { 'J', 'A' };
		speed_challenge_data[16].no_jumps = 1;
		speed_challenge_data[16].no_lives = 1;
		// 10 is the smallest vreme_stoperice in the table, far below the usual 55 to 95.
		speed_challenge_data[16].vreme_stoperice = 10;


		speed_challenge_data[17].levelActive = true;
		speed_challenge_data[17].levelname = "Cygnus";
		speed_challenge_data[17].filename = "s17";
		speed_challenge_data[17].flat = new float[] { 0.0f, 0.0f };
		speed_challenge_data[17].tileChar = new char[] { 'B', 'I' };
		speed_challenge_data[17].no_jumps = 1;
		speed_challenge_data[17].no_lives = 1;
		speed_challenge_data[17].vreme_stoperice = 70;


		speed_challenge_data[18].levelActive = true;
		speed_challenge_data[18].levelname = "Malin";
		speed_challenge_data[18].filename = "s18";
		// Four tiles, the longest arrays in this table. Slot 24 repeats the same R, A, S, V set
		// with all-zero flats, but with vreme_stoperice 20 instead of 72.
		speed_challenge_data[18].flat = new float[] { 0.0f, 0.0f, 0.0f, 0.0f };
		speed_challenge_data[18].tileChar = new char[] { 'R', 'A', 'S', 'V' };
		speed_challenge_data[18].no_jumps = 0;
		speed_challenge_data[18].no_lives = 1;
		speed_challenge_data[18].vreme_stoperice = 72;

		speed_challenge_data[19].levelActive = true;
		speed_challenge_data[19].levelname = "EGS-zs8-1";
		speed_challenge_data[19].filename = "s19";
		speed_challenge_data[19].flat = new float[] { 0.0f };
		speed_challenge_data[19].tileChar = new char[] { 'V' };
		speed_challenge_data[19].no_jumps = 1;
		speed_challenge_data[19].no_lives = 1;
		speed_challenge_data[19].vreme_stoperice = 72;

		speed_challenge_data[20].levelActive = true;
		speed_challenge_data[20].levelname = "Circinus";
		speed_challenge_data[20].filename = "s20";
		speed_challenge_data[20].flat = new float[] { 0.0f, 0.0f };
		speed_challenge_data[20].tileChar = new char[] { 'A', 'V' };
		speed_challenge_data[20].no_jumps = 0;
		speed_challenge_data[20].no_lives = 1;
		speed_challenge_data[20].vreme_stoperice = 72;


		speed_challenge_data[21].levelActive = true;
		speed_challenge_data[21].levelname = "Markarian";
		speed_challenge_data[21].filename = "s21";
		speed_challenge_data[21].flat = new float[] { 0.0f, 0.0f };
		speed_challenge_data[21].tileChar = new char[] { 'J', 'B' };
		speed_challenge_data[21].no_jumps = 0;
		speed_challenge_data[21].no_lives = 1;
		speed_challenge_data[21].vreme_stoperice = 55;


		speed_challenge_data[22].levelActive = true;
		speed_challenge_data[22].levelname = "Virgo Stellar";
		speed_challenge_data[22].filename = "s22";
		speed_challenge_data[22].flat = new float[] { 0.0f, 0.0f };
		speed_challenge_data[22].tileChar = new char[] { 'M', 'I' };
		speed_challenge_data[22].no_jumps = 0;
		speed_challenge_data[22].no_lives = 1;
		speed_challenge_data[22].vreme_stoperice = 78;


		speed_challenge_data[23].levelActive = true;
		speed_challenge_data[23].levelname = "EGSY8p7";
		speed_challenge_data[23].filename = "s23";
		// Three tiles, and only the last one gets a nonzero flat value (0.09 for 'I').
		speed_challenge_data[23].flat = new float[] { 0.0f, 0.0f, 0.09f };
		speed_challenge_data[23].tileChar = new char[] { 'S', 'W', 'I' };
		speed_challenge_data[23].no_jumps = 0;
		speed_challenge_data[23].no_lives = 1;
		speed_challenge_data[23].vreme_stoperice = 60;


		speed_challenge_data[24].levelActive = true;
		speed_challenge_data[24].levelname = "Fornax A";
		speed_challenge_data[24].filename = "s24";
		speed_challenge_data[24].flat = new float[] { 0.0f, 0.0f, 0.0f, 0.0f };
		speed_challenge_data[24].tileChar = new char[] { 'R', 'A', 'S', 'V' };
		speed_challenge_data[24].no_jumps = 0;
		speed_challenge_data[24].no_lives = 1;
		speed_challenge_data[24].vreme_stoperice = 20;


		speed_challenge_data[25].levelActive = true;
		speed_challenge_data[25].levelname = "The Garland";
		speed_challenge_data[25].filename = "s25";
		speed_challenge_data[25].flat = new float[] { 0.0f, 0.0f, 0.0f };
		// 'G' appears in this table only here and in slot 33, though getRandomTileChar can also
		// produce it.
		speed_challenge_data[25].tileChar = new char[] { 'M', 'A', 'G' };
		speed_challenge_data[25].no_jumps = 0;
		speed_challenge_data[25].no_lives = 1;
		speed_challenge_data[25].vreme_stoperice = 72;


		speed_challenge_data[26].levelActive = true;
		speed_challenge_data[26].levelname = "Helix";
		speed_challenge_data[26].filename = "s26";
		speed_challenge_data[26].flat = new float[] { 0.0f, 0.0f };
		speed_challenge_data[26].tileChar = new char[] { 'A', 'V' };
		speed_challenge_data[26].no_jumps = 0;
		speed_challenge_data[26].no_lives = 1;
		speed_challenge_data[26].vreme_stoperice = 69;

		speed_challenge_data[27].levelActive = true;
		speed_challenge_data[27].levelname = "Holmberg";
		speed_challenge_data[27].filename = "s27";
		speed_challenge_data[27].flat = new float[] { 0.0f };
		speed_challenge_data[27].tileChar = new char[] { 'W' };
		speed_challenge_data[27].no_jumps = 0;
		speed_challenge_data[27].no_lives = 1;
		speed_challenge_data[27].vreme_stoperice = 75;

		speed_challenge_data[28].levelActive = true;
		speed_challenge_data[28].levelname = "Grus Quartet";
		speed_challenge_data[28].filename = "s28";
		speed_challenge_data[28].flat = new float[] { 0.0f, 0.0f };
		speed_challenge_data[28].tileChar = new char[] { 'M', 'J' };
		speed_challenge_data[28].no_jumps = 0;
		speed_challenge_data[28].no_lives = 1;
		speed_challenge_data[28].vreme_stoperice = 95;


		speed_challenge_data[29].levelActive = true;
		speed_challenge_data[29].levelname = "Leo A";
		speed_challenge_data[29].filename = "s29";
		speed_challenge_data[29].flat = new float[] { 0.0f, 0.0f };
		speed_challenge_data[29].tileChar = new char[] { 'A', 'V' };
		speed_challenge_data[29].no_jumps = 0;
		speed_challenge_data[29].no_lives = 1;
		speed_challenge_data[29].vreme_stoperice = 42;


		speed_challenge_data[30].levelActive = true;
		speed_challenge_data[30].levelname = "Maffei I";
		speed_challenge_data[30].filename = "s30";
		speed_challenge_data[30].flat = new float[] { 0.0f };
		speed_challenge_data[30].tileChar = new char[] { 'M' };
		// Seven jumps with a single 'M' tile, like slot 14, which has six.
		speed_challenge_data[30].no_jumps = 7;
		speed_challenge_data[30].no_lives = 1;
		speed_challenge_data[30].vreme_stoperice = 64;



		speed_challenge_data[31].levelActive = true;
		speed_challenge_data[31].levelname = "Malin 1";
		speed_challenge_data[31].filename = "s31";
		speed_challenge_data[31].flat = new float[] { 0.0f, 0.3f };
		speed_challenge_data[31].tileChar = new char[] { 'B', 'S' };
		speed_challenge_data[31].no_jumps = 1;
		speed_challenge_data[31].no_lives = 1;
		speed_challenge_data[31].vreme_stoperice = 78;

		speed_challenge_data[32].levelActive = true;
		speed_challenge_data[32].levelname = "Reticulum";
		speed_challenge_data[32].filename = "s32";
		speed_challenge_data[32].flat = new float[] { 0.0f };
		speed_challenge_data[32].tileChar = new char[] { 'R' };
		speed_challenge_data[32].no_jumps = 0;
		speed_challenge_data[32].no_lives = 1;
		speed_challenge_data[32].vreme_stoperice = 72;

		speed_challenge_data[33].levelActive = true;
		speed_challenge_data[33].levelname = "Sextans A";
		speed_challenge_data[33].filename = "s33";
		speed_challenge_data[33].flat = new float[] { 0.0f, 0.35f };
		speed_challenge_data[33].tileChar = new char[] { 'J', 'G' };
		// Eight jumps, the highest count in the table, paired with a 0.35 flat on the 'G' tile.
		speed_challenge_data[33].no_jumps = 8;
		speed_challenge_data[33].no_lives = 1;
		speed_challenge_data[33].vreme_stoperice = 70;

		speed_challenge_data[34].levelActive = true;
		speed_challenge_data[34].levelname = "Virgo A";
		speed_challenge_data[34].filename = "s34";
		speed_challenge_data[34].flat = new float[] { 0.0f };
		speed_challenge_data[34].tileChar = new char[] { 'I' };
		speed_challenge_data[34].no_jumps = 1;
		speed_challenge_data[34].no_lives = 1;
		speed_challenge_data[34].vreme_stoperice = 30;

		// Last filled slot. Slots 36 to 47 stay inactive from the reset loop, so a new level goes
		// into the next free index there.
		speed_challenge_data[35].levelActive = true;
		speed_challenge_data[35].levelname = "Zwicky No.2";
		speed_challenge_data[35].filename = "s35";
		speed_challenge_data[35].flat = new float[] { 0.0f, 0.0f };
		speed_challenge_data[35].tileChar = new char[] { 'R', 'V' };
		speed_challenge_data[35].no_jumps = 3;
		speed_challenge_data[35].no_lives = 1;
		speed_challenge_data[35].vreme_stoperice = 72;

		
	}
	
	/// <summary>
	/// Returns one of ten tile characters, each with equal chance of 1 in 10. The int overload of
	/// Random.Range excludes its upper bound, so random_index runs from 0 to 9 and is always a
	/// valid index into chars. For example, 3 gives 'A' and 9 gives 'I'.
	/// </summary>
	private char getRandomTileChar()
	{
		// Each call draws afresh, so a level with two or three tiles can get the same letter more
		// than once.
		int random_index = UnityEngine.Random.Range(0, 10);
        // The 10 passed to Range must match this string's length. A longer string would never
        // yield its extra letters, and a shorter one would throw for the larger indexes.
        string chars = "RGBAVSWJMI";
        return chars[random_index];
	}
	
	/// <summary>
	/// Builds the random level table, drawing tile letters and curvature anew on every call, so two
	/// calls produce different levels. Slots are grouped by name prefix: 0 and 1 share one set of
	/// physics values, 2 to 5 another, 6 and 7 a third, and 8 to 11 a fourth.
	/// </summary>
	private void InitRandomLevelData()
	{
		// Same reset as in the speed table: all 48 slots go inactive, then only slots 0 to 11 are
		// switched back on.
		for (int i = 0; i < 48; i++)
		{
			random_data[i].levelActive = false;
		}
		
		// Each entry makes one getRandomTileChar call per flat element, so the two array lengths
		// stay equal. Here flat counts up 0, 1, 2 instead of holding the small fractions used in
		// the speed table.
		random_data[0].levelActive = true;
		random_data[0].levelname = "L Random A";
		random_data[0].filename = "RND00";
		random_data[0].flat = new float[] { 0.0f };
		random_data[0].tileChar = new char[] { getRandomTileChar() };
		random_data[0].stretch_z = 1.1f;
		random_data[0].curved = 0.0f;
		random_data[0].mass = 1.2f;
		random_data[0].drag = 0.4f;
		random_data[0].angularDrag = 0.3f;
		random_data[0].movePower = 30f;
		random_data[0].useTorque = false;
		random_data[0].maxAngularVelocity = 32.0f;
		random_data[0].jumpPower = 1.5f;
		random_data[0].curved = 0.0f;
		// The float overload of Random.Range returns a value from 0 to 1, so this test passes
		// about 15% of the time. When it passes, a second roll sets curved to a value from 0.4 to
		// 2.0; otherwise curved stays 0. For example, a first roll of 0.1 is below 0.15, so
		// curvature is applied.
		if (UnityEngine.Random.Range(0.0f, 1.0f) < 0.15)
			random_data[0].curved = UnityEngine.Random.Range(0.4f, 2.0f);
		
		
		random_data[1].levelActive = true;
		random_data[1].levelname = "L Random B";
		random_data[1].filename = "RND01";
		// Two tiles means two independent draws, which come out as the same letter with chance 1
		// in 10.
		random_data[1].flat = new float[] { 0.0f, 1.0f };
		random_data[1].tileChar = new char[] { getRandomTileChar(), getRandomTileChar() };
		random_data[1].stretch_z = 1.1f;
		random_data[1].mass = 1.2f;
		random_data[1].drag = 0.4f;
		random_data[1].angularDrag = 0.3f;
		random_data[1].movePower = 30f;
		random_data[1].useTorque = false;
		random_data[1].maxAngularVelocity = 32.0f;
		random_data[1].jumpPower = 1.5f;
		random_data[1].curved = 0.0f;
		if (UnityEngine.Random.Range(0.0f, 1.0f) < 0.15)
			random_data[1].curved = UnityEngine.Random.Range(0.4f, 2.0f);
		
		random_data[2].levelActive = true;
		random_data[2].levelname = "A Random A";
		random_data[2].filename = "RND02";
		random_data[2].flat = new float[] { 0.0f, 1.0f, 2.0f };
		random_data[2].tileChar = new char[] { getRandomTileChar(), getRandomTileChar(), getRandomTileChar() };
		// Slots 2 to 5 raise stretch_z from 1.1 to 2 and lower mass from 1.2 to 1, keeping the
		// drag, power and jump values of slots 0 and 1.
		random_data[2].stretch_z = 2f;
		random_data[2].mass = 1f;
		random_data[2].drag = 0.4f;
		random_data[2].angularDrag = 0.3f;
		random_data[2].movePower = 30f;
		random_data[2].useTorque = false;
		random_data[2].maxAngularVelocity = 32.0f;
		random_data[2].jumpPower = 1.5f;
		random_data[2].curved = 0.0f;
		if (UnityEngine.Random.Range(0.0f, 1.0f) < 0.15)
			random_data[2].curved = UnityEngine.Random.Range(0.4f, 2.0f);
		
		
		random_data[3].levelActive = true;
		random_data[3].levelname = "A Random B";
		random_data[3].filename = "RND03";
		random_data[3].flat = new float[] { 0.0f, 1.0f, 2.0f };
		random_data[3].tileChar = new char[] { getRandomTileChar(), getRandomTileChar(), getRandomTileChar() };
		random_data[3].stretch_z = 2f;
		random_data[3].mass = 1f;
		random_data[3].drag = 0.4f;
		random_data[3].angularDrag = 0.3f;
		random_data[3].movePower = 30f;
		random_data[3].useTorque = false;
		random_data[3].maxAngularVelocity = 32.0f;
		random_data[3].jumpPower = 1.5f;
		random_data[3].curved = 0.0f;
		if (UnityEngine.Random.Range(0.0f, 1.0f) < 0.15)
			random_data[3].curved = UnityEngine.Random.Range(0.4f, 2.0f);
		
		random_data[4].levelActive = true;
		random_data[4].levelname = "A Random C";
		random_data[4].filename = "RND04";
		random_data[4].flat = new float[] { 0.0f };
		random_data[4].tileChar = new char[] { getRandomTileChar() };
		random_data[4].stretch_z = 2f;
		random_data[4].mass = 1f;
		random_data[4].drag = 0.4f;
		random_data[4].angularDrag = 0.3f;
		random_data[4].movePower = 30f;
		random_data[4].useTorque = false;
		random_data[4].maxAngularVelocity = 32.0f;
		random_data[4].jumpPower = 1.5f;
		random_data[4].curved = 0.0f;
		if (UnityEngine.Random.Range(0.0f, 1.0f) < 0.15)
			random_data[4].curved = UnityEngine.Random.Range(0.4f, 2.0f);
		
		random_data[5].levelActive = true;
		random_data[5].levelname = "A random D";
		random_data[5].filename = "RND05";
		random_data[5].flat = new float[] { 0.0f, 1.0f };
		random_data[5].tileChar = new char[] { getRandomTileChar(), getRandomTileChar() };
		random_data[5].stretch_z = 2f;
		random_data[5].mass = 1f;
		random_data[5].drag = 0.4f;
		random_data[5].angularDrag = 0.3f;
		random_data[5].movePower = 30f;
		random_data[5].useTorque = false;
		random_data[5].maxAngularVelocity = 32.0f;
		random_data[5].jumpPower = 1.5f;
		random_data[5].curved = 0.0f;
		// This slot's chance of curvature rises to 20%, against 15% for the rest of its group.
		if (UnityEngine.Random.Range(0.0f, 1.0f) < 0.2)
			random_data[5].curved = UnityEngine.Random.Range(0.4f, 2.0f);
		
		random_data[6].levelActive = true;
		random_data[6].levelname = "S random A";
		random_data[6].filename = "RND06";
		random_data[6].flat = new float[] { 0.0f };
		random_data[6].tileChar = new char[] { getRandomTileChar() };
		// Slots 6 and 7 use the largest stretch_z, 6, with lighter mass (0.8), more movePower and
		// maxAngularVelocity (both 40) and less jumpPower (1.1).
		random_data[6].stretch_z = 6f;
		random_data[6].mass = 0.8f;
		random_data[6].drag = 0.4f;
		random_data[6].angularDrag = 0.3f;
		random_data[6].movePower = 40f;
		random_data[6].useTorque = false;
		random_data[6].maxAngularVelocity = 40.0f;
		random_data[6].jumpPower = 1.1f;
		random_data[6].curved = 0.0f;
		// Curvature is likely here, since the roll passes about 80% of the time.
		if (UnityEngine.Random.Range(0.0f, 1.0f) < 0.8)
			random_data[6].curved = UnityEngine.Random.Range(0.4f, 2.0f);
		
		random_data[7].levelActive = true;
		random_data[7].levelname = "S random B";
		random_data[7].filename = "RND07";
		random_data[7].flat = new float[] { 0.0f };
		random_data[7].tileChar = new char[] { getRandomTileChar() };
		random_data[7].stretch_z = 6f;
		random_data[7].mass = 0.8f;
		random_data[7].drag = 0.4f;
		random_data[7].angularDrag = 0.3f;
		random_data[7].movePower = 40f;
		random_data[7].useTorque = false;
		random_data[7].maxAngularVelocity = 40.0f;
		random_data[7].jumpPower = 1.1f;
		random_data[7].curved = 0.0f;
		if (UnityEngine.Random.Range(0.0f, 1.0f) < 0.8)
			random_data[7].curved = UnityEngine.Random.Range(0.4f, 2.0f);
		
		random_data[8].levelActive = true;
		random_data[8].levelname = "J random A";
		random_data[8].filename = "RND08";
		random_data[8].flat = new float[] { 0.0f, 1.0f, 2.0f };
		random_data[8].tileChar = new char[] { getRandomTileChar(), getRandomTileChar(), getRandomTileChar() };
		random_data[8].stretch_z = 2;
		random_data[8].mass = 1f;
		// Slots 8 to 11 have the most drag (1.5) and angular drag (0.8) and the highest movePower
		// (60) and jumpPower (2). Their stretch_z is the int 2, which is converted to float.
		random_data[8].drag = 1.5f;
		random_data[8].angularDrag = 0.8f;
		random_data[8].movePower = 60f;
		random_data[8].useTorque = false;
		random_data[8].maxAngularVelocity = 32.0f;
		random_data[8].jumpPower = 2f;
		random_data[8].curved = 0.0f;
		// Chances differ across this group: 10% here, then 15%, 20% and 50% in slots 9, 10 and 11.
		if (UnityEngine.Random.Range(0.0f, 1.0f) < 0.1)
			random_data[8].curved = UnityEngine.Random.Range(0.4f, 2.0f);
		
		random_data[9].levelActive = true;
		random_data[9].levelname = "J random B";
		random_data[9].filename = "RND09";
		random_data[9].flat = new float[] { 0.0f, 1.0f };
		random_data[9].tileChar = new char[] { getRandomTileChar(), getRandomTileChar() };
		random_data[9].stretch_z = 2;
		random_data[9].mass = 1f;
		random_data[9].drag = 1.5f;
		random_data[9].angularDrag = 0.8f;
		random_data[9].movePower = 60f;
		random_data[9].useTorque = false;
		random_data[9].maxAngularVelocity = 32.0f;
		random_data[9].jumpPower = 2f;
		random_data[9].curved = 0.0f;
		if (UnityEngine.Random.Range(0.0f, 1.0f) < 0.15)
			random_data[9].curved = UnityEngine.Random.Range(0.4f, 2.0f);
		
		random_data[10].levelActive = true;
		random_data[10].levelname = "J random C";
		random_data[10].filename = "RND10";
		random_data[10].flat = new float[] { 0.0f, 1.0f, 2.0f };
		random_data[10].tileChar = new char[] { getRandomTileChar(), getRandomTileChar(), getRandomTileChar() };
		random_data[10].stretch_z = 2;
		random_data[10].mass = 1f;
		random_data[10].drag = 1.5f;
		random_data[10].angularDrag = 0.8f;
		random_data[10].movePower = 60f;
		random_data[10].useTorque = false;
		random_data[10].maxAngularVelocity = 32.0f;
		random_data[10].jumpPower = 2f;
		random_data[10].curved = 0.0f;
		if (UnityEngine.Random.Range(0.0f, 1.0f) < 0.2)
			random_data[10].curved = UnityEngine.Random.Range(0.4f, 2.0f);
		
		
		random_data[11].levelActive = true;
		random_data[11].levelname = "J random D";
		random_data[11].filename = "RND11";
		random_data[11].flat = new float[] { 0.0f, 1.0f };
		random_data[11].tileChar = new char[] { getRandomTileChar(), getRandomTileChar() };
		random_data[11].stretch_z = 2;
		random_data[11].mass = 1f;
		random_data[11].drag = 1.5f;
		random_data[11].angularDrag = 0.8f;
		random_data[11].movePower = 60f;
		random_data[11].useTorque = false;
		random_data[11].maxAngularVelocity = 32.0f;
		random_data[11].jumpPower = 2f;
		random_data[11].curved = 0.0f;
		// Slot 11 is the last one filled, so slots 12 to 47 stay inactive from the reset loop.
		if (UnityEngine.Random.Range(0.0f, 1.0f) < 0.5)
			random_data[11].curved = UnityEngine.Random.Range(0.4f, 2.0f);

		
	}
	
	/// <summary>
	/// Writes learn_stat to learn.dat. File.Create creates the file or truncates an existing one,
	/// so each call replaces the previous save instead of adding to it. BinaryFormatter needs
	/// learn_stat's type to be marked Serializable, or Serialize throws.
	/// </summary>
	public void saveLearnStat()
	{
		BinaryFormatter bf = new BinaryFormatter();
		
		// Application.persistentDataPath is a per-app folder that Unity keeps between runs; the
		// file name is joined to it with a forward slash.
		FileStream file = File.Create(Application.persistentDataPath + "/learn.dat");
		bf.Serialize(file, learn_stat);
		// Close flushes the written bytes and releases the handle, so a later read of the same
		// file can open it.
		file.Close();
	}
	
	/// <summary>
	/// Same create, serialize and close order as saveLearnStat, for arcade_stat and arcade.dat.
	/// Each stat has its own file, so saving one mode never touches another mode's data.
	/// </summary>
	public void saveArcadeStat()
	{
		BinaryFormatter bf = new BinaryFormatter();
		
		FileStream file = File.Create(Application.persistentDataPath + "/arcade.dat");
		bf.Serialize(file, arcade_stat);
		file.Close();
	}
		
	/// <summary>
	/// Writes speed_stat to speed.dat. speed_challenge_stat goes to a separate speedch.dat, so the
	/// two are saved independently.
	/// </summary>
	public void saveSpeedStat()
	{
		BinaryFormatter bf = new BinaryFormatter();
		
		FileStream file = File.Create(Application.persistentDataPath + "/speed.dat");
		bf.Serialize(file, speed_stat);
		file.Close();
	}
	
	/// <summary>
	/// Writes thinker_stat to thinker.dat, overwriting any earlier file of that name.
	/// </summary>
	public void saveThinkerStat()
	{
		BinaryFormatter bf = new BinaryFormatter();
		
		FileStream file = File.Create(Application.persistentDataPath + "/thinker.dat");
		bf.Serialize(file, thinker_stat);
		file.Close();
	}
	
	/// <summary>
	/// Writes junk_stat to junk.dat with the same create, serialize and close order as the other
	/// save methods.
	/// </summary>
	public void saveJunkStat()
	{
		BinaryFormatter bf = new BinaryFormatter();
		
		FileStream file = File.Create(Application.persistentDataPath + "/junk.dat");
		bf.Serialize(file, junk_stat);
		file.Close();
	}
	
	/// <summary>
	/// Writes arcade_challenge_stat to arcadech.dat, which is kept apart from the plain arcade.dat.
	/// </summary>
	public void saveArcadeChallengeStat()
	{
		BinaryFormatter bf = new BinaryFormatter();
		
		FileStream file = File.Create(Application.persistentDataPath + "/arcadech.dat");
		bf.Serialize(file, arcade_challenge_stat);
		file.Close();
	}
	
	/// <summary>
	/// Writes speed_challenge_stat to speedch.dat. Only the stat object is stored; the level table
	/// from InitSpeedChallengeLevelData is rebuilt in code and is not saved.
	/// </summary>
	public void saveSpeedChallengeStat()
	{
		BinaryFormatter bf = new BinaryFormatter();
		
		FileStream file = File.Create(Application.persistentDataPath + "/speedch.dat");
		bf.Serialize(file, speed_challenge_stat);
		file.Close();
	}
	
	/// <summary>
	/// Writes random_stat to random.dat. The random_data table itself is not saved, so the tile
	/// letters and curvature drawn in a session exist only in memory.
	/// </summary>
	public void saveRandomStat()
	{
		BinaryFormatter bf = new BinaryFormatter();
		
		FileStream file = File.Create(Application.persistentDataPath + "/random.dat");
		bf.Serialize(file, random_stat);
		file.Close();
	}
	
	 
    
}

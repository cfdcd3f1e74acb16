/*
 * Fills two per-level tables of the Manager partial class, arcade_data and speed_data, with fixed
 * values for 36 playable levels each. Each of the two methods first sets levelActive to false for
 * slots 0 through 47. It then sets slots 0 through 35 back to active and writes their levelname,
 * filename, flat, tileChar, vreme_stoperice, no_jumps and no_lives. Neither method reads any input
 * or the other's table, so they can run in either order. Whatever they write stays until other
 * code writes these arrays again.
 */
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Manager : MonoBehaviour {


    /// <summary>
    /// Writes only arcade_data. It takes no arguments and returns nothing, and it builds new flat
    /// and tileChar arrays on every call, so each call replaces the contents of slots 0 through 35.
    /// After it returns, exactly slots 0 through 35 are marked active.
    /// </summary>
    private void InitArcadeLevelData()
    {
		// The bound of 48 is fixed, so arcade_data must have at least 48 elements, or this loop
		// throws IndexOutOfRangeException before any level is filled. If the array is longer,
		// slots from 48 on keep whatever levelActive they already had.
		for(int i=0 ; i<48 ; i++){
			// This clearing pass must come before the per-level blocks. A repeated call then still
			// ends with slots 0 through 35 active and the rest inactive. Placed after the blocks,
			// it would switch every level off.
			arcade_data[i].levelActive = false;
		}
		// The array index is the level's position in the table. Each block below turns levelActive
		// back on for its slot and then fills the rest of that slot's record.
		arcade_data [0].levelActive = true;
        // levelname is written as a literal string for each slot. No two arcade records share a
        // name.
        arcade_data[0].levelname = "Addicott";
        // filename is the letter 'a' plus a two-digit number. For most slots the number equals the
        // slot index, as here where slot 0 gets "a00". Slots 21 and 22 are the exception, noted
        // below.
        arcade_data[0].filename = "a00";
        // In every record of both methods, flat and tileChar are given the same length, so each
        // position in one has a matching position in the other. Keep the two lengths equal when
        // adding or editing a level. Here both hold two entries, and both flat values are 0.
        arcade_data[0].flat = new float[2] { 0, 0 };
        // Across the arcade records vreme_stoperice is a whole number. It runs from 15 (slot 28)
        // to 85 (slot 35), and slot 0 uses 30.
        arcade_data[0].vreme_stoperice = 30;
        // tileChar holds single upper-case letters, and no letter repeats within a record. Across
        // both methods only A, B, G, I, J, M, R, S, V and W appear.
        arcade_data[0].tileChar = new char[2] { 'J', 'M' };
        // Arcade no_jumps values run from 0 to 7, and most slots use 0. Slot 0 is one of the few
        // with a non-zero count.
        arcade_data[0].no_jumps = 2;
        // Arcade no_lives values run from 0 (slot 28) to 4 (slot 33). Most slots, like this one,
        // use 2 or 3.
        arcade_data[0].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [1].levelActive = true;
        arcade_data[1].levelname = "Celsius";
        arcade_data[1].filename = "a01";
        // Single-entry records use a one-element flat paired with a one-element tileChar. Here
        // that is 0 with 'M'.
        arcade_data[1].flat = new float[1] { 0 };
        arcade_data[1].vreme_stoperice = 40;
        arcade_data[1].tileChar = new char[1] { 'M' };
        arcade_data[1].no_jumps = 0;
        arcade_data[1].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [2].levelActive = true;
        arcade_data[2].levelname = "Pierre";
        arcade_data[2].filename = "a02";
        arcade_data[2].flat = new float[1] { 0 };
        arcade_data[2].vreme_stoperice = 35;
        arcade_data[2].tileChar = new char[1] { 'S' };
        arcade_data[2].no_jumps = 0;
        arcade_data[2].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [3].levelActive = true;
        arcade_data[3].levelname = "Otila";
        arcade_data[3].filename = "a03";
        // The non-zero flat value sits in the third position and lines up with 'B'. The value 0.4
        // is the largest flat value in either table.
        arcade_data[3].flat = new float[3] { 0, 0, 0.4f };
        arcade_data[3].vreme_stoperice = 40;
        arcade_data[3].tileChar = new char[3] { 'A', 'W', 'B' };
        // A no_jumps of 7 is the arcade maximum, reached only by this slot.
        arcade_data[3].no_jumps = 7;
        arcade_data[3].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [4].levelActive = true;
        arcade_data[4].levelname = "Pi Capricorni";
        arcade_data[4].filename = "a04";
        // A non-zero flat value can sit at any position. Here it is second, so 0.4 lines up with
        // 'S' rather than the last letter.
        arcade_data[4].flat = new float[3] { 0, 0.4f, 0 };
        arcade_data[4].vreme_stoperice = 55;
        arcade_data[4].tileChar = new char[3] { 'R', 'S', 'W' };
        arcade_data[4].no_jumps = 0;
        arcade_data[4].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [5].levelActive = true;
        arcade_data[5].levelname = "Polaris";
        arcade_data[5].filename = "a05";
        arcade_data[5].flat = new float[2] { 0, 0.15f };
        arcade_data[5].vreme_stoperice = 48;
        arcade_data[5].tileChar = new char[2] { 'W', 'I' };
        arcade_data[5].no_jumps = 2;
        arcade_data[5].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [6].levelActive = true;
        arcade_data[6].levelname = "Oya";
        arcade_data[6].filename = "a06";
        arcade_data[6].flat = new float[2] { 0, 0.35f };
        arcade_data[6].vreme_stoperice = 30;
        arcade_data[6].tileChar = new char[2] { 'V', 'R' };
        arcade_data[6].no_jumps = 0;
        arcade_data[6].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [7].levelActive = true;
        arcade_data[7].levelname = "Proteus";
        arcade_data[7].filename = "a07";
        arcade_data[7].flat = new float[2] { 0, 0 };
        arcade_data[7].vreme_stoperice = 40;
        arcade_data[7].tileChar = new char[2] { 'R', 'G' };
        arcade_data[7].no_jumps = 2;
        arcade_data[7].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [8].levelActive = true;
        arcade_data[8].levelname = "Acrux";
        arcade_data[8].filename = "a08";
        // Four entries is the longest flat/tileChar pair in either table. It is used by arcade
        // slots 8, 24 and 31 and by speed slots 18 and 24.
        arcade_data[8].flat = new float[4] { 0, 0, 0, 0 };
        arcade_data[8].vreme_stoperice = 40;
        arcade_data[8].tileChar = new char[4] { 'I', 'M', 'J', 'B' };
        arcade_data[8].no_jumps = 0;
        arcade_data[8].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [9].levelActive = true;
        arcade_data[9].levelname = "Bellatrix";
        arcade_data[9].filename = "a09";
        arcade_data[9].flat = new float[3] { 0, 0, 0.3f };
        arcade_data[9].vreme_stoperice = 35;
        arcade_data[9].tileChar = new char[3] { 'R', 'J', 'B' };
        arcade_data[9].no_jumps = 0;
        arcade_data[9].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [10].levelActive = true;
        arcade_data[10].levelname = "Pathall";
        arcade_data[10].filename = "a10";
        arcade_data[10].flat = new float[2] { 0, 0 };
        arcade_data[10].vreme_stoperice = 38;
        arcade_data[10].tileChar = new char[2] { 'G', 'J' };
        arcade_data[10].no_jumps = 0;
        // Slot 10 is the first arcade record with no_lives raised from 2 to 3.
        arcade_data[10].no_lives = 3;

        ////////////////////////////////////////////////////
		arcade_data [11].levelActive = true;
        arcade_data[11].levelname = "Winnecke 4";
        arcade_data[11].filename = "a11";
        arcade_data[11].flat = new float[1] { 0 };
        arcade_data[11].vreme_stoperice = 25;
        arcade_data[11].tileChar = new char[1] { 'J' };
        arcade_data[11].no_jumps = 0;
        arcade_data[11].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [12].levelActive = true;
        arcade_data[12].levelname = "Wolf 922";
        arcade_data[12].filename = "a12";
        arcade_data[12].flat = new float[2] { 0, 0 };
        arcade_data[12].vreme_stoperice = 52;
        arcade_data[12].tileChar = new char[2] { 'A', 'I' };
        arcade_data[12].no_jumps = 0;
        arcade_data[12].no_lives = 3;

        ////////////////////////////////////////////////////
		arcade_data [13].levelActive = true;
        arcade_data[13].levelname = "Kajam";
        arcade_data[13].filename = "a13";
        // At 0.05, this is the smallest non-zero flat value in either table. It lines up with the
        // second letter, 'G'.
        arcade_data[13].flat = new float[2] { 0, 0.05f };
        arcade_data[13].vreme_stoperice = 40;
        arcade_data[13].tileChar = new char[2] { 'R', 'G' };
        arcade_data[13].no_jumps = 0;
        arcade_data[13].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [14].levelActive = true;
        arcade_data[14].levelname = "Maia";
        arcade_data[14].filename = "a14";
        arcade_data[14].flat = new float[3] { 0, 0.2f, 0 };
        arcade_data[14].vreme_stoperice = 40;
        arcade_data[14].tileChar = new char[3] { 'M', 'I', 'G' };
        arcade_data[14].no_jumps = 0;
        arcade_data[14].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [15].levelActive = true;
        arcade_data[15].levelname = "Alex";
        arcade_data[15].filename = "a15";
        arcade_data[15].flat = new float[2] { 0, 0 };
        arcade_data[15].vreme_stoperice = 42;
        arcade_data[15].tileChar = new char[2] { 'A', 'V' };
        arcade_data[15].no_jumps = 0;
        arcade_data[15].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [16].levelActive = true;
        arcade_data[16].levelname = "Sirius M";
        arcade_data[16].filename = "a16";
        arcade_data[16].flat = new float[2] { 0, 0 };
        arcade_data[16].vreme_stoperice = 50;
        arcade_data[16].tileChar = new char[2] { 'B', 'A' };
        arcade_data[16].no_jumps = 0;
        arcade_data[16].no_lives = 3;

        ////////////////////////////////////////////////////
		arcade_data [17].levelActive = true;
        arcade_data[17].levelname = "Naiad";
        arcade_data[17].filename = "a17";
        arcade_data[17].flat = new float[2] { 0, 0 };
        arcade_data[17].vreme_stoperice = 56;
        arcade_data[17].tileChar = new char[2] { 'W', 'A' };
        arcade_data[17].no_jumps = 0;
        arcade_data[17].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [18].levelActive = true;
        arcade_data[18].levelname = "Kraz";
        arcade_data[18].filename = "a18";
        arcade_data[18].flat = new float[2] { 0, 0 };
        arcade_data[18].vreme_stoperice = 45;
        arcade_data[18].tileChar = new char[2] { 'I', 'W' };
        // A no_jumps of 3 here, with two zero flat values. Non-zero jump counts and non-zero flat
        // values are set independently of each other.
        arcade_data[18].no_jumps = 3;
        arcade_data[18].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [19].levelActive = true;
        arcade_data[19].levelname = "Coxa";
        arcade_data[19].filename = "a19";
        arcade_data[19].flat = new float[2] { 0, 0 };
        arcade_data[19].vreme_stoperice = 20;
        arcade_data[19].tileChar = new char[2] { 'G', 'V' };
        arcade_data[19].no_jumps = 0;
        arcade_data[19].no_lives = 3;

        ////////////////////////////////////////////////////
		arcade_data [20].levelActive = true;
        arcade_data[20].levelname = "McFadden";
        arcade_data[20].filename = "a20";
        arcade_data[20].flat = new float[2] { 0, 0.4f };
        arcade_data[20].vreme_stoperice = 20;
        arcade_data[20].tileChar = new char[2] { 'A', 'S' };
        arcade_data[20].no_jumps = 0;
        arcade_data[20].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [22].levelActive = true;
        // This block fills slot 22 with filename "a21" and comes before the slot 21 block, which
        // loads "a22". A level's place comes from the array index, not from the order of these
        // blocks or the filename number. As a result, these two slots carry file numbers that
        // differ from their indices.
        arcade_data[22].levelname = "BE Cap";
        arcade_data[22].filename = "a21";
        arcade_data[22].flat = new float[1] { 0 };
        arcade_data[22].vreme_stoperice = 50;
        arcade_data[22].tileChar = new char[1] { 'G' };
        arcade_data[22].no_jumps = 0;
        arcade_data[22].no_lives = 3;

        ////////////////////////////////////////////////////
		arcade_data [21].levelActive = true;
        // Slot 21 gets filename "a22". Together with the block above, files "a21" and "a22" trade
        // places relative to slots 21 and 22.
        arcade_data[21].levelname = "55 UMa";
        arcade_data[21].filename = "a22";
        arcade_data[21].flat = new float[2] { 0, 0 };
        arcade_data[21].vreme_stoperice = 30;
        arcade_data[21].tileChar = new char[2] { 'B', 'R' };
        arcade_data[21].no_jumps = 0;
        arcade_data[21].no_lives = 3;

        ////////////////////////////////////////////////////
		arcade_data [23].levelActive = true;
        // Slot 23 returns to a filename number that matches its index, "a23", and continues that
        // way through slot 35.
        arcade_data[23].levelname = "Proxima Centauri";
        arcade_data[23].filename = "a23";
        arcade_data[23].flat = new float[2] { 0, 0 };
        arcade_data[23].vreme_stoperice = 48;
        arcade_data[23].tileChar = new char[2] { 'G', 'R' };
        arcade_data[23].no_jumps = 2;
        arcade_data[23].no_lives = 3;

        ////////////////////////////////////////////////////
		arcade_data [24].levelActive = true;
        arcade_data[24].levelname = "Okul";
        arcade_data[24].filename = "a24";
        arcade_data[24].flat = new float[4] { 0, 0, 0, 0.15f };
        // Four pairs with one non-zero flat value at the end, 0.15 lining up with 'V'.
        // vreme_stoperice is set to 80, one of the highest arcade values.
        arcade_data[24].vreme_stoperice = 80;
        arcade_data[24].tileChar = new char[4] { 'J', 'R', 'S', 'V' };
        arcade_data[24].no_jumps = 0;
        arcade_data[24].no_lives = 3;

        ////////////////////////////////////////////////////
		arcade_data [25].levelActive = true;
        arcade_data[25].levelname = "Avior";
        arcade_data[25].filename = "a25";
        arcade_data[25].flat = new float[2] { 0, 0 };
        arcade_data[25].vreme_stoperice = 20;
        arcade_data[25].tileChar = new char[2] { 'S', 'B' };
        arcade_data[25].no_jumps = 0;
        arcade_data[25].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [26].levelActive = true;
        arcade_data[26].levelname = "Larissa";
        arcade_data[26].filename = "a26";
        arcade_data[26].flat = new float[2] { 0, 0 };
        arcade_data[26].vreme_stoperice = 55;
        arcade_data[26].tileChar = new char[2] { 'A', 'V' };
        arcade_data[26].no_jumps = 0;
        arcade_data[26].no_lives = 3;

        ////////////////////////////////////////////////////
		arcade_data [27].levelActive = true;
        arcade_data[27].levelname = "Mirach";
        arcade_data[27].filename = "a27";
        arcade_data[27].flat = new float[2] { 0, 0 };
        arcade_data[27].vreme_stoperice = 46;
        arcade_data[27].tileChar = new char[2] { 'S', 'V' };
        arcade_data[27].no_jumps = 0;
        arcade_data[27].no_lives = 2;

        ////////////////////////////////////////////////////
		arcade_data [28].levelActive = true;
        arcade_data[28].levelname = "Menkab";
        arcade_data[28].filename = "a28";
        arcade_data[28].flat = new float[2] { 0, 0 };
        // At 15, this is the lowest arcade vreme_stoperice.
        arcade_data[28].vreme_stoperice = 15;
        arcade_data[28].tileChar = new char[2] { 'A', 'G' };
        arcade_data[28].no_jumps = 0;
        // Slot 28 is the only arcade record with no_lives set to 0.
        arcade_data[28].no_lives = 0;

        ////////////////////////////////////////////////////
		arcade_data [29].levelActive = true;
        arcade_data[29].levelname = "Triton";
        arcade_data[29].filename = "a29";
        arcade_data[29].flat = new float[2] { 0, 0 };
        arcade_data[29].vreme_stoperice = 40;
        arcade_data[29].tileChar = new char[2] { 'A', 'V' };
        arcade_data[29].no_jumps = 0;
        arcade_data[29].no_lives = 3;

        ////////////////////////////////////////////////////
		arcade_data [30].levelActive = true;
        arcade_data[30].levelname = "Galatea";
        arcade_data[30].filename = "a30";
        arcade_data[30].flat = new float[2] { 0, 0 };
        arcade_data[30].vreme_stoperice = 50;
        arcade_data[30].tileChar = new char[2] { 'S', 'V' };
        arcade_data[30].no_jumps = 0;
        arcade_data[30].no_lives = 3;

        ////////////////////////////////////////////////////
		arcade_data [31].levelActive = true;
        arcade_data[31].levelname = "Despina";
        arcade_data[31].filename = "a31";
        // The non-zero value 0.3 is third of four, so it lines up with 'V'.
        arcade_data[31].flat = new float[4] { 0, 0, 0.3f, 0 };
        arcade_data[31].vreme_stoperice = 65;
        arcade_data[31].tileChar = new char[4] { 'B', 'S', 'V', 'W' };
        // With five jumps and four pairs, this is one of the few arcade slots where no_jumps is
        // neither 0 nor small.
        arcade_data[31].no_jumps = 5;
        arcade_data[31].no_lives = 3;

        ////////////////////////////////////////////////////
		arcade_data [32].levelActive = true;
        arcade_data[32].levelname = "Thalassa";
        arcade_data[32].filename = "a32";
        arcade_data[32].flat = new float[2] { 0, 0 };
        arcade_data[32].vreme_stoperice = 20;
        arcade_data[32].tileChar = new char[2] { 'B', 'M' };
        arcade_data[32].no_jumps = 0;
        arcade_data[32].no_lives = 3;

        ////////////////////////////////////////////////////
		arcade_data [33].levelActive = true;
        arcade_data[33].levelname = "Atria";
        arcade_data[33].filename = "a33";
        arcade_data[33].flat = new float[3] { 0, 0, 0 };
        arcade_data[33].vreme_stoperice = 65;
        arcade_data[33].tileChar = new char[3] { 'R', 'S', 'V' };
        arcade_data[33].no_jumps = 0;
        // Slot 33 is the only arcade record with no_lives above 3.
        arcade_data[33].no_lives = 4;

        ////////////////////////////////////////////////////
		arcade_data [34].levelActive = true;
        arcade_data[34].levelname = "Deneb";
        arcade_data[34].filename = "a34";
        arcade_data[34].flat = new float[2] { 0, 0 };
        arcade_data[34].vreme_stoperice = 38;
        arcade_data[34].tileChar = new char[2] { 'A', 'M' };
        arcade_data[34].no_jumps = 0;
        arcade_data[34].no_lives = 3;

        ////////////////////////////////////////////////////
		arcade_data [35].levelActive = true;
        arcade_data[35].levelname = "ChEsS";
        arcade_data[35].filename = "a35";
        arcade_data[35].flat = new float[2] { 0, 0 };
        // Slot 35 is the last arcade slot filled, and 85 is the highest arcade vreme_stoperice.
        // Slots 36 through 47 stay inactive from the opening loop, and this method writes none of
        // their other fields.
        arcade_data[35].vreme_stoperice = 85;
        arcade_data[35].tileChar = new char[2] { 'S', 'V' };
        arcade_data[35].no_jumps = 0;
        arcade_data[35].no_lives = 3;

    }


    /// <summary>
    /// Fills speed_data the same way, with filenames from "s00" to "s35" whose numbers match their
    /// slot index in every case. Inside each block vreme_stoperice is set last rather than third.
    /// This has no effect, since each field is assigned independently.
    /// </summary>
    void InitSpeedLevelData()
    {
        //*****************************************************************

		for(int i=0 ; i<48 ; i++){
			// The same fixed bound of 48 applies, so speed_data also needs at least 48 elements
			// for this loop to finish.
			speed_data[i].levelActive = false;
		}

		// As in the arcade table, this runs after the clearing loop, so that slot 0 ends up
		// active.
		speed_data [0].levelActive = true;
        speed_data[0].levelname = "Cartwheel";
        speed_data[0].filename = "s00";
        // The flat and tileChar rule carries over: equal lengths, one to four entries, matched by
        // position.
        speed_data[0].flat = new float[1] { 0 };
        speed_data[0].tileChar = new char[1] { 'W' };
        // Speed no_jumps values run from 0 to 8 (slot 33), and many slots use 1.
        speed_data[0].no_jumps = 1;
        speed_data[0].no_lives = 3;
        // Speed vreme_stoperice values run from 10 (slot 16) to 99 (slot 11). Most of them are
        // higher than in the arcade table.
        speed_data[0].vreme_stoperice = 80;

        //*****************************************************************
		speed_data [1].levelActive = true;

        speed_data[1].levelname = "Redshift 7";
        speed_data[1].filename = "s01";
        speed_data[1].flat = new float[2] { 0, 0 };
        speed_data[1].tileChar = new char[2] { 'A', 'V' };
        speed_data[1].no_jumps = 2;
        speed_data[1].no_lives = 3;
        speed_data[1].vreme_stoperice = 80;

        //*****************************************************************
		speed_data [2].levelActive = true;

        speed_data[2].levelname = "Black Eye";
        speed_data[2].filename = "s02";
        speed_data[2].flat = new float[2] { 0, 0 };
        speed_data[2].tileChar = new char[2] { 'A', 'V' };
        speed_data[2].no_jumps = 0;
        speed_data[2].no_lives = 3;
        speed_data[2].vreme_stoperice = 90;

        //*****************************************************************
		speed_data [3].levelActive = true;

        speed_data[3].levelname = "Andromeda";
        speed_data[3].filename = "s03";
        // This is the only record in either table whose first flat value is non-zero. That 0.4
        // lines up with 'W'.
        speed_data[3].flat = new float[2] { 0.4f, 0 };
        speed_data[3].tileChar = new char[2] { 'W', 'I' };
        speed_data[3].no_jumps = 1;
        speed_data[3].no_lives = 3;
        speed_data[3].vreme_stoperice = 90;

        //*****************************************************************
		speed_data [4].levelActive = true;

        speed_data[4].levelname = "Pinwheel";
        speed_data[4].filename = "s04";
        speed_data[4].flat = new float[1] { 0 };
        speed_data[4].tileChar = new char[1] { 'R' };
        speed_data[4].no_jumps = 0;
        speed_data[4].no_lives = 2;
        speed_data[4].vreme_stoperice = 58;

        //*****************************************************************
		speed_data [5].levelActive = true;

        speed_data[5].levelname = "Sombrero";
        speed_data[5].filename = "s05";
        speed_data[5].flat = new float[2] { 0, 0 };
        // Same pair of letters as slot 7 below. There, however, slot 7 gives 'S' a flat value of
        // 0.3, while here both are 0.
        speed_data[5].tileChar = new char[2] { 'B', 'S' };
        speed_data[5].no_jumps = 0;
        speed_data[5].no_lives = 3;
        speed_data[5].vreme_stoperice = 75;

        //*****************************************************************
		speed_data [6].levelActive = true;

        speed_data[6].levelname = "Sunflower";
        speed_data[6].filename = "s06";
        speed_data[6].flat = new float[1] { 0 };
        speed_data[6].tileChar = new char[1] { 'I' };
        speed_data[6].no_jumps = 1;
        speed_data[6].no_lives = 3;
        speed_data[6].vreme_stoperice = 75;

        //*****************************************************************
		speed_data [7].levelActive = true;

        speed_data[7].levelname = "Tadpole";
        speed_data[7].filename = "s07";
        speed_data[7].flat = new float[2] { 0, 0.3f };
        speed_data[7].tileChar = new char[2] { 'B', 'S' };
        speed_data[7].no_jumps = 1;
        speed_data[7].no_lives = 3;
        speed_data[7].vreme_stoperice = 75;

        //*****************************************************************
		speed_data [8].levelActive = true;

        speed_data[8].levelname = "Whirlpool";
        speed_data[8].filename = "s08";
        speed_data[8].flat = new float[1] { 0 };
        speed_data[8].tileChar = new char[1] { 'B' };
        speed_data[8].no_jumps = 1;
        speed_data[8].no_lives = 3;
        speed_data[8].vreme_stoperice = 65;

        //*****************************************************************
		speed_data [9].levelActive = true;

        speed_data[9].levelname = "Mayall's";
        speed_data[9].filename = "s09";
        speed_data[9].flat = new float[2] { 0, 0 };
        speed_data[9].tileChar = new char[2] { 'W', 'R' };
        speed_data[9].no_jumps = 1;
        speed_data[9].no_lives = 3;
        speed_data[9].vreme_stoperice = 70;

        //*****************************************************************
		speed_data [10].levelActive = true;

        speed_data[10].levelname = "Magellanic";
        speed_data[10].filename = "s10";
        speed_data[10].flat = new float[2] { 0, 0 };
        speed_data[10].tileChar = new char[2] { 'R', 'B' };
        speed_data[10].no_jumps = 1;
        speed_data[10].no_lives = 3;
        speed_data[10].vreme_stoperice = 80;

        //*****************************************************************
		speed_data [11].levelActive = true;

        speed_data[11].levelname = "Comet";
        speed_data[11].filename = "s11";
        speed_data[11].flat = new float[1] { 0 };
        speed_data[11].tileChar = new char[1] { 'V' };
        speed_data[11].no_jumps = 1;
        speed_data[11].no_lives = 3;
        // At 99, this is the largest vreme_stoperice in either table.
        speed_data[11].vreme_stoperice = 99;

        //*****************************************************************
		speed_data [12].levelActive = true;

        speed_data[12].levelname = "Triangulum";
        speed_data[12].filename = "s12";
        speed_data[12].flat = new float[2] { 0, 0 };
        speed_data[12].tileChar = new char[2] { 'S', 'I' };
        speed_data[12].no_jumps = 1;
        speed_data[12].no_lives = 3;
        speed_data[12].vreme_stoperice = 60;

        //*****************************************************************
		speed_data [13].levelActive = true;

        speed_data[13].levelname = "Centaurus";
        speed_data[13].filename = "s13";
        speed_data[13].flat = new float[1] { 0 };
        speed_data[13].tileChar = new char[1] { 'R' };
        speed_data[13].no_jumps = 0;
        speed_data[13].no_lives = 3;
        speed_data[13].vreme_stoperice = 75;

        //*****************************************************************
		speed_data [14].levelActive = true;

        speed_data[14].levelname = "Sculptor";
        speed_data[14].filename = "s14";
        speed_data[14].flat = new float[1] { 0 };
        speed_data[14].tileChar = new char[1] { 'M' };
        // Six jumps with a single flat/tileChar pair. The jump count does not depend on how many
        // pairs a record has.
        speed_data[14].no_jumps = 6;
        speed_data[14].no_lives = 3;
        speed_data[14].vreme_stoperice = 65;

        //*****************************************************************
		speed_data [15].levelActive = true;

        speed_data[15].levelname = "Messier 83";
        speed_data[15].filename = "s15";
        speed_data[15].flat = new float[1] { 0 };
        speed_data[15].tileChar = new char[1] { 'W' };
        speed_data[15].no_jumps = 0;
        speed_data[15].no_lives = 2;
        speed_data[15].vreme_stoperice = 60;

        //*****************************************************************
		speed_data [16].levelActive = true;

        speed_data[16].levelname = "Milky Way";
        speed_data[16].filename = "s16";
        speed_data[16].flat = new float[2] { 0, 0.15f };
        speed_data[16].tileChar = new char[2] { 'J', 'A' };
        speed_data[16].no_jumps = 1;
        speed_data[16].no_lives = 2;
        // At 10, this is the smallest vreme_stoperice in either table.
        speed_data[16].vreme_stoperice = 10;

        //*****************************************************************
		speed_data [17].levelActive = true;

        speed_data[17].levelname = "Cygnus";
        speed_data[17].filename = "s17";
        speed_data[17].flat = new float[2] { 0, 0 };
        speed_data[17].tileChar = new char[2] { 'B', 'I' };
        speed_data[17].no_jumps = 1;
        speed_data[17].no_lives = 2;
        speed_data[17].vreme_stoperice = 70;

        //*****************************************************************
		speed_data [18].levelActive = true;

        speed_data[18].levelname = "Malin";
        speed_data[18].filename = "s18";
        // Four pairs, all with flat 0. Slot 24 uses the same four letters in the same order.
        speed_data[18].flat = new float[4] { 0, 0, 0, 0 };
        speed_data[18].tileChar = new char[4] { 'R', 'A', 'S', 'V' };
        speed_data[18].no_jumps = 0;
        speed_data[18].no_lives = 2;
        speed_data[18].vreme_stoperice = 72;

        //*****************************************************************
		speed_data [19].levelActive = true;

        speed_data[19].levelname = "EGS-zs8-1";
        speed_data[19].filename = "s19";
        speed_data[19].flat = new float[1] { 0 };
        speed_data[19].tileChar = new char[1] { 'V' };
        speed_data[19].no_jumps = 1;
        speed_data[19].no_lives = 2;
        speed_data[19].vreme_stoperice = 72;

        //*****************************************************************
		speed_data [20].levelActive = true;

        speed_data[20].levelname = "Circinus";
        speed_data[20].filename = "s20";
        speed_data[20].flat = new float[2] { 0, 0 };
        speed_data[20].tileChar = new char[2] { 'A', 'V' };
        speed_data[20].no_jumps = 0;
        speed_data[20].no_lives = 2;
        speed_data[20].vreme_stoperice = 72;

        //*****************************************************************
		speed_data [21].levelActive = true;

        speed_data[21].levelname = "Markarian";
        speed_data[21].filename = "s21";
        speed_data[21].flat = new float[2] { 0, 0 };
        speed_data[21].tileChar = new char[2] { 'J', 'B' };
        speed_data[21].no_jumps = 0;
        speed_data[21].no_lives = 2;
        speed_data[21].vreme_stoperice = 55;

        //*****************************************************************
		speed_data [22].levelActive = true;

        speed_data[22].levelname = "Virgo Stellar";
        speed_data[22].filename = "s22";
        speed_data[22].flat = new float[2] { 0, 0 };
        speed_data[22].tileChar = new char[2] { 'M', 'I' };
        speed_data[22].no_jumps = 0;
        speed_data[22].no_lives = 3;
        speed_data[22].vreme_stoperice = 78;

        //*****************************************************************
		speed_data [23].levelActive = true;

        speed_data[23].levelname = "EGSY8p7";
        speed_data[23].filename = "s23";
        // 0.09 is third, so it lines up with 'I'.
        speed_data[23].flat = new float[3] { 0, 0, 0.09f };
        speed_data[23].tileChar = new char[3] { 'S', 'W', 'I' };
        speed_data[23].no_jumps = 0;
        // Slots 23 and 24 are the only speed records with no_lives set to 0.
        speed_data[23].no_lives = 0;
        speed_data[23].vreme_stoperice = 60;

        //*****************************************************************
		speed_data [24].levelActive = true;

        speed_data[24].levelname = "Fornax A";
        speed_data[24].filename = "s24";
        speed_data[24].flat = new float[4] { 0, 0, 0, 0 };
        speed_data[24].tileChar = new char[4] { 'R', 'A', 'S', 'V' };
        speed_data[24].no_jumps = 0;
        speed_data[24].no_lives = 0;
        // Slot 24 pairs four letters and zero lives with a vreme_stoperice of 20, far below the
        // speed records around it.
        speed_data[24].vreme_stoperice = 20;

        //*****************************************************************
		speed_data [25].levelActive = true;

        speed_data[25].levelname = "The Garland";
        speed_data[25].filename = "s25";
        speed_data[25].flat = new float[3] { 0, 0, 0 };
        speed_data[25].tileChar = new char[3] { 'M', 'A', 'G' };
        speed_data[25].no_jumps = 0;
        speed_data[25].no_lives = 2;
        speed_data[25].vreme_stoperice = 72;

        //*****************************************************************
		speed_data [26].levelActive = true;

        speed_data[26].levelname = "Helix";
        speed_data[26].filename = "s26";
        speed_data[26].flat = new float[2] { 0, 0 };
        speed_data[26].tileChar = new char[2] { 'A', 'V' };
        speed_data[26].no_jumps = 0;
        speed_data[26].no_lives = 3;
        speed_data[26].vreme_stoperice = 69;

        //*****************************************************************
		speed_data [27].levelActive = true;

        speed_data[27].levelname = "Holmberg";
        speed_data[27].filename = "s27";
        speed_data[27].flat = new float[1] { 0 };
        speed_data[27].tileChar = new char[1] { 'W' };
        speed_data[27].no_jumps = 0;
        speed_data[27].no_lives = 2;
        speed_data[27].vreme_stoperice = 75;

        //*****************************************************************
		speed_data [28].levelActive = true;

        speed_data[28].levelname = "Grus Quartet";
        speed_data[28].filename = "s28";
        speed_data[28].flat = new float[2] { 0, 0 };
        speed_data[28].tileChar = new char[2] { 'M', 'J' };
        speed_data[28].no_jumps = 0;
        speed_data[28].no_lives = 2;
        // 95 is the second-highest speed vreme_stoperice, after slot 11.
        speed_data[28].vreme_stoperice = 95;

        //*****************************************************************
		speed_data [29].levelActive = true;

        speed_data[29].levelname = "Leo A";
        speed_data[29].filename = "s29";
        speed_data[29].flat = new float[2] { 0, 0 };
        speed_data[29].tileChar = new char[2] { 'A', 'V' };
        speed_data[29].no_jumps = 0;
        speed_data[29].no_lives = 2;
        speed_data[29].vreme_stoperice = 42;

        //*****************************************************************
		speed_data [30].levelActive = true;

        speed_data[30].levelname = "Maffei I";
        speed_data[30].filename = "s30";
        speed_data[30].flat = new float[1] { 0 };
        speed_data[30].tileChar = new char[1] { 'M' };
        // Seven jumps on a single 'M' entry, one of three speed slots with no_jumps above 3.
        speed_data[30].no_jumps = 7;
        speed_data[30].no_lives = 2;
        speed_data[30].vreme_stoperice = 64;

        //*****************************************************************
		speed_data [31].levelActive = true;

        speed_data[31].levelname = "Malin 1";
        speed_data[31].filename = "s31";
        speed_data[31].flat = new float[2] { 0, 0.3f };
        speed_data[31].tileChar = new char[2] { 'B', 'S' };
        speed_data[31].no_jumps = 1;
        speed_data[31].no_lives = 3;
        speed_data[31].vreme_stoperice = 78;

        //*****************************************************************
		speed_data [32].levelActive = true;

        speed_data[32].levelname = "Reticulum";
        speed_data[32].filename = "s32";
        speed_data[32].flat = new float[1] { 0 };
        speed_data[32].tileChar = new char[1] { 'R' };
        speed_data[32].no_jumps = 0;
        speed_data[32].no_lives = 2;
        speed_data[32].vreme_stoperice = 72;

        //*****************************************************************
		speed_data [33].levelActive = true;

        speed_data[33].levelname = "Sextans A";
        speed_data[33].filename = "s33";
        speed_data[33].flat = new float[2] { 0, 0.35f };
        speed_data[33].tileChar = new char[2] { 'J', 'G' };
        // Eight jumps is the largest no_jumps in either table. The 0.35 flat value lines up with
        // 'G'.
        speed_data[33].no_jumps = 8;
        speed_data[33].no_lives = 3;
        speed_data[33].vreme_stoperice = 70;

        //*****************************************************************
		speed_data [34].levelActive = true;

        speed_data[34].levelname = "Virgo A";
        speed_data[34].filename = "s34";
        speed_data[34].flat = new float[1] { 0 };
        speed_data[34].tileChar = new char[1] { 'I' };
        speed_data[34].no_jumps = 1;
        speed_data[34].no_lives = 3;
        // 30 is low for the speed table, second only to slots 16 and 24.
        speed_data[34].vreme_stoperice = 30;

        //*****************************************************************
		speed_data [35].levelActive = true;

        speed_data[35].levelname = "Zwicky No.2";
        speed_data[35].filename = "s35";
        speed_data[35].flat = new float[2] { 0, 0 };
        speed_data[35].tileChar = new char[2] { 'R', 'V' };
        speed_data[35].no_jumps = 3;
        speed_data[35].no_lives = 2;
        // Slot 35 is the last speed slot filled. Slots 36 through 47 remain inactive from the
        // opening loop, and this method leaves their other fields unwritten.
        speed_data[35].vreme_stoperice = 72;
    }
}

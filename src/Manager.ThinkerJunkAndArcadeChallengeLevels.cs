/*
 * Fills three level tables held by the Manager partial class (thinker_data, junk_data and
 * arcade_challenge_data) with fixed, hard-coded entries. Each initializer works in two phases. It
 * first clears levelActive on slots 0 to 47, then marks a contiguous run of slots active and
 * writes each one's display name, file name, a flat array of floats and a tileChar array of equal
 * length. Only the arcade challenge entries also get vreme_stoperice, no_jumps and no_lives. The
 * three methods write to different arrays and share no other state, so the order in which they are
 * called does not change the result, but each needs its target array to already exist with at
 * least 48 elements.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Manager : MonoBehaviour
{
    /// <summary>
    /// Builds the thinker table: 24 active entries in slots 0 to 23, with file names thinker00
    /// through thinker23 whose digits match the slot index. Slots 24 to 47 are only marked
    /// inactive; their other fields are not touched, so they keep whatever they held before,
    /// including values from an earlier call. Every entry gets flat and tileChar arrays of the same
    /// length, one or two elements, and only entries 4 and 16 carry a non-zero flat value. Calling
    /// the method again rebuilds the same state and allocates fresh arrays for every active entry.
    /// </summary>
    private void InitThinkerLevelData()
    {
        // Clearing all 48 flags first means any slot not written below ends up inactive, whatever
        // a previous call left in it. The bound is a literal, so an array shorter than 48 throws
        // IndexOutOfRangeException here. If the element type is a class rather than a struct,
        // every slot must already hold an object, or the field write throws
        // NullReferenceException.
        for (int i = 0; i < 48; ++i)
        {
            thinker_data[i].levelActive = false;
        }

        // Slot 0 is the first active thinker level and has the simplest shape an entry takes here:
        // one flat value, 0.0f, at the same index as one tile character, 'A'.
        thinker_data[0].levelActive = true;
        thinker_data[0].levelname = "Mimas";
        thinker_data[0].filename = "thinker00";
        thinker_data[0].flat = new float[] { 0.0f };
        thinker_data[0].tileChar = new char[] { 'A' };

        thinker_data[1].levelActive = true;
        thinker_data[1].levelname = "Enceladus";
        thinker_data[1].filename = "thinker01";
        thinker_data[1].flat = new float[] { 0.0f, 0.0f };
        thinker_data[1].tileChar = new char[] { 'R', 'S' };

        thinker_data[2].levelActive = true;
        thinker_data[2].levelname = "Tethys";
        thinker_data[2].filename = "thinker02";
        thinker_data[2].flat = new float[] { 0.0f, 0.0f };
        thinker_data[2].tileChar = new char[] { 'W', 'V' };

        thinker_data[3].levelActive = true;
        thinker_data[3].levelname = "Dione";
        thinker_data[3].filename = "thinker03";
        thinker_data[3].flat = new float[] { 0.0f };
        thinker_data[3].tileChar = new char[] { 'I' };

        thinker_data[4].levelActive = true;
        thinker_data[4].levelname = "Rhea";
        thinker_data[4].filename = "thinker04";
        // Rhea is the first entry whose flat array holds a non-zero value, 0.07f, placed at index
        // 0 so it lines up with tile 'I' rather than 'J'.
        thinker_data[4].flat = new float[] { 0.07f, 0.0f };
        thinker_data[4].tileChar = new char[] { 'I','J' };

        thinker_data[5].levelActive = true;
        thinker_data[5].levelname = "Titan";
        thinker_data[5].filename = "thinker05";
        thinker_data[5].flat = new float[] { 0.0f, 0.0f };
        thinker_data[5].tileChar = new char[] { 'S', 'J' };

        thinker_data[6].levelActive = true;
        thinker_data[6].levelname = "Iapetus";
        thinker_data[6].filename = "thinker06";
        thinker_data[6].flat = new float[] { 0.0f, 0.0f };
        thinker_data[6].tileChar = new char[] { 'G', 'M' };

        thinker_data[7].levelActive = true;
        thinker_data[7].levelname = "Methone";
        thinker_data[7].filename = "thinker07";
        thinker_data[7].flat = new float[] { 0.0f, 0.0f };
        thinker_data[7].tileChar = new char[] { 'J', 'V' };

        thinker_data[8].levelActive = true;
        thinker_data[8].levelname = "Anthe";
        thinker_data[8].filename = "thinker08";
        thinker_data[8].flat = new float[] { 0.0f, 0.0f };
        thinker_data[8].tileChar = new char[] { 'W', 'B' };

        thinker_data[9].levelActive = true;
        thinker_data[9].levelname = "Pallene";
        thinker_data[9].filename = "thinker09";
        thinker_data[9].flat = new float[] { 0.0f};
        thinker_data[9].tileChar = new char[] { 'A' };

        thinker_data[10].levelActive = true;
        thinker_data[10].levelname = "Telesto";
        thinker_data[10].filename = "thinker10";
        thinker_data[10].flat = new float[] { 0.0f, 0.0f };
        thinker_data[10].tileChar = new char[] { 'G', 'R' };

        thinker_data[11].levelActive = true;
        thinker_data[11].levelname = "Miranda";
        thinker_data[11].filename = "thinker11";
        thinker_data[11].flat = new float[] { 0.0f };
        thinker_data[11].tileChar = new char[] { 'V' };

        thinker_data[12].levelActive = true;
        thinker_data[12].levelname = "Titania";
        thinker_data[12].filename = "thinker12";
        thinker_data[12].flat = new float[] { 0.0f, 0.0f };
        thinker_data[12].tileChar = new char[] { 'S', 'I' };

        thinker_data[13].levelActive = true;
        thinker_data[13].levelname = "Ariel";
        thinker_data[13].filename = "thinker13";
        thinker_data[13].flat = new float[] { 0.0f, 0.0f };
        thinker_data[13].tileChar = new char[] { 'J', 'M' };

        thinker_data[14].levelActive = true;
        thinker_data[14].levelname = "Umbriel";
        thinker_data[14].filename = "thinker14";
        thinker_data[14].flat = new float[] { 0.0f };
        thinker_data[14].tileChar = new char[] { 'S' };

        thinker_data[15].levelActive = true;
        thinker_data[15].levelname = "Oberon";
        thinker_data[15].filename = "thinker15";
        thinker_data[15].flat = new float[] { 0.0f };
        thinker_data[15].tileChar = new char[] { 'V' };

        thinker_data[16].levelActive = true;
        thinker_data[16].levelname = "Puck";
        thinker_data[16].filename = "thinker16";
        // Here the non-zero value is at index 1, so 0.17f lines up with 'R' while 'G' gets 0.0f.
        // The two arrays are read side by side by index, so the position within flat is what ties
        // a value to a tile.
        thinker_data[16].flat = new float[] { 0.0f, 0.17f };
        thinker_data[16].tileChar = new char[] { 'G', 'R' };

        thinker_data[17].levelActive = true;
        thinker_data[17].levelname = "Cordelia";
        thinker_data[17].filename = "thinker17";
        thinker_data[17].flat = new float[] { 0.0f };
        thinker_data[17].tileChar = new char[] { 'B' };

        thinker_data[18].levelActive = true;
        thinker_data[18].levelname = "Ophelia";
        thinker_data[18].filename = "thinker18";
        thinker_data[18].flat = new float[] { 0.0f };
        thinker_data[18].tileChar = new char[] { 'A' };

        thinker_data[19].levelActive = true;
        thinker_data[19].levelname = "Belinda";
        thinker_data[19].filename = "thinker19";
        thinker_data[19].flat = new float[] { 0.0f };
        thinker_data[19].tileChar = new char[] { 'W' };

        thinker_data[20].levelActive = true;
        thinker_data[20].levelname = "Cressida";
        thinker_data[20].filename = "thinker20";
        thinker_data[20].flat = new float[] { 0.0f };
        thinker_data[20].tileChar = new char[] { 'S' };

        thinker_data[21].levelActive = true;
        thinker_data[21].levelname = "Portia";
        thinker_data[21].filename = "thinker21";
        thinker_data[21].flat = new float[] { 0.0f };
        thinker_data[21].tileChar = new char[] { 'R' };

        thinker_data[22].levelActive = true;
        thinker_data[22].levelname = "Cupid";
        thinker_data[22].filename = "thinker22";
        thinker_data[22].flat = new float[] { 0.0f };
        thinker_data[22].tileChar = new char[] { 'J' };

        // Slot 23 is the last active thinker entry; slots 24 and up stay inactive from the
        // clearing loop above.
        thinker_data[23].levelActive = true;
        thinker_data[23].levelname = "Bianca";
        thinker_data[23].filename = "thinker23";
        thinker_data[23].flat = new float[] { 0.0f, 0.0f };
        thinker_data[23].tileChar = new char[] { 'B', 'R' };
    }

    /// <summary>
    /// Builds the junk table: 36 active entries in slots 0 to 35, each with a file name of the form
    /// jNN whose digits equal the slot index. Slots 36 to 47 are left inactive, with their other
    /// fields untouched. Entries have one to four tiles, and flat values run from 0.0f up to 0.6f.
    /// Display names are not unique within the table: "Wezen" appears at both slot 4 and slot 13. A
    /// name alone therefore does not identify a junk level, while the index and the file name do.
    /// </summary>
    private void InitJunkLevelData()
    {
        // This is the same reset as in the thinker table. All 48 flags go false before the 36
        // active slots are set, so the array must hold at least 48 elements even though only 36
        // are filled.
        for (int i = 0; i < 48; ++i)
        {
            junk_data[i].levelActive = false;
        }

        junk_data[0].levelActive = true;
        junk_data[0].levelname = "Spica";
        junk_data[0].filename = "j00";
        junk_data[0].flat = new float[] { 0.0f };
        junk_data[0].tileChar = new char[] { 'R' };

        junk_data[1].levelActive = true;
        junk_data[1].levelname = "Rigel";
        junk_data[1].filename = "j01";
        junk_data[1].flat = new float[] { 0.0f };
        junk_data[1].tileChar = new char[] { 'G' };

        junk_data[2].levelActive = true;
        junk_data[2].levelname = "Regulus";
        junk_data[2].filename = "j02";
        junk_data[2].flat = new float[] { 0.0f, 0.0f };
        junk_data[2].tileChar = new char[] { 'B', 'A' };

        junk_data[3].levelActive = true;
        junk_data[3].levelname = "Taygeta";
        junk_data[3].filename = "j03";
        junk_data[3].flat = new float[] { 0.0f };
        junk_data[3].tileChar = new char[] { 'V' };

        junk_data[4].levelActive = true;
        junk_data[4].levelname = "Wezen";
        junk_data[4].filename = "j04";
        junk_data[4].flat = new float[] { 0.0f, 0.0f };
        junk_data[4].tileChar = new char[] { 'S', 'W' };

        junk_data[5].levelActive = true;
        junk_data[5].levelname = "Wasat";
        junk_data[5].filename = "j05";
        // The middle value is written as 0.00f, which is the same float as 0.0f. Only the third
        // element, 0.4f paired with 'J', is non-zero.
        junk_data[5].flat = new float[] { 0.0f, 0.00f, 0.4f };
        junk_data[5].tileChar = new char[] { 'S', 'V', 'J' };

        junk_data[6].levelActive = true;
        junk_data[6].levelname = "Antares";
        junk_data[6].filename = "j06";
        junk_data[6].flat = new float[] { 0.0f, 0.0f, 0.0f };
        junk_data[6].tileChar = new char[] { 'S', 'W', 'J' };

        junk_data[7].levelActive = true;
        junk_data[7].levelname = "Arcturus";
        junk_data[7].filename = "j07";
        junk_data[7].flat = new float[] { 0.0f };
        junk_data[7].tileChar = new char[] { 'M' };

        junk_data[8].levelActive = true;
        junk_data[8].levelname = "Arrakis";
        junk_data[8].filename = "j08";
        junk_data[8].flat = new float[] { 0.0f, 0.0f };
        junk_data[8].tileChar = new char[] { 'B', 'M' };

        junk_data[9].levelActive = true;
        junk_data[9].levelname = "Betelgeuse";
        junk_data[9].filename = "j09";
        junk_data[9].flat = new float[] { 0.0f };
        junk_data[9].tileChar = new char[] { 'I' };

        junk_data[10].levelActive = true;
        junk_data[10].levelname = "Capella";
        junk_data[10].filename = "j10";
        junk_data[10].flat = new float[] { 0.0f };
        junk_data[10].tileChar = new char[] { 'R' };

        junk_data[11].levelActive = true;
        junk_data[11].levelname = "Castor";
        junk_data[11].filename = "j11";
        junk_data[11].flat = new float[] { 0.0f, 0.0f , 0.0f };
        junk_data[11].tileChar = new char[] { 'B', 'V', 'R' };

        junk_data[12].levelActive = true;
        junk_data[12].levelname = "Adara";
        junk_data[12].filename = "j12";
        junk_data[12].flat = new float[] { 0.0f };
        junk_data[12].tileChar = new char[] { 'W' };

        junk_data[13].levelActive = true;
        // This display name repeats slot 4, but the file name j13 and the arrays differ. Its 0.6f,
        // paired with 'W', is the largest flat value in any of the three tables.
        junk_data[13].levelname = "Wezen";
        junk_data[13].filename = "j13";
        junk_data[13].flat = new float[] { 0.0f, 0.6f };
        junk_data[13].tileChar = new char[] { 'J', 'W' };

        junk_data[14].levelActive = true;
        junk_data[14].levelname = "Alpheratz";
        junk_data[14].filename = "j14";
        junk_data[14].flat = new float[] { 0.0f };
        junk_data[14].tileChar = new char[] { 'S' };

        junk_data[15].levelActive = true;
        junk_data[15].levelname = "Pherkad";
        junk_data[15].filename = "j15";
        // Only the third pair is non-zero: 0.2f lines up with 'M', while 'G' and 'V' get 0.0f.
        junk_data[15].flat = new float[] { 0.0f, 0.0f, 0.2f  };
        junk_data[15].tileChar = new char[] { 'G', 'V', 'M' };

        junk_data[16].levelActive = true;
        junk_data[16].levelname = "Kocab";
        junk_data[16].filename = "j16";
        junk_data[16].flat = new float[] { 0.0f, 0.0f };
        junk_data[16].tileChar = new char[] { 'B', 'W' };

        junk_data[17].levelActive = true;
        junk_data[17].levelname = "Alcor";
        junk_data[17].filename = "j17";
        junk_data[17].flat = new float[] { 0.0f };
        junk_data[17].tileChar = new char[] { 'I' };

        junk_data[18].levelActive = true;
        junk_data[18].levelname = "Mizar";
        junk_data[18].filename = "j18";
        junk_data[18].flat = new float[] { 0.0f };
        junk_data[18].tileChar = new char[] { 'V' };

        junk_data[19].levelActive = true;
        junk_data[19].levelname = "Rubidea";
        junk_data[19].filename = "j19";
        junk_data[19].flat = new float[] { 0.0f };
        junk_data[19].tileChar = new char[] { 'A' };

        junk_data[20].levelActive = true;
        junk_data[20].levelname = "Palida";
        junk_data[20].filename = "j20";
        junk_data[20].flat = new float[] { 0.0f, 0.0f };
        junk_data[20].tileChar = new char[] { 'J', 'G' };

        junk_data[21].levelActive = true;
        junk_data[21].levelname = "Gacrux";
        junk_data[21].filename = "j21";
        junk_data[21].flat = new float[] { 0.0f, 0.2f };
        junk_data[21].tileChar = new char[] { 'M', 'S' };

        junk_data[22].levelActive = true;
        junk_data[22].levelname = "Becrux";
        junk_data[22].filename = "j22";
        junk_data[22].flat = new float[] { 0.0f };
        junk_data[22].tileChar = new char[] { 'W' };

        junk_data[23].levelActive = true;
        junk_data[23].levelname = "Acrux";
        junk_data[23].filename = "j23";
        junk_data[23].flat = new float[] { 0.0f, 0.0f };
        junk_data[23].tileChar = new char[] { 'R', 'G' };

        junk_data[24].levelActive = true;
        // Names may contain spaces, digits and hyphens, as in "v Phe", "WASP-18" and "Gliese 623".
        // They are plain strings, and nothing here restricts their form.
        junk_data[24].levelname = "v Phe";
        junk_data[24].filename = "j24";
        junk_data[24].flat = new float[] { 0.0f, 0.0f, 0.3f };
        junk_data[24].tileChar = new char[] { 'R', 'M', 'A' };

        junk_data[25].levelActive = true;
        junk_data[25].levelname = "WASP-18";
        junk_data[25].filename = "j25";
        junk_data[25].flat = new float[] { 0.0f };
        junk_data[25].tileChar = new char[] { 'R' };

        junk_data[26].levelActive = true;
        junk_data[26].levelname = "Celaeno";
        junk_data[26].filename = "j26";
        junk_data[26].flat = new float[] { 0.0f, 0.25f };
        junk_data[26].tileChar = new char[] { 'V', 'I' };

        junk_data[27].levelActive = true;
        junk_data[27].levelname = "Sterope I";
        junk_data[27].filename = "j27";
        junk_data[27].flat = new float[] { 0.0f, 0.0f };
        junk_data[27].tileChar = new char[] {  'M', 'S' };

        junk_data[28].levelActive = true;
        junk_data[28].levelname = "Gliese 623";
        junk_data[28].filename = "j28";
        junk_data[28].flat = new float[] { 0.0f };
        junk_data[28].tileChar = new char[] {  'B' };

        junk_data[29].levelActive = true;
        junk_data[29].levelname = "Crux";
        junk_data[29].filename = "j29";
        junk_data[29].flat = new float[] { 0.0f };
        junk_data[29].tileChar = new char[] { 'W' };

        junk_data[30].levelActive = true;
        junk_data[30].levelname = "Virgo";
        junk_data[30].filename = "j30";
        junk_data[30].flat = new float[] { 0.0f, 0.0f };
        junk_data[30].tileChar = new char[] { 'J', 'G'  };

        junk_data[31].levelActive = true;
        junk_data[31].levelname = "Orion";
        junk_data[31].filename = "j31";
        junk_data[31].flat = new float[] { 0.0f, 0.0f, 0.28f };
        junk_data[31].tileChar = new char[] { 'A', 'W', 'S' };

        junk_data[32].levelActive = true;
        junk_data[32].levelname = "Mintaka AB";
        junk_data[32].filename = "j32";
        junk_data[32].flat = new float[] { 0.0f };
        junk_data[32].tileChar = new char[] { 'I'};

        junk_data[33].levelActive = true;
        junk_data[33].levelname = "Meissa A";
        junk_data[33].filename = "j33";
        // This is the largest junk entry, with four flat values and four tile characters. Only the
        // last pair, 0.1f with 'R', is non-zero.
        junk_data[33].flat = new float[] { 0.0f, 0.0f , 0.0f, 0.1f};
        junk_data[33].tileChar = new char[] { 'V', 'S', 'A' , 'R'};

        junk_data[34].levelActive = true;
        junk_data[34].levelname = "Pollux";
        junk_data[34].filename = "j34";
        junk_data[34].flat = new float[] { 0.0f };
        junk_data[34].tileChar = new char[] { 'M' };

        junk_data[35].levelActive = true;
        junk_data[35].levelname = "Gemini";
        junk_data[35].filename = "j35";
        // Slot 35 is the last active junk entry, so the active junk indices are 0 to 35.
        junk_data[35].flat = new float[] { 0.0f, 0.0f };
        junk_data[35].tileChar = new char[] { 'R', 'V' };
    }

    /// <summary>
    /// Builds the arcade challenge table: 36 active entries in slots 0 to 35. Each carries the same
    /// name, file and tile fields as the other two tables, plus vreme_stoperice, no_jumps and
    /// no_lives. Across the entries, vreme_stoperice ranges from 15 to 85, no_jumps takes the
    /// values 0, 2, 3, 5 and 7, and no_lives is 1 in every entry. Unlike the other tables, slot
    /// index and file digits do not always agree: slot 21 reads "a22" and slot 22 reads "a21". For
    /// those two positions, a lookup by index and a lookup by file name give different levels.
    /// </summary>
    private void InitArcadeChallengeLevelData()
    {
        // This reset covers the same 48 slots, but it clears only levelActive. The
        // vreme_stoperice, no_jumps and no_lives of slots 36 to 47 keep whatever values they
        // already had.
        for (int i = 0; i < 48; ++i)
        {
            arcade_challenge_data[i].levelActive = false;
        }

        // Addicott sets every arcade field: two tiles, 'J' and 'M', both with flat 0.0f,
        // vreme_stoperice 30, no_jumps 2 and no_lives 1.
        arcade_challenge_data[0].levelActive = true;
        arcade_challenge_data[0].levelname = "Addicott";
        arcade_challenge_data[0].filename = "a00";
        arcade_challenge_data[0].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[0].vreme_stoperice = 30;
        arcade_challenge_data[0].tileChar = new char[] { 'J', 'M' };
        arcade_challenge_data[0].no_jumps = 2;
        arcade_challenge_data[0].no_lives = 1;

        arcade_challenge_data[1].levelActive = true;
        arcade_challenge_data[1].levelname = "Celsius";
        arcade_challenge_data[1].filename = "a01";
        arcade_challenge_data[1].flat = new float[] { 0.0f };
        arcade_challenge_data[1].vreme_stoperice = 40;
        arcade_challenge_data[1].tileChar = new char[] { 'M' };
        arcade_challenge_data[1].no_jumps = 0;
        arcade_challenge_data[1].no_lives = 1;

        arcade_challenge_data[2].levelActive = true;
        arcade_challenge_data[2].levelname = "Pierre";
        arcade_challenge_data[2].filename = "a02";
        arcade_challenge_data[2].flat = new float[] { 0.0f };
        arcade_challenge_data[2].vreme_stoperice = 35;
        arcade_challenge_data[2].tileChar = new char[] { 'S' };
        arcade_challenge_data[2].no_jumps = 0;
        arcade_challenge_data[2].no_lives = 1;

        arcade_challenge_data[3].levelActive = true;
        arcade_challenge_data[3].levelname = "Otila";
        arcade_challenge_data[3].filename = "a03";
        arcade_challenge_data[3].flat = new float[] { 0.0f, 0.0f, 0.4f  };
        arcade_challenge_data[3].vreme_stoperice = 40;
        arcade_challenge_data[3].tileChar = new char[] { 'A', 'W', 'B' };
        // 7 is the highest no_jumps in the table. Most entries use 0; only slots 0, 3, 5, 7, 18,
        // 23 and 31 set a non-zero count.
        arcade_challenge_data[3].no_jumps = 7;
        arcade_challenge_data[3].no_lives = 1;

        arcade_challenge_data[4].levelActive = true;
        arcade_challenge_data[4].levelname = "Pi Capricorni";
        arcade_challenge_data[4].filename = "a04";
        // The non-zero value sits in the middle here: 0.4f lines up with 'S', while 'R' and 'W'
        // get 0.0f.
        arcade_challenge_data[4].flat = new float[] { 0.0f, 0.4f, 0.0f };
        arcade_challenge_data[4].vreme_stoperice = 55;
        arcade_challenge_data[4].tileChar = new char[] { 'R', 'S', 'W' };
        arcade_challenge_data[4].no_jumps = 0;
        arcade_challenge_data[4].no_lives = 1;

        arcade_challenge_data[5].levelActive = true;
        arcade_challenge_data[5].levelname = "Polaris";
        arcade_challenge_data[5].filename = "a05";
        arcade_challenge_data[5].flat = new float[] { 0.0f, 0.15f };
        arcade_challenge_data[5].vreme_stoperice = 48;
        arcade_challenge_data[5].tileChar = new char[] { 'W', 'I' };
        arcade_challenge_data[5].no_jumps = 2;
        arcade_challenge_data[5].no_lives = 1;

        arcade_challenge_data[6].levelActive = true;
        arcade_challenge_data[6].levelname = "Oya";
        arcade_challenge_data[6].filename = "a06";
        arcade_challenge_data[6].flat = new float[] { 0.0f, 0.35f };
        arcade_challenge_data[6].vreme_stoperice = 30;
        arcade_challenge_data[6].tileChar = new char[] { 'V', 'R' };
        arcade_challenge_data[6].no_jumps = 0;
        arcade_challenge_data[6].no_lives = 1;

        arcade_challenge_data[7].levelActive = true;
        arcade_challenge_data[7].levelname = "Proteus";
        arcade_challenge_data[7].filename = "a07";
        arcade_challenge_data[7].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[7].vreme_stoperice = 40;
        arcade_challenge_data[7].tileChar = new char[] { 'R', 'G' };
        arcade_challenge_data[7].no_jumps = 2;
        arcade_challenge_data[7].no_lives = 1;

        arcade_challenge_data[8].levelActive = true;
        arcade_challenge_data[8].levelname = "Acrux";
        arcade_challenge_data[8].filename = "a08";
        // This is one of three four-tile arcade entries, with slots 24 and 31, and all four of its
        // flat values are 0.0f. The display name is also used by junk slot 23, but that entry
        // lives in a separate array.
        arcade_challenge_data[8].flat = new float[] { 0.0f, 0.0f, 0.0f, 0.0f };
        arcade_challenge_data[8].vreme_stoperice = 40;
        arcade_challenge_data[8].tileChar = new char[] { 'I', 'M' , 'J', 'B' };
        arcade_challenge_data[8].no_jumps = 0;
        arcade_challenge_data[8].no_lives = 1;

        arcade_challenge_data[9].levelActive = true;
        arcade_challenge_data[9].levelname = "Bellatrix";
        arcade_challenge_data[9].filename = "a09";
        arcade_challenge_data[9].flat = new float[] { 0.0f, 0.0f, 0.3f };
        arcade_challenge_data[9].vreme_stoperice = 35;
        arcade_challenge_data[9].tileChar = new char[] { 'R', 'J', 'B' };
        arcade_challenge_data[9].no_jumps = 0;
        arcade_challenge_data[9].no_lives = 1;

        arcade_challenge_data[10].levelActive = true;
        arcade_challenge_data[10].levelname = "Pathall";
        arcade_challenge_data[10].filename = "a10";
        arcade_challenge_data[10].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[10].vreme_stoperice = 38;
        arcade_challenge_data[10].tileChar = new char[] { 'G', 'J' };
        arcade_challenge_data[10].no_jumps = 0;
        arcade_challenge_data[10].no_lives = 1;

        arcade_challenge_data[11].levelActive = true;
        arcade_challenge_data[11].levelname = "Winnecke 4";
        arcade_challenge_data[11].filename = "a11";
        arcade_challenge_data[11].flat = new float[] { 0.0f };
        arcade_challenge_data[11].vreme_stoperice = 25;
        arcade_challenge_data[11].tileChar = new char[] { 'J' };
        arcade_challenge_data[11].no_jumps = 0;
        arcade_challenge_data[11].no_lives = 1;

        arcade_challenge_data[12].levelActive = true;
        arcade_challenge_data[12].levelname = "Wolf 922";
        arcade_challenge_data[12].filename = "a12";
        arcade_challenge_data[12].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[12].vreme_stoperice = 52;
        arcade_challenge_data[12].tileChar = new char[] { 'A', 'I' };
        arcade_challenge_data[12].no_jumps = 0;
        arcade_challenge_data[12].no_lives = 1;

        arcade_challenge_data[13].levelActive = true;
        arcade_challenge_data[13].levelname = "Kajam";
        arcade_challenge_data[13].filename = "a13";
        // 0.05f, paired with 'G', is the smallest non-zero flat value in any of the three tables.
        arcade_challenge_data[13].flat = new float[] { 0.0f, 0.05f };
        arcade_challenge_data[13].vreme_stoperice = 40;
        arcade_challenge_data[13].tileChar = new char[] { 'R', 'G' };
        arcade_challenge_data[13].no_jumps = 0;
        arcade_challenge_data[13].no_lives = 1;

        arcade_challenge_data[14].levelActive = true;
        arcade_challenge_data[14].levelname = "Maia";
        arcade_challenge_data[14].filename = "a14";
        arcade_challenge_data[14].flat = new float[] { 0.0f, 0.2f, 0.0f };
        arcade_challenge_data[14].vreme_stoperice = 40;
        arcade_challenge_data[14].tileChar = new char[] { 'M' , 'I', 'G'};
        arcade_challenge_data[14].no_jumps = 0;
        arcade_challenge_data[14].no_lives = 1;

        arcade_challenge_data[15].levelActive = true;
        arcade_challenge_data[15].levelname = "Alex";
        arcade_challenge_data[15].filename = "a15";
        arcade_challenge_data[15].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[15].vreme_stoperice = 42;
        arcade_challenge_data[15].tileChar = new char[] { 'A' , 'V' };
        arcade_challenge_data[15].no_jumps = 0;
        arcade_challenge_data[15].no_lives = 1;

        arcade_challenge_data[16].levelActive = true;
        arcade_challenge_data[16].levelname = "Sirius M";
        arcade_challenge_data[16].filename = "a16";
        arcade_challenge_data[16].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[16].vreme_stoperice = 50;
        arcade_challenge_data[16].tileChar = new char[] { 'B', 'A' };
        arcade_challenge_data[16].no_jumps = 0;
        arcade_challenge_data[16].no_lives = 1;

        arcade_challenge_data[17].levelActive = true;
        arcade_challenge_data[17].levelname = "Naiad";
        arcade_challenge_data[17].filename = "a17";
        arcade_challenge_data[17].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[17].vreme_stoperice = 56;
        arcade_challenge_data[17].tileChar = new char[] { 'W', 'A' };
        arcade_challenge_data[17].no_jumps = 0;
        arcade_challenge_data[17].no_lives = 1;

        arcade_challenge_data[18].levelActive = true;
        arcade_challenge_data[18].levelname = "Kraz";
        arcade_challenge_data[18].filename = "a18";
        arcade_challenge_data[18].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[18].vreme_stoperice = 45;
        arcade_challenge_data[18].tileChar = new char[] { 'I', 'W' };
        arcade_challenge_data[18].no_jumps = 3;
        arcade_challenge_data[18].no_lives = 1;

        arcade_challenge_data[19].levelActive = true;
        arcade_challenge_data[19].levelname = "Coxa";
        arcade_challenge_data[19].filename = "a19";
        arcade_challenge_data[19].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[19].vreme_stoperice = 20;
        arcade_challenge_data[19].tileChar = new char[] { 'G', 'V' };
        arcade_challenge_data[19].no_jumps = 0;
        arcade_challenge_data[19].no_lives = 1;

        arcade_challenge_data[20].levelActive = true;
        arcade_challenge_data[20].levelname = "McFadden";
        arcade_challenge_data[20].filename = "a20";
        arcade_challenge_data[20].flat = new float[] { 0.0f, 0.4f };
        arcade_challenge_data[20].vreme_stoperice = 20;
        arcade_challenge_data[20].tileChar = new char[] { 'A', 'S' };
        arcade_challenge_data[20].no_jumps = 0;
        arcade_challenge_data[20].no_lives = 1;

        // Slot 22 is written before slot 21 and takes file "a21", while slot 21 below takes "a22".
        // The write order has no effect on the result, because each slot is assigned
        // independently. The crossed file names are what make slot index and file digits differ
        // for these two entries.
        arcade_challenge_data[22].levelActive = true;
        arcade_challenge_data[22].levelname = "BE Cap";
        arcade_challenge_data[22].filename = "a21";
        arcade_challenge_data[22].flat = new float[] { 0.0f };
        arcade_challenge_data[22].vreme_stoperice = 50;
        arcade_challenge_data[22].tileChar = new char[] { 'G' };
        arcade_challenge_data[22].no_jumps = 0;
        arcade_challenge_data[22].no_lives = 1;

        // Slot 21 gets file "a22", the mirror of the entry above, with two tiles, 'B' and 'R', and
        // vreme_stoperice 30.
        arcade_challenge_data[21].levelActive = true;
        arcade_challenge_data[21].levelname = "55 UMa";
        arcade_challenge_data[21].filename = "a22";
        arcade_challenge_data[21].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[21].vreme_stoperice = 30;
        arcade_challenge_data[21].tileChar = new char[] { 'B', 'R' };
        arcade_challenge_data[21].no_jumps = 0;
        arcade_challenge_data[21].no_lives = 1;

        arcade_challenge_data[23].levelActive = true;
        arcade_challenge_data[23].levelname = "Proxima Centauri";
        arcade_challenge_data[23].filename = "a23";
        arcade_challenge_data[23].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[23].vreme_stoperice = 48;
        arcade_challenge_data[23].tileChar = new char[] { 'G', 'R' };
        arcade_challenge_data[23].no_jumps = 2;
        arcade_challenge_data[23].no_lives = 1;

        arcade_challenge_data[24].levelActive = true;
        arcade_challenge_data[24].levelname = "Okul";
        arcade_challenge_data[24].filename = "a24";
        arcade_challenge_data[24].flat = new float[] { 0.0f, 0.0f, 0.0f, 0.15f };
        // 80 is the second-highest vreme_stoperice in the table, after the 85 of slot 35. The only
        // non-zero flat value, 0.15f, lines up with the last tile, 'V'.
        arcade_challenge_data[24].vreme_stoperice = 80;
        arcade_challenge_data[24].tileChar = new char[] { 'J', 'R', 'S', 'V' };
        arcade_challenge_data[24].no_jumps = 0;
        arcade_challenge_data[24].no_lives = 1;

        arcade_challenge_data[25].levelActive = true;
        arcade_challenge_data[25].levelname = "Avior";
        arcade_challenge_data[25].filename = "a25";
        arcade_challenge_data[25].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[25].vreme_stoperice = 20;
        arcade_challenge_data[25].tileChar = new char[] { 'S', 'B' };
        arcade_challenge_data[25].no_jumps = 0;
        arcade_challenge_data[25].no_lives = 1;

        arcade_challenge_data[26].levelActive = true;
        arcade_challenge_data[26].levelname = "Larissa";
        arcade_challenge_data[26].filename = "a26";
        arcade_challenge_data[26].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[26].vreme_stoperice = 55;
        arcade_challenge_data[26].tileChar = new char[] { 'A', 'V' };
        arcade_challenge_data[26].no_jumps = 0;
        arcade_challenge_data[26].no_lives = 1;

        arcade_challenge_data[27].levelActive = true;
        arcade_challenge_data[27].levelname = "Mirach";
        arcade_challenge_data[27].filename = "a27";
        arcade_challenge_data[27].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[27].vreme_stoperice = 46;
        arcade_challenge_data[27].tileChar = new char[] { 'S', 'V' };
        arcade_challenge_data[27].no_jumps = 0;
        arcade_challenge_data[27].no_lives = 1;

        arcade_challenge_data[28].levelActive = true;
        arcade_challenge_data[28].levelname = "Menkab";
        arcade_challenge_data[28].filename = "a28";
        arcade_challenge_data[28].flat = new float[] { 0.0f, 0.0f };
        // 15 is the smallest vreme_stoperice in the table; every other entry uses 20 or more.
        arcade_challenge_data[28].vreme_stoperice = 15;
        arcade_challenge_data[28].tileChar = new char[] { 'A', 'G' };
        arcade_challenge_data[28].no_jumps = 0;
        arcade_challenge_data[28].no_lives = 1;

        arcade_challenge_data[29].levelActive = true;
        arcade_challenge_data[29].levelname = "Triton";
        arcade_challenge_data[29].filename = "a29";
        arcade_challenge_data[29].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[29].vreme_stoperice = 40;
        arcade_challenge_data[29].tileChar = new char[] { 'A', 'V' };
        arcade_challenge_data[29].no_jumps = 0;
        arcade_challenge_data[29].no_lives = 1;

        arcade_challenge_data[30].levelActive = true;
        arcade_challenge_data[30].levelname = "Galatea";
        arcade_challenge_data[30].filename = "a30";
        arcade_challenge_data[30].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[30].vreme_stoperice = 50;
        arcade_challenge_data[30].tileChar = new char[] { 'S', 'V' };
        arcade_challenge_data[30].no_jumps = 0;
        arcade_challenge_data[30].no_lives = 1;

        arcade_challenge_data[31].levelActive = true;
        arcade_challenge_data[31].levelname = "Despina";
        arcade_challenge_data[31].filename = "a31";
        // 0.3f lines up with 'V' at index 2, while the other three positions stay 0.0f. This entry
        // also has no_jumps 5, the second-highest count after slot 3.
        arcade_challenge_data[31].flat = new float[] { 0.0f, 0.0f, 0.3f, 0.0f };
        arcade_challenge_data[31].vreme_stoperice = 65;
        arcade_challenge_data[31].tileChar = new char[] { 'B', 'S', 'V', 'W' };
        arcade_challenge_data[31].no_jumps = 5;
        arcade_challenge_data[31].no_lives = 1;

        arcade_challenge_data[32].levelActive = true;
        arcade_challenge_data[32].levelname = "Thalassa";
        arcade_challenge_data[32].filename = "a32";
        arcade_challenge_data[32].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[32].vreme_stoperice = 20;
        arcade_challenge_data[32].tileChar = new char[] { 'B', 'M' };
        arcade_challenge_data[32].no_jumps = 0;
        arcade_challenge_data[32].no_lives = 1;

        arcade_challenge_data[33].levelActive = true;
        arcade_challenge_data[33].levelname = "Atria";
        arcade_challenge_data[33].filename = "a33";
        arcade_challenge_data[33].flat = new float[] { 0.0f, 0.0f, 0.0f };
        arcade_challenge_data[33].vreme_stoperice = 65;
        arcade_challenge_data[33].tileChar = new char[] { 'R', 'S', 'V' };
        arcade_challenge_data[33].no_jumps = 0;
        arcade_challenge_data[33].no_lives = 1;

        arcade_challenge_data[34].levelActive = true;
        arcade_challenge_data[34].levelname = "Deneb";
        arcade_challenge_data[34].filename = "a34";
        arcade_challenge_data[34].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[34].vreme_stoperice = 38;
        arcade_challenge_data[34].tileChar = new char[] { 'A', 'M' };
        arcade_challenge_data[34].no_jumps = 0;
        arcade_challenge_data[34].no_lives = 1;

        arcade_challenge_data[35].levelActive = true;
        // This is the last active arcade entry and has the largest vreme_stoperice, 85. The
        // display name's mixed case is stored exactly as written.
        arcade_challenge_data[35].levelname = "ChEsS";
        arcade_challenge_data[35].filename = "a35";
        arcade_challenge_data[35].flat = new float[] { 0.0f, 0.0f };
        arcade_challenge_data[35].vreme_stoperice = 85;
        arcade_challenge_data[35].tileChar = new char[] { 'S', 'V' };
        arcade_challenge_data[35].no_jumps = 0;
        arcade_challenge_data[35].no_lives = 1;
    }
}

/*
 * Steps through a fixed list of Jupiter facts and keeps the current position in a JSON file under
 * the persistent data path, so a new session carries on from the last one. Start calls loadFacts,
 * which reads that position or creates one. getFact moves it forward, wraps it to 0 past the end,
 * saves it and returns the fact at the new position. The static instanca points at whichever
 * instance ran Awake last.
 */
using System;
using System.IO;
using UnityEngine;

public class JupiterFacts : MonoBehaviour {

    public static JupiterFacts instanca;

    /// <summary>
    /// JsonUtility cannot write a bare int as a whole document, so the index is wrapped in this
    /// serializable class with one field.
    /// </summary>
    [Serializable]
    public class CurrentFact
    {
        public int fact;
    }

    /// <summary>
    /// Declared with length 41, so the initializer must hold exactly 41 strings or the code will
    /// not compile; getFact wraps using facts.Length.
    /// </summary>
    private string[] facts = new string[41] {
            "Jupiter is the fifth planet from the Sun.",
            "Jupiter is the largest planet in the Solar System.",
            "Jupiter mass is one-thousandth that of the Sun.",
            "Jupiter mass is two and a half times that of all the other planets in the Solar System combined.",
            "Viewed from Earth, Jupiter can be bright enough for its reflected light to cast shadows.",
            "On average, Jupiter is the fourth-brightest object in the night sky after the Sun, Moon and Venus.",
            "Jupiter is primarily composed of hydrogen with a quarter of its mass being helium.",
            "Jupiter has a diameter of 142,984 km (88,846 mi) at its equator.",
            "Jupiter is much larger than Earth and considerably less dense.",
            "If you weigh 100 pounds on Earth, you would weigh 264 pounds on Jupiter.",
            "Jupiter's radius is about 1/10 the radius of the Sun.",
            "Jupiter has the shortest day of all the planets: 9 hours and 55 minutes.",
            "Jupiter orbits the Sun once every 11.8 Earth years.",
            "The Great Red Spot is a huge storm on Jupiter.",
            "Jupiter's faint outer rings are called the gossamer rings.",
            "Jupiter’s moon Ganymede is the largest moon in the solar system.",
            "The first recorded sighting of Jupiter were by the ancient Babylonians in around 7th or 8th BC.",
            "If Jupiter had become 80 times more massive, nuclear fusion would have occurred in its core.",
            "Jupiter has at least 67 moons in satellite around the planet. ",
            "Jupiter has three rings, but they are very hard to see.",
            "Jupiter's volume is large enough to contain 1,300 planets the size of Earth.",
            "You can fit 100 Earths into Jupiter's great red spot.",
            "Jupiter sends out a strong radio radiation that can be detected on Earth.",
            "Jupiter's magnetic field is nearly 20,000 times stronger than Earth's",
            "Gas giant Jupiter's composition is similar to a small star -- mostly hydrogen and helium.",
            "NASA's Pioneer 10 was the first spacecraft to fly past Jupiter.",
            "Jupiter's thick inner ring is called the halo.",
            "Jupiter is not a people-friendly place.",
            "Jupiter's moon Io is the most volcanically active body in our solar system. ",
            "It is still unclear if Jupiter has a central core of solid material.",
            "With four large moons and many smaller moons, Jupiter forms a kind of miniature solar system.",
            "Jupiter's four largest moons are Io, Europa, Ganymede, and Callisto.",
            "Discovered in 1979 by NASA's Voyager 1 spacecraft, Jupiter's rings were a surprise.",
            "Jupiter cannot support life as we know it.",
            "Jupiter's four largest moons were first observed by the astronomer Galileo Galilei in 1610.",
            "There are four Jovian planets: Jupiter, Saturn, Uranus, and Neptune.",
            "The term Jovian came from Jupiter, describing the other gas giants in our Solar System.",
            "In 1994, pieces of a comet called shoemaker-Levy 9 broke apart and crashed into Jupiter.",
            "Jupiter have extremely thick atmospheres of hydrogen, helium, methane, and ammonia.",
            "The clouds on Jupiter are only 50 km thick.",
            "Below Jupiter's clouds, it’s just hydrogen and helium, all the way down."
        };

    /// <summary>
    /// Starts at index 0, and loadFacts then replaces or adjusts it before the first getFact.
    /// </summary>
    private CurrentFact currentFact = new CurrentFact();

    void Awake()
    {
        instanca = this;
    }

    /// <summary>
    /// There are three outcomes. A readable file gives the saved index. A file JsonUtility rejects
    /// with ArgumentException, or one that parses to null, gives a fresh random index that is not
    /// saved yet. No file at all gives a random index that is saved at once.
    /// </summary>
    private void loadFacts()
    {

        if (File.Exists(Application.persistentDataPath + "/facts.dat"))
        {
            try
            {
                currentFact = JsonUtility.FromJson<CurrentFact>(File.ReadAllText(Application.persistentDataPath + "/facts.dat"));
            }
            catch (ArgumentException)
            {
                currentFact = null;
            }
            if (currentFact == null)
            {
                currentFact = new CurrentFact();
                // The integer overload of Random.Range excludes its upper bound, so the start
                // index is 0 to 19.
                currentFact.fact = UnityEngine.Random.Range(0, 20);
            }


        }
        else
        {
            currentFact.fact = UnityEngine.Random.Range(0, 20);
            saveFacts();
        }
        
    }
    private void saveFacts()
    {
        
            // Overwrites the whole file on every call; any exception from the write is not caught
            // here and goes to the caller.
            File.WriteAllText(Application.persistentDataPath + "/facts.dat", JsonUtility.ToJson(currentFact));
        
    }

    // Use this for initialization
    void Start () {
        loadFacts();
    }
	
    public string getFact()
    {
        // Worked case with 41 facts: a stored 40 becomes 41, wraps to 0 and returns the first
        // fact. A stored 5 returns the fact at 6, so each call shows the fact after the stored
        // one.
        currentFact.fact = currentFact.fact + 1;
        if (currentFact.fact >= facts.Length) currentFact.fact = 0;
        // Saving before the return means a restart continues after the fact just shown.
        saveFacts();
        return facts[currentFact.fact];
    }
}

/*
 * Builds and restyles a dungeon floor of rooms on a 42-unit grid, one level at a time.
 * generateNextLevel destroys the previous level's spawned objects, advances level (wrapping from 8
 * back to 1 and incrementing loop), and resets the per-level flags, room cap and hazard rolls;
 * Start calls it once before the first frame. Update then grows ordinary rooms outward from the
 * root through spawnRooms, which recurses from each new room. While the item, mini and boss flags
 * are unset, Update keeps calling spawnRooms with a type name and rolls for armory, casino, trap
 * and super boss rooms alongside them. After a one-second delay, and once boss, item and mini
 * flags are set, Update assigns level-banded materials and marks the floor textured; spawnHoles,
 * called after placements, cuts holes into the newest room on a hole level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class floorGenerator : MonoBehaviour
{

    /// <summary>
    /// Material sets per level band: set 1 for levels 1–4, set 2 for levels 5–7 and set 3 for level
    /// 8. Update compares against entries 0–2 of every ceiling and floor array, so each of those
    /// needs at least three entries.
    /// </summary>
    public Material[] ceilingMats1;
    public Material[] wallMats1;
    public Material[] doorWallMats1;
    public Material[] floorMats1;

    public Material[] ceilingMats2;
    public Material[] wallMats2;
    public Material[] doorWallMats2;
    public Material[] floorMats2;

    public Material[] ceilingMats3;
    public Material[] wallMats3;
    public Material[] doorWallMats3;
    public Material[] floorMats3;


    public int level = 0;

    Transform rootRoom;
    /// <summary>
    /// Ordinary rooms are grouped in blocks of 25 per level: level L draws from indices (L-1)*25 to
    /// L*25-1, so level 3 uses 50–74.
    /// </summary>
    public GameObject[] roomPrefabs;

    public GameObject[] bossRooms;
    public GameObject[] miniRooms;
    public GameObject[] trapRooms;
    public GameObject[] superBossRooms;


    /// <summary>
    /// Used markers that run parallel to the prefab arrays and are sized in Start. bosses is
    /// cleared only when level wraps from 8; minis and traps are cleared once all their tracked
    /// entries are used.
    /// </summary>
    public bool[] bosses;
    public bool[] minis;
    public bool[] traps;
    public bool[] superbosses;

    public GameObject itemRooms;
    public GameObject armoryRooms;
    public GameObject gamblingRooms;

    /// <summary>
    /// Per-level placement flags, cleared by generateNextLevel; Update retries item, mini and boss
    /// placement every frame until their flags are set.
    /// </summary>
    public bool itemRoom;
    public bool bossRoom;
    public bool miniRoom;
    public bool armoryRoom;
    public bool gamblingRoom;
    public bool trapRoom;
    public bool superBossRoom;

    /// <summary>
    /// Rooms built this level, in placement order; Update picks anchors for special rooms from it,
    /// and spawnHoles works on its last entry.
    /// </summary>
    public List<GameObject> instantiatedRooms = new List<GameObject>();
    /// <summary>
    /// numRooms counts ordinary rooms only; special rooms are placed regardless of maxRooms.
    /// </summary>
    public int numRooms = 0;
    public int maxRooms;

    public GameObject jellyLights;

    public GameObject hole;

    public float time;
    /// <summary>
    /// Delay before the texture pass; reset to 1 second each level and counted down only while the
    /// floor is untextured.
    /// </summary>
    float timer = 1f;

    bool spawned = false;

    public bool textured = false;

    /// <summary>
    /// -1 means a darkness roll is pending (set by generateNextLevel); 1 means the current level is
    /// dark.
    /// </summary>
    int darkness = 0;
    /// <summary>
    /// Only the value 1 makes spawnHoles cut holes; -1 means no roll was made for this level.
    /// </summary>
    int holes = 0;

    public GameObject ghost;

    public bool hasSkippedRooms = false;

    /// <summary>
    /// Seconds until the next ghost spawn, counted down in Update.
    /// </summary>
    public float ghostTimer = 4* 60f;

    public float sonictimer;
    /// <summary>
    /// Completed passes through levels 1–8; it shortens the ghost spacing and is copied to the
    /// player.
    /// </summary>
    public int loop = 0;

    /// <summary>
    /// Set once a hole level or the hole trap (trap index 4) has occurred; it blocks both until
    /// level 8 wraps.
    /// </summary>
    bool doneHoles = false;

    // Use this for initialization
    void Start()
    {
        // The component stays enabled on the server or when offline, while a client in a networked
        // session disables it; Start still runs to its end either way.
        if (!Network.isServer)
        {
            if (Network.isServer || Network.isClient)
            {
                this.enabled = false;
            }
        }

        // Counts down by frame time in Update from 900 seconds, with no lower bound here.
        sonictimer = 900f;
        rootRoom = transform;
        // Marker arrays match their prefab arrays in length, and they must exist before
        // generateNextLevel runs.
        bosses = new bool[bossRooms.Length];
        minis = new bool[miniRooms.Length];
        traps = new bool[trapRooms.Length];
        superbosses = new bool[superBossRooms.Length];
        // Raises level from 0 to 1; the first floor is then built in Update because spawned is
        // false.
        generateNextLevel();
    }

    // Update is called once per frame
    void Update()
    {
        sonictimer -= Time.deltaTime;
        if (!spawned)
        {
            // Repeats the first wave from the root until at least one ordinary room exists, since
            // a pass places nothing when every side roll hits an occupied spot or fails the
            // distance roll.
            while (numRooms == 0)
            {
                spawnRooms(rootRoom.localPosition, "");
            }
            spawned = true;
        }

        // Ghosts spawn only when the menu mode is nonzero, but the timer is reset to 240 seconds
        // in every mode.
        ghostTimer -= Time.deltaTime;
        if (ghostTimer < 0)
        {
            if (GameObject.Find("Menu").GetComponent<menuScript>().mode != 0)
            {
                // If a ghost clone already exists when another is spawned, the achievement flag is
                // set.
                if (GameObject.Find("ghost(Clone)")) //two ghosts?
                    GameObject.Find("Achievements").GetComponent<achievementData>().whoYaGonnaCallTwice = true;
                Instantiate(ghost, -Vector3.up * 10f, Quaternion.identity);
            }
            ghostTimer = 4 * 60f;
        }


        // Each special placement anchors on a random already-built room. If spawnRooms finds no
        // free side, the flag stays false and the attempt repeats next frame with a new anchor.
        if (!itemRoom && spawned)
        {
            spawnRooms(instantiatedRooms[UnityEngine.Random.Range(0, instantiatedRooms.Count - 1)].transform.position, "item");
            // Armory and casino are rolled only in frames where the item room is still missing.
            // Range(0, 5) yields 0–4, so the armory chance is 1 in 5 per such frame; Range(0, 3)
            // gives the casino 1 in 3.
            if (UnityEngine.Random.Range(0, 5) == 1 && !armoryRoom)
            {
                spawnRooms(instantiatedRooms[UnityEngine.Random.Range(0, instantiatedRooms.Count - 1)].transform.position, "armory");
            }
            if (UnityEngine.Random.Range(0, 3) == 1 && !gamblingRoom)
            {
                spawnRooms(instantiatedRooms[UnityEngine.Random.Range(0, instantiatedRooms.Count - 1)].transform.position, "casino");
            }
        }
        // The mini room follows the same pattern, with a 1 in 7 trap roll in each frame the mini
        // room is still missing.
        if (!miniRoom && spawned)
        {
            spawnRooms(instantiatedRooms[UnityEngine.Random.Range(0, instantiatedRooms.Count - 1)].transform.position, "mini");
            if (UnityEngine.Random.Range(0, 7) == 1 && !trapRoom)
            {
                spawnRooms(instantiatedRooms[UnityEngine.Random.Range(0, instantiatedRooms.Count - 1)].transform.position, "trap");
            }
        }
        // The super boss roll, 1 in 11, runs before the boss attempt, so it is made only while
        // bossRoom is still false.
        if (!bossRoom && spawned)
        {
            if (UnityEngine.Random.Range(0, 11) == 1 && !superBossRoom)
            {
                spawnRooms(instantiatedRooms[UnityEngine.Random.Range(0, instantiatedRooms.Count - 1)].transform.position, "SUPERboss");
            }
            spawnRooms(instantiatedRooms[UnityEngine.Random.Range(0, instantiatedRooms.Count - 1)].transform.position, "boss");
        }

        // The darkness roll inside this block runs on every untextured frame in which its
        // condition holds.
        if (!textured && spawned)
        {
            timer -= Time.deltaTime;
            // darkness is -1 right after a level change, so outside level 1 this rolls once. With
            // eyeofDubbbz set, it rerolls every untextured frame, level 1 included, and
            // generateNextLevel reads only the final value.
            if ((darkness == -1 && level != 1) || GameObject.Find("Player").GetComponent<controls>().eyeofDubbbz)
            {

                // Range(0, 12) yields 0–11, so a level goes dark with a chance of 1 in 12.
                darkness = UnityEngine.Random.Range(0, 12);

                if (darkness == 1)
                {
                    // With eyePatch the ambient light is kept, but the fixtures are swapped either
                    // way.
                    if (!GameObject.Find("Player").GetComponent<controls>().eyePatch)
                        RenderSettings.ambientLight = Color.black;


                    foreach (GameObject o in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
                    {
                        if (o.name == "light_fixture_01" || o.name == "chandelier_01")
                        {
                            // Each matching fixture is replaced by jellyLights at its position,
                            // moved one unit along its forward axis plus a fixed offset; the
                            // original is then destroyed.
                            Instantiate(jellyLights, o.transform.position + o.transform.forward + new Vector3(-3.499084f, 1.977142f, .2031555f), Quaternion.identity);
                            Destroy(o);
                        }
                    }
                }

            }


            if (timer < 0 && bossRoom && itemRoom && miniRoom)
            {
                // On level 8 the item and mini flags are set without rooms, so this pass waits
                // only for the boss there. The spawn room's doors and plugs are placed before any
                // material changes.
                GameObject.Find("Spawn Room(Clone)").GetComponent<roomData>().spawnDoorsAndPlugs();



                GameObject[] objects = UnityEngine.Object.FindObjectsOfType(typeof(GameObject)) as GameObject[];


                for (int j = 0; j < objects.Length; j++)
                {
                    // A Combined mesh whose texture matches entry 0, 1 or 2 of any ceiling set
                    // gets a random ceiling material from the current level's set.
                    if (objects[j].name == "Combined mesh")
                    {
                        if (objects[j].renderer.material.mainTexture == ceilingMats1[0].mainTexture
                        || objects[j].renderer.material.mainTexture == ceilingMats1[1].mainTexture
                        || objects[j].renderer.material.mainTexture == ceilingMats1[2].mainTexture

                        || objects[j].renderer.material.mainTexture == ceilingMats2[0].mainTexture
                        || objects[j].renderer.material.mainTexture == ceilingMats2[1].mainTexture
                        || objects[j].renderer.material.mainTexture == ceilingMats2[2].mainTexture

                        || objects[j].renderer.material.mainTexture == ceilingMats3[0].mainTexture
                        || objects[j].renderer.material.mainTexture == ceilingMats3[1].mainTexture
                        || objects[j].renderer.material.mainTexture == ceilingMats3[2].mainTexture
                        )
                        {
                            // Level bands: levels 1–4 use set 1, 5–7 use set 2 and 8 uses set 3;
                            // level 6, for example, picks from ceilingMats2.
                            if (level < 5)
                                objects[j].renderer.material = ceilingMats1[UnityEngine.Random.Range(0, ceilingMats1.Length)];

                            else if (level < 8)
                                objects[j].renderer.material = ceilingMats2[UnityEngine.Random.Range(0, ceilingMats2.Length)];

                            else
                                objects[j].renderer.material = ceilingMats3[UnityEngine.Random.Range(0, ceilingMats3.Length)];



                        }






                        // The same test runs against the floor sets on the material now on the
                        // mesh, so a mesh just given a ceiling material is retested here.
                        if (objects[j].renderer.material.mainTexture == floorMats1[0].mainTexture
                        || objects[j].renderer.material.mainTexture == floorMats1[1].mainTexture
                        || objects[j].renderer.material.mainTexture == floorMats1[2].mainTexture

                        || objects[j].renderer.material.mainTexture == floorMats2[0].mainTexture
                        || objects[j].renderer.material.mainTexture == floorMats2[1].mainTexture
                        || objects[j].renderer.material.mainTexture == floorMats2[2].mainTexture

                        || objects[j].renderer.material.mainTexture == floorMats3[0].mainTexture
                        || objects[j].renderer.material.mainTexture == floorMats3[1].mainTexture
                        || objects[j].renderer.material.mainTexture == floorMats3[2].mainTexture
                        )
                        {
                            if (level < 5)
                                objects[j].renderer.material = floorMats1[UnityEngine.Random.Range(0, floorMats1.Length)];

                            else if (level < 8)
                                objects[j].renderer.material = floorMats2[UnityEngine.Random.Range(0, floorMats2.Length)];

                            else
                                objects[j].renderer.material = floorMats3[UnityEngine.Random.Range(0, floorMats3.Length)];


                        }




                    }

                    // Plain wall pieces are restyled without any texture test.
                    if (objects[j].name == "Mid Side")
                    {
                        if (level < 5)
                            objects[j].renderer.material = wallMats1[UnityEngine.Random.Range(0, wallMats1.Length)];

                        else if (level < 8)
                            objects[j].renderer.material = wallMats2[UnityEngine.Random.Range(0, wallMats2.Length)];

                        else
                            objects[j].renderer.material = wallMats3[UnityEngine.Random.Range(0, wallMats3.Length)];


                    }

                    // Wall pieces with doors take doorWallMats from the same level band.
                    if (objects[j].name == "Door Mid Side")
                    {

                        if (level < 5)
                            objects[j].renderer.material = doorWallMats1[UnityEngine.Random.Range(0, doorWallMats1.Length)];

                        else if (level < 8)
                            objects[j].renderer.material = doorWallMats2[UnityEngine.Random.Range(0, doorWallMats2.Length)];

                        else
                            objects[j].renderer.material = doorWallMats3[UnityEngine.Random.Range(0, doorWallMats3.Length)];
                    }

                    // For Floor objects the material goes on the child unit_plane, which must
                    // exist.
                    if (objects[j].name == "Floor")
                    {
                        if (level < 5)
                            objects[j].transform.FindChild("unit_plane").renderer.material = floorMats1[UnityEngine.Random.Range(0, floorMats1.Length)];

                        else if (level < 8)
                            objects[j].transform.FindChild("unit_plane").renderer.material = floorMats2[UnityEngine.Random.Range(0, floorMats2.Length)];

                        else
                            objects[j].transform.FindChild("unit_plane").renderer.material = floorMats3[UnityEngine.Random.Range(0, floorMats3.Length)];
                    }

                }

                // This is the only place textured is set, so the whole pass runs once per level;
                // generateNextLevel clears it.
                textured = true;
            }
        }
    }

    /// <summary>
    /// Tries up to maxRooms * 2 random sides around parent. With an empty OVERRIDE it places
    /// ordinary rooms until numRooms reaches maxRooms, and each new room may recurse from itself.
    /// With a type name the cap is ignored, the first free side is taken, and the matching flag
    /// keeps later iterations from placing a second room of that type.
    /// </summary>
    void spawnRooms(Vector3 parent, string OVERRIDE)
    {



        // The attempt count scales with the cap: maxRooms 6 gives 12 attempts per call, including
        // those that land on occupied spots.
        for (int i = 0; i < maxRooms * 2; i++)
        {

            // Rechecked on each iteration because recursion below raises numRooms while this loop
            // is still running.
            if (numRooms < maxRooms || OVERRIDE != "")
            {
                // Range(0, 4) is 0–3: sides 0 and 1 step 42 units along z, sides 2 and 3 along x.
                int side = UnityEngine.Random.Range(0, 4);

                float chance = 1;

                Vector3 roomPosition = parent;

                if (side == 0)
                    roomPosition.z -= 42;

                if (side == 1)
                    roomPosition.z += 42;

                if (side == 2)
                    roomPosition.x -= 42;

                if (side == 3)
                    roomPosition.x += 42;



                // A candidate counts as free only when no collider lies within 16 units of its
                // centre.
                if (Physics.OverlapSphere(roomPosition, 16).Length == 0)
                {

                    //calculate chance based on distance to start room.
                    chance = Vector3.Distance(roomPosition, rootRoom.position) / 16;

                    // Special rooms skip the distance roll, because Range(0, 0) returns 0, which
                    // passes the test below.
                    if (OVERRIDE != "")
                        chance = 0;

                    // Float Range includes both ends, so once chance exceeds 1 the odds of placing
                    // are about 1 in chance. A spot 42 units from the root has chance 2.625 and
                    // passes about 38% of the time; a spot 84 units away passes about 19% of the
                    // time.
                    if (UnityEngine.Random.Range(0, chance) < 1)
                    {
                        // Boss prefabs are grouped by level pair: levels 1–2 draw indices 0–3,
                        // levels 3–4 draw 5–8 and levels 5–6 draw 10–13. Each range gains one more
                        // index when its achievement flag is set, while level 7 uses index 15 and
                        // level 8 uses 16.
                        if (OVERRIDE == "boss")
                        {
                            if (!bossRoom)
                            {
                                if (level == 1 || level == 2)
                                {
                                    bool done = false;
                                    // Redraws until it finds an index not yet marked in bosses,
                                    // which is cleared only at the wrap from level 8.
                                    while (!done)
                                    {
                                        int index;
                                        if (GameObject.Find("Achievements").GetComponent<achievementData>().progress)
                                        {
                                            index = UnityEngine.Random.Range(0, 5);
                                        }
                                        else
                                        {
                                            index = UnityEngine.Random.Range(0, 4);
                                        }
                                        if (bosses[index] == false)
                                        {
                                            instantiatedRooms.Add(Instantiate(bossRooms[index], roomPosition, Quaternion.identity) as GameObject);
                                            bosses[index] = true;
                                            done = true;
                                        }
                                    }
                                }

                                else if (level == 3 || level == 4)
                                {
                                    bool done = false;
                                    while (!done)
                                    {
                                        int index;
                                        if (GameObject.Find("Achievements").GetComponent<achievementData>().welcomeToNaziHell)
                                        {
                                            index = UnityEngine.Random.Range(5, 10);
                                        }
                                        else
                                        {
                                            index = UnityEngine.Random.Range(5, 9);
                                        }

                                        if (bosses[index] == false)
                                        {
                                            instantiatedRooms.Add(Instantiate(bossRooms[index], roomPosition, Quaternion.identity) as GameObject);
                                            bosses[index] = true;
                                            done = true;
                                        }
                                    }
                                }

                                else if (level == 5 || level == 6)
                                {
                                    bool done = false;
                                    while (!done)
                                    {
                                        int index;
                                        if (GameObject.Find("Achievements").GetComponent<achievementData>().naziKiller)
                                        {
                                            index = UnityEngine.Random.Range(10, 15);
                                        }
                                        else
                                        {
                                            index = UnityEngine.Random.Range(10, 14);
                                        }
                                        if (bosses[index] == false)
                                        {
                                            instantiatedRooms.Add(Instantiate(bossRooms[index], roomPosition, Quaternion.identity) as GameObject);
                                            bosses[index] = true;
                                            done = true;
                                        }
                                    }
                                }
                                else if (level == 7)
                                {
                                    // The fixed bosses for levels 7 and 8 are not recorded in
                                    // bosses.
                                    instantiatedRooms.Add(Instantiate(bossRooms[15], roomPosition, Quaternion.identity) as GameObject);
                                }
                                else if (level == 8)
                                {
                                    instantiatedRooms.Add(Instantiate(bossRooms[16], roomPosition, Quaternion.identity) as GameObject);
                                }
                                // Set after whichever branch ran, so boss placement happens at
                                // most once per level.
                                bossRoom = true;
                                spawnHoles();
                            }
                        }

                        else if (OVERRIDE == "item")
                        {
                            if (!itemRoom)
                            {
                                // On level 8 the flag is set without placing a room, so item,
                                // armory, casino, mini and trap rooms never appear there.
                                if (level != 8)
                                {
                                    instantiatedRooms.Add(Instantiate(itemRooms, roomPosition, Quaternion.identity) as GameObject);
                                    spawnHoles();
                                }
                                itemRoom = true;
                            }
                        }
                        else if (OVERRIDE == "armory")
                        {
                            if (!armoryRoom)
                            {
                                if (level != 8)
                                {
                                    instantiatedRooms.Add(Instantiate(armoryRooms, roomPosition, Quaternion.identity) as GameObject);
                                    spawnHoles();
                                }
                                armoryRoom = true;
                            }
                        }
                        else if (OVERRIDE == "casino" && GameObject.Find("Menu").GetComponent<menuScript>().mode != 0)
                        {
                            // Reached only when the menu mode is nonzero; in mode 0 a casino call
                            // places nothing and leaves gamblingRoom false.
                            if (!gamblingRoom)
                            {
                                if (level != 8)
                                {
                                    instantiatedRooms.Add(Instantiate(gamblingRooms, roomPosition, Quaternion.identity) as GameObject);
                                    spawnHoles();
                                }
                                gamblingRoom = true;
                            }
                        }

                        else if (OVERRIDE == "mini")
                        {
                            if (!miniRoom)
                            {
                                if (level != 8)
                                {
                                    // Once all seven minis have been used the markers are cleared,
                                    // so a mini repeats only after every one has appeared.
                                    if (minis[0] == true && minis[1] == true && minis[2] == true && minis[3] == true && minis[4] == true && minis[5] == true && minis[6] == true)
                                    {
                                        for (int m = 0; m < 7; m++)
                                        {
                                            minis[m] = false;
                                        }
                                    }
                                    bool done = false;
                                    while (!done)
                                    {
                                        // Range(0, 7) gives 0–6, and the loop redraws until an
                                        // unused index comes up.
                                        int index = UnityEngine.Random.Range(0, 7);

                                        if (minis[index] == false)
                                        {
                                            instantiatedRooms.Add(Instantiate(miniRooms[index], roomPosition, Quaternion.identity) as GameObject);
                                            minis[index] = true;
                                            done = true;
                                        }
                                    }

                                    spawnHoles();
                                }

                                miniRoom = true;
                            }
                        }


                        else if (OVERRIDE == "trap")
                        {
                            if (!trapRoom)
                            {
                                if (level != 8)
                                {
                                    // The five trap rooms follow the same clearing rule.
                                    if (traps[0] == true && traps[1] == true && traps[2] == true && traps[3] == true && traps[4] == true)
                                    {
                                        for (int m = 0; m < 5; m++)
                                        {
                                            traps[m] = false;
                                        }
                                    }
                                    bool done = false;
                                    while (!done)
                                    {
                                        int index = UnityEngine.Random.Range(0, 5);

                                        // Index 4 is redrawn from 0–3 on level 1 and whenever
                                        // doneHoles is set, so that trap appears at most once
                                        // between wraps.
                                        if (level == 1 && index == 4)
                                            index = UnityEngine.Random.Range(0, 4);

                                        if (doneHoles && index == 4)
                                            index = UnityEngine.Random.Range(0, 4);

                                        // Marked as soon as index 4 is drawn, before the used
                                        // check; generateNextLevel rolls for holes only while
                                        // doneHoles is false.
                                        if (index == 4)
                                            doneHoles = true;


                                        if (traps[index] == false)
                                        {
                                            instantiatedRooms.Add(Instantiate(trapRooms[index], roomPosition, Quaternion.identity) as GameObject);
                                            traps[index] = true;
                                            done = true;
                                        }
                                    }

                                    spawnHoles();
                                }

                                trapRoom = true;
                            }
                        }


                        else if (OVERRIDE == "SUPERboss" && GameObject.Find("Achievements").GetComponent<achievementData>().childAbuse)
                        {
                            if (!superBossRoom)
                            {
                                // Super bosses appear only below level 7. One of three indices is
                                // drawn once, and if it is already used no room is placed, yet
                                // superBossRoom is still set, so there is no retry this level.
                                if (level < 7)
                                {
                                    int index = UnityEngine.Random.Range(0, 3);

                                    if (superbosses[index] == false)
                                    {
                                        instantiatedRooms.Add(Instantiate(superBossRooms[index], roomPosition, Quaternion.identity) as GameObject);
                                        superbosses[index] = true;
                                    }

                                    spawnHoles();
                                }

                                superBossRoom = true;
                            }
                        }
                        // Only an ordinary call builds one; a special roll that placed nothing (a casino
                        // in mode 0, a super boss before childAbuse) builds nothing here.
                        else if (OVERRIDE == "")
                        {
                            // Ordinary rooms draw from this level's block of 25 prefabs.
                            instantiatedRooms.Add(Instantiate(roomPrefabs[UnityEngine.Random.Range((level - 1) * 25, level * 25)], roomPosition, Quaternion.identity) as GameObject);
                            spawnHoles();
                            numRooms++;
                            // Range(0, 4) != 0 holds 3 times in 4, so a chain keeps growing from
                            // the newest room until a roll fails or the cap is reached.
                            if (UnityEngine.Random.Range(0, 4) != 0)
                                spawnRooms(roomPosition, "");
                        }


                    }
                }
            }
        }
    }

    /// <summary>
    /// Cuts holes into the newest entry of instantiatedRooms, but only when holes is exactly 1;
    /// otherwise it does nothing.
    /// </summary>
    void spawnHoles()
    {
        if (holes == 1)
        {
            // Places 2 to 9 holes, since the integer Range excludes 10.
            int holeCount = UnityEngine.Random.Range(2, 10);
            for (int i = 0; i < holeCount; i++)
            {
                // The room needs a Room Physics/Bottom child that carries a BoxCollider.
                Transform room = instantiatedRooms[instantiatedRooms.Count - 1].transform.FindChild("Room Physics/Bottom");
                // Each hole is offset randomly by up to 15 units in x and z from the bottom's
                // world position. Its height uses the bottom's local y plus its collider centre
                // plus 0.41.
                GameObject newHole = Instantiate(hole, new Vector3(room.position.x + UnityEngine.Random.Range(-15f, 15f), room.localPosition.y + room.GetComponent<BoxCollider>().center.y + .41f, room.position.z + UnityEngine.Random.Range(-15f, 15f)), Quaternion.identity) as GameObject;
                newHole.transform.parent = room;
                // The hole is parented to the bottom first, so the 2–5 footprint scale is relative
                // to the bottom.
                newHole.transform.localScale = new Vector3(UnityEngine.Random.Range(2f, 5f), 1, UnityEngine.Random.Range(2f, 5f));

            }
        }
    }

    /// <summary>
    /// Tears down the current level and prepares state for the next one; building happens
    /// afterwards in Update because spawned is cleared. Passing fellInHole as true withholds
    /// sureFooting on a hole level.
    /// </summary>
    public void generateNextLevel(bool fellInHole = false)
    {
        bossRoom = false;
        itemRoom = false;
        miniRoom = false;
        superBossRoom = false;
        gamblingRoom = false;
        armoryRoom = false;
        trapRoom = false;
        spawned = false;
        timer = 1;
        textured = false;

        // Any GameObject named Found sets hasSkippedRooms, which is never cleared here.
        if (GameObject.Find("Found"))
            hasSkippedRooms = true;

        // Every clone outside the spawn room's hierarchy is destroyed except Level(Clone); the
        // test walks each object up to its root.
        GameObject[] objects = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
        for (int i = 0; i < objects.Length; i++)
        {
            Transform parent = objects[i].transform;
            while (parent.parent != null)
            {
                parent = parent.parent;
            }
            if (parent.name != "Spawn Room(Clone)")
            {
                // Tagged characters other than Player get the flag on spawnObjectsOnDeath set
                // before their clones are destroyed.
                if (parent.tag == "Character" && parent.name != "Player")
                    if (parent.GetComponent<spawnObjectsOnDeath>())
                        parent.GetComponent<spawnObjectsOnDeath>().dontSpawnShit = true;
                if (objects[i].name.Contains("(Clone)") && objects[i].name != "Level(Clone)")
                {
                    Destroy(objects[i]);
                }
            }

        }



        // Rooms still alive are destroyed as well; Unity's null check skips any already destroyed
        // by the sweep above.
        for (int i = 0; i < instantiatedRooms.Count; i++)
        {
            if (instantiatedRooms[i])
                Destroy(instantiatedRooms[i]);
        }
        instantiatedRooms.Clear();



        // Finishing level 8 starts the next loop. The boss markers and doneHoles reset, the
        // player's damage multiplier doubles (×2, ×4 and so on), and level returns to 1.
        if (level == 8)
        {
            doneHoles = false;
            for (int i = 0; i < bosses.Length; i++)
            {
                bosses[i] = false;
            }
            GameObject.Find("Player").GetComponent<healthMessenger>().damageMutliplier *= 2;
            loop++;
            GameObject.Find("Player").GetComponent<controls>().loop = loop;
            level = 1;
        }
        else
        {
            level++;
        }



        // Awards the achievement for leaving a dark level. It is read before darkness is set to
        // -1, which queues a fresh roll in Update.
        if (darkness == 1)
            GameObject.Find("Achievements").GetComponent<achievementData>().nightVision = true;


        darkness = -1;


        // holes still holds the value for the level being left at this point.
        if (holes == 1 && !fellInHole)
            GameObject.Find("Achievements").GetComponent<achievementData>().sureFooting = true;

        // On levels above 1 with doneHoles false, a hole level comes up 1 time in 15 (Range(0, 15)
        // == 1); otherwise holes is -1.
        if (level != 1 && !doneHoles)
            holes = UnityEngine.Random.Range(0, 15);
        else
            holes = -1;




        // The ice floor is cleared every level and rerolled at 1 in 10 on levels 1–4, with the
        // player's particle child toggled to match.
        GameObject.Find("Player").GetComponent<controls>().icefloor = false;
        GameObject.Find("Player").transform.FindChild("Particle System").gameObject.SetActive(false);

        if (level < 5)
        {
            if (UnityEngine.Random.Range(0, 10) == 0)
            {
                GameObject.Find("Player").GetComponent<controls>().icefloor = true;
                GameObject.Find("Player").transform.FindChild("Particle System").gameObject.SetActive(true);
            }
        }

        // A hole level uses up holes for the rest of the loop.
        if (holes == 1)
            doneHoles = true;


        GameObject.Find("Player").GetComponent<controls>().level = level;





        // Restores the default ambient light, which undoes a dark level.
        RenderSettings.ambientLight = new Color(.1f, .1f, .2f);



        // Later loops spawn ghosts sooner, using integer division: loop 1 gives 120 seconds, loop
        // 2 gives 60 and loop 3 gives 40.
        if (loop == 0)
            ghostTimer = 4 * 60f;
        else
            ghostTimer = (4 * 60) / (2 * loop);


        numRooms = 0;
        // The room cap grows with level through integer division: level 1 gives 6, level 4 gives
        // 11 and level 8 gives 17. dingy halves it, so level 4 drops to 5.
        maxRooms = 5 + (level * 3) / 2;

        if (GameObject.Find("Player").GetComponent<controls>().dingy)
            maxRooms /= 2;
    }






}

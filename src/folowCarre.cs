using UnityEngine;
using UnityEngine.Tilemaps;

/// <summary>
/// Uses playerPosition and the tilemap fields assigned on the component. A tilemap that is still
/// null when its branch is taken raises an exception at that line.
/// </summary>
public class folowCarre : MonoBehaviour
{
    /// <summary>
    /// Anchor of the range check; only its x and y are compared with the cursor.
    /// </summary>
    public Transform playerPosition;
    /// <summary>
    /// Radius in world units. The test is strict, so a cursor at exactly this distance, or farther,
    /// leaves the square where it last was.
    /// </summary>
    public float distanceMax;
    public Tilemap tram1;
    public Tilemap tram2;
    public Tilemap tram3;
    public Tilemap burger1;
    public Tilemap burger2;
    public Tilemap burger3;
    public Tilemap burger4;
    public Tilemap burger5;
    public Tilemap burger6;
    public Tilemap burger7;
    public Tilemap burger8;
    public Tilemap hopitale1;
    public Tilemap hopitale2;
    public Tilemap hopitale3;
    public Tilemap hopitale4;
    public Tilemap arcade1;
    public Tilemap arcade2;
    public Tilemap arcade3;
    public Tilemap arcade4;
    public Tilemap arcade5;
    public Tilemap arcade6;
    /// <summary>
    /// Even counterArcade values 2, 4, …, 12 pick arcade1b to arcade6b on the y 43 row. All arcade
    /// pieces take arcade1's z.
    /// </summary>
    public Tilemap arcade1b;
    public Tilemap arcade2b;
    public Tilemap arcade3b;
    public Tilemap arcade4b;
    public Tilemap arcade5b;
    public Tilemap arcade6b;
    public Tilemap logement1;
    public Tilemap logement2;
    public Tilemap logement3;
    public Tilemap logement4;
    public Tilemap logement5;
    public Tilemap logement6;
    public Tilemap logement7;
    public Tilemap logement8;
    public Tilemap banc1;
    public Tilemap banc2;
    public Tilemap banc3;
    public Tilemap banc4;
    public Tilemap banc5;
    public Tilemap banc6;
    public Tilemap banc7;
    public Tilemap banc8;
    public Tilemap banc9;
    public Tilemap banc10;
    public Tilemap banc11;
    public Tilemap banc12;
    public Tilemap banc13;
    public Tilemap banc14;
    public Tilemap banc15;
    public Tilemap banc16;
    public Tilemap banc17;
    public Tilemap banc18;
    public Tilemap banc19;
    public Tilemap banc20;
    public Tilemap bureau1;
    public Tilemap bureau2;
    public Tilemap bureau3;
    public Tilemap bureau4;
    public Tilemap bureau5;
    public Tilemap bureau6;
    public Tilemap maisonretraire1;
    public Tilemap maisonretraire2;
    public Tilemap maisonretraire3;
    public Tilemap maisonretraire4;
    public Tilemap parc1;
    public Tilemap parc2;
    public Tilemap parc3;
    public Tilemap parc4;
    public Tilemap parc5;
    public Tilemap parc6;
    public Tilemap parc7;
    public Tilemap parc8;
    public Tilemap aire_jeux1;
    public Tilemap aire_jeux2;
    public Tilemap aire_jeux3;

    // Update is called once per frame
    void Update()
    {
        // Needs a camera tagged MainCamera, because Camera.main is null without one.
        // Input.mousePosition has z 0, so the z of the world point comes from the camera setup and
        // not from the cursor. That is why the range check only looks at x and y.
        Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // When the cursor is out of range the square is not moved, so it keeps the last snapped
        // position from inside the range.
        if (CalculeDistance(playerPosition, mousePosition) < distanceMax)
        {
            // Snaps to the centre of the unit cell under the cursor. For example, x 3.7 gives 3.2,
            // which rounds to 3, plus 0.5 is 3.5; x 3.2 gives 2.7, which also rounds to 3, so both
            // give 3.5. Points exactly on a cell edge follow RoundToInt's ties-to-even rule: 4.0
            // gives 3.5, then 4, then 4.5, and 5.0 gives 4.5, then 4, then 4.5. The Vector2 is
            // widened with z set to 0.
            transform.position = new Vector2(Mathf.RoundToInt(mousePosition.x - 0.5f) + 0.5f, Mathf.RoundToInt(mousePosition.y - 0.5f) + 0.5f);
        }

        // GetMouseButtonDown is true only on the frame the button goes down, so holding the right
        // button places a piece once. The placement below uses the position snapped just above in
        // the same frame.
        if (gameObject.activeSelf && Input.GetMouseButtonDown(1))//clic droit
        {
            // Unity stops calling Update on an inactive object. The square therefore stays hidden
            // and cannot place again until other code reactivates it. The rest of this call still
            // runs.
            gameObject.SetActive(false);
            if (PlayerMovement.I == 1)
            {
                Debug.Log("parc action");
                if (PlayerMovement.counterParc == 1)
                {
                    // Example: with the square at x 120.5, parc1 goes to (10.5, 67). Every park
                    // branch copies parc1's current z, not the z of the piece being moved.
                    parc1.transform.position = new Vector3(transform.position.x - 110f, 67f, parc1.transform.position.z);

                }
                else if (PlayerMovement.counterParc == 2)
                {
                    parc2.transform.position = new Vector3(transform.position.x - 136f, 67f, parc1.transform.position.z);
                }
                else if (PlayerMovement.counterParc == 3)
                {
                    parc3.transform.position = new Vector3(transform.position.x - 168f, 67f, parc1.transform.position.z);
                }
                else if (PlayerMovement.counterParc == 4)
                {
                    // Same x offset as parc3, but placed on the y 74 row.
                    parc4.transform.position = new Vector3(transform.position.x - 168f, 74f, parc1.transform.position.z);
                }
                else if (PlayerMovement.counterParc == 5)
                {
                    // parc5 to parc8 share the y 56 row, and each sits farther left of the square
                    // than the one before.
                    parc5.transform.position = new Vector3(transform.position.x - 121f, 56f, parc1.transform.position.z);
                }
                else if (PlayerMovement.counterParc == 6)
                {
                    parc6.transform.position = new Vector3(transform.position.x - 147f, 56f, parc1.transform.position.z);
                }
                else if (PlayerMovement.counterParc == 7)
                {
                    parc7.transform.position = new Vector3(transform.position.x - 171f, 56f, parc1.transform.position.z);
                }
                else if (PlayerMovement.counterParc == 8)
                {
                    parc8.transform.position = new Vector3(transform.position.x - 191f, 56f, parc1.transform.position.z);
                }
            }
            else if (PlayerMovement.I == 2)
            {
                Debug.Log("logement action");
                if (PlayerMovement.counterLogement == 1)
                {
                    // Offsets grow from 9 to 77, so higher counterLogement values land farther
                    // left of the square, all on y 26.
                    logement1.transform.position = new Vector3(transform.position.x - 9f, 26f, logement1.transform.position.z);
                }
                else if (PlayerMovement.counterLogement == 2)
                {
                    logement2.transform.position = new Vector3(transform.position.x - 21f, 26f, logement1.transform.position.z);
                }
                else if (PlayerMovement.counterLogement == 3)
                {
                    logement3.transform.position = new Vector3(transform.position.x - 30f, 26f, logement1.transform.position.z);
                }
                else if (PlayerMovement.counterLogement == 4)
                {
                    logement4.transform.position = new Vector3(transform.position.x - 36f, 26f, logement1.transform.position.z);
                }
                else if (PlayerMovement.counterLogement == 5)
                {
                    logement5.transform.position = new Vector3(transform.position.x - 47f, 26f, logement1.transform.position.z);
                }
                else if (PlayerMovement.counterLogement == 6)
                {
                    logement6.transform.position = new Vector3(transform.position.x - 57f, 26f, logement1.transform.position.z);
                }
                else if (PlayerMovement.counterLogement == 7)
                {
                    logement7.transform.position = new Vector3(transform.position.x - 67f, 26f, logement1.transform.position.z);
                }
                else if (PlayerMovement.counterLogement == 8)
                {
                    logement8.transform.position = new Vector3(transform.position.x - 77f, 26f, logement1.transform.position.z);
                }
            }
            else if (PlayerMovement.I == 3)
            {
                Debug.Log("banc action");
                if (PlayerMovement.counterBanc == 1)
                {
                    // Benches 1 to 7 go right of the square on y 47, with offsets 53, 47, 40, 38,
                    // 34, 29 and 25.
                    banc1.transform.position = new Vector3(transform.position.x + 53f, 47f, banc1.transform.position.z);
                }
                else if (PlayerMovement.counterBanc == 2)
                {
                    banc2.transform.position = new Vector3(transform.position.x + 47f, 47f, banc1.transform.position.z);
                }
                else if (PlayerMovement.counterBanc == 3)
                {
                    banc3.transform.position = new Vector3(transform.position.x + 40f, 47f, banc1.transform.position.z);
                }
                else if (PlayerMovement.counterBanc == 4)
                {
                    banc4.transform.position = new Vector3(transform.position.x + 38f, 47f, banc1.transform.position.z);
                }
                else if (PlayerMovement.counterBanc == 5)
                {
                    banc5.transform.position = new Vector3(transform.position.x + 34f, 47f, banc1.transform.position.z);
                }
                else if (PlayerMovement.counterBanc == 6)
                {
                    banc6.transform.position = new Vector3(transform.position.x + 29f, 47f, banc1.transform.position.z);
                }
                else if (PlayerMovement.counterBanc == 7)
                {
                    banc7.transform.position = new Vector3(transform.position.x + 25f, 47f, banc1.transform.position.z);
                }
                else if (PlayerMovement.counterBanc == 8)
                {
                    // Benches 8 to 14 repeat the offsets of 1 to 7 on y 49. For example, square x
                    // 10.5 with counterBanc 8 gives (63.5, 49).
                    banc8.transform.position = new Vector3(transform.position.x + 53f, 49f, banc1.transform.position.z);
                }
                else if (PlayerMovement.counterBanc == 9)
                {
                    banc9.transform.position = new Vector3(transform.position.x + 47f, 49f, banc1.transform.position.z);
                }
                else if (PlayerMovement.counterBanc == 10)
                {
                    banc10.transform.position = new Vector3(transform.position.x + 40f, 49f, banc1.transform.position.z);
                }
                else if (PlayerMovement.counterBanc == 11)
                {
                    banc11.transform.position = new Vector3(transform.position.x + 38f, 49f, banc1.transform.position.z);
                }
                else if (PlayerMovement.counterBanc == 12)
                {
                    banc12.transform.position = new Vector3(transform.position.x + 34f, 49f, banc1.transform.position.z);
                }
                else if (PlayerMovement.counterBanc == 13)
                {
                    banc13.transform.position = new Vector3(transform.position.x + 29f, 49f, banc1.transform.position.z);
                }
                else if (PlayerMovement.counterBanc == 14)
                {
                    banc14.transform.position = new Vector3(transform.position.x + 25f, 49f, banc1.transform.position.z);
                }
            }
            else if (PlayerMovement.I == 4)
            {
                Debug.Log("aire de jeux action");
                if (PlayerMovement.counterAire_jeux == 1)
                {
                    // All three playground pieces share the 74 offset to the left and differ only
                    // in y: 49, 55 and 59.
                    aire_jeux1.transform.position = new Vector3(transform.position.x - 74f, 49f, aire_jeux1.transform.position.z);
                }
                else if (PlayerMovement.counterAire_jeux == 2)
                {
                    aire_jeux2.transform.position = new Vector3(transform.position.x - 74f, 55f, aire_jeux1.transform.position.z);
                }
                else if (PlayerMovement.counterAire_jeux == 3)
                {
                    aire_jeux3.transform.position = new Vector3(transform.position.x - 74f, 59f, aire_jeux1.transform.position.z);
                }
            }
            else if (PlayerMovement.I == 5)
            {
                Debug.Log("bureau action");
                if (PlayerMovement.counterBureau == 1)
                {
                    // Office pieces go right of the square on y 89, with offsets falling from 72
                    // for bureau1 to 18 for bureau6.
                    bureau1.transform.position = new Vector3(transform.position.x + 72f, 89f, bureau1.transform.position.z);

                }
                else if (PlayerMovement.counterBureau == 2)
                {
                    bureau2.transform.position = new Vector3(transform.position.x + 58f, 89f, bureau1.transform.position.z);

                }
                else if (PlayerMovement.counterBureau == 3)
                {
                    bureau3.transform.position = new Vector3(transform.position.x + 48f, 89f, bureau1.transform.position.z);
                }
                else if (PlayerMovement.counterBureau == 4)
                {
                    bureau4.transform.position = new Vector3(transform.position.x + 40f, 89f, bureau1.transform.position.z);
                }
                else if (PlayerMovement.counterBureau == 5)
                {
                    bureau5.transform.position = new Vector3(transform.position.x + 30f, 89f, bureau1.transform.position.z);

                }
                else if (PlayerMovement.counterBureau == 6)
                {
                    bureau6.transform.position = new Vector3(transform.position.x + 18f, 89f, bureau1.transform.position.z);

                }
            }
            else if (PlayerMovement.I == 6)
            {
                Debug.Log("tram action");
                if (PlayerMovement.counterTram == 1)
                {
                    // Each tram piece has its own x offset and y, and keeps its own z.
                    tram1.transform.position = new Vector3(transform.position.x + 20f, 4f, tram1.transform.position.z);

                }
                else if (PlayerMovement.counterTram == 2)
                {
                    // tram2 sits 100 to the right of the square on y 11.
                    tram2.transform.position = new Vector3(transform.position.x + 100f, 11f, tram2.transform.position.z);

                }
                else if (PlayerMovement.counterTram == 3)
                {
                    // tram3 sits 75 to the right of the square on y 40.
                    tram3.transform.position = new Vector3(transform.position.x + 75f, 40f, tram3.transform.position.z);

                }
            }
            else if (PlayerMovement.I == 7)
            {
                Debug.Log("maison de retraite action");
                if (PlayerMovement.counterMaison_retraire == 1)
                {
                    // Retirement-home pieces go left of the square on y 89, with offsets 74, 85,
                    // 100 and 114 for counters 1 to 4, and use maisonretraire1's z.
                    maisonretraire1.transform.position = new Vector3(transform.position.x - 74f, 89f, maisonretraire1.transform.position.z);

                }
                else if (PlayerMovement.counterMaison_retraire == 2)
                {
                    maisonretraire2.transform.position = new Vector3(transform.position.x - 85f, 89f, maisonretraire1.transform.position.z);

                }
                else if (PlayerMovement.counterMaison_retraire == 3)
                {
                    maisonretraire3.transform.position = new Vector3(transform.position.x - 100f, 89f, maisonretraire1.transform.position.z);

                }
                else if (PlayerMovement.counterMaison_retraire == 4)
                {
                    maisonretraire4.transform.position = new Vector3(transform.position.x - 114f, 89f, maisonretraire1.transform.position.z);

                }
            }
            else if (PlayerMovement.I == 8)
            {
                Debug.Log("hopital action");
                if (PlayerMovement.counterHopital == 1)
                {
                    // Hospital pieces sit on y 36. The offset for counter 4, which is 50, is
                    // larger than those for counters 1 to 3, so hopitale4 lands farthest right.
                    hopitale1.transform.position = new Vector3(transform.position.x + 37f, 36f, hopitale1.transform.position.z);

                }
                else if (PlayerMovement.counterHopital == 2)
                {
                    hopitale2.transform.position = new Vector3(transform.position.x + 25f, 36f, hopitale2.transform.position.z);

                }
                else if (PlayerMovement.counterHopital == 3)
                {
                    hopitale3.transform.position = new Vector3(transform.position.x + 10f, 36f, hopitale3.transform.position.z);

                }
                else if (PlayerMovement.counterHopital == 4)
                {
                    hopitale4.transform.position = new Vector3(transform.position.x + 50f, 36f, hopitale4.transform.position.z);

                }
            }
            else if (PlayerMovement.I == 9)
            {
                Debug.Log("burger action");
                if (PlayerMovement.counterBurger == 1)
                {
                    // Burger pieces vary in both x and y. For example, square x 0.5 with
                    // counterBurger 1 gives (100.5, 60).
                    burger1.transform.position = new Vector3(transform.position.x + 100f, 60f, burger1.transform.position.z);

                }
                else if (PlayerMovement.counterBurger == 2)
                {
                    burger2.transform.position = new Vector3(transform.position.x + 100f, 76f, burger1.transform.position.z);

                }
                else if (PlayerMovement.counterBurger == 3)
                {
                    burger3.transform.position = new Vector3(transform.position.x + 115f, 66f, burger1.transform.position.z);

                }
                else if (PlayerMovement.counterBurger == 4)
                {
                    burger4.transform.position = new Vector3(transform.position.x + 118f, 76f, burger1.transform.position.z);

                }
                else if (PlayerMovement.counterBurger == 5)
                {
                    burger5.transform.position = new Vector3(transform.position.x + 115f, 55f, burger1.transform.position.z);

                }
                else if (PlayerMovement.counterBurger == 6)
                {
                    burger6.transform.position = new Vector3(transform.position.x + 107f, 85f, burger1.transform.position.z);

                }
                else if (PlayerMovement.counterBurger == 7)
                {
                    burger7.transform.position = new Vector3(transform.position.x + 136f, 81f, burger1.transform.position.z);

                }
                else if (PlayerMovement.counterBurger == 8)
                {
                    burger8.transform.position = new Vector3(transform.position.x + 120f, 88f, burger1.transform.position.z);

                }
            }
            else if (PlayerMovement.I == 10)
            {
                Debug.Log("arcade action");
                if (PlayerMovement.counterArcade == 1)
                {
                    // Counter n picks piece (n+1)/2, and even n picks its b version. For example,
                    // counterArcade 4 moves arcade2b to the square's x plus 46, at y 43.
                    arcade1.transform.position = new Vector3(transform.position.x + 57f, 40f, arcade1.transform.position.z);

                }
                else if (PlayerMovement.counterArcade == 2)
                {
                    // The b piece for counter 2 sits 5 to the left of arcade1's offset and 3
                    // higher.
                    arcade1b.transform.position = new Vector3(transform.position.x + 52f, 43f, arcade1.transform.position.z);

                }
                else if (PlayerMovement.counterArcade == 3)
                {
                    arcade2.transform.position = new Vector3(transform.position.x + 47f, 40f, arcade1.transform.position.z);

                }
                else if (PlayerMovement.counterArcade == 4)
                {
                    arcade2b.transform.position = new Vector3(transform.position.x + 46f, 43f, arcade1.transform.position.z);

                }
                else if (PlayerMovement.counterArcade == 5)
                {
                    arcade3.transform.position = new Vector3(transform.position.x + 40f, 40f, arcade1.transform.position.z);

                }
                else if (PlayerMovement.counterArcade == 6)
                {
                    arcade3b.transform.position = new Vector3(transform.position.x + 40f, 43f, arcade1.transform.position.z);

                }
                else if (PlayerMovement.counterArcade == 7)
                {
                    // arcade4 has the largest arcade offset, 65, so it lands to the right of
                    // arcade1 to arcade3.
                    arcade4.transform.position = new Vector3(transform.position.x + 65f, 40f, arcade1.transform.position.z);

                }
                else if (PlayerMovement.counterArcade == 8)
                {
                    arcade4b.transform.position = new Vector3(transform.position.x + 32f, 43f, arcade1.transform.position.z);

                }
                else if (PlayerMovement.counterArcade == 9)
                {
                    arcade5.transform.position = new Vector3(transform.position.x + 32f, 40f, arcade1.transform.position.z);


                }
                else if (PlayerMovement.counterArcade == 10)
                {
                    arcade5b.transform.position = new Vector3(transform.position.x + 32f, 43f, arcade1.transform.position.z);

                }
                else if (PlayerMovement.counterArcade == 11)
                {
                    arcade6.transform.position = new Vector3(transform.position.x + 28f, 40f, arcade1.transform.position.z);

                }
                else if (PlayerMovement.counterArcade == 12)
                {
                    arcade6b.transform.position = new Vector3(transform.position.x + 27f, 43f, arcade1.transform.position.z);

                }
            }
        }
    }

    /// <summary>
    /// Planar distance between the player and the cursor, used only for the range test in Update.
    /// </summary>
    private float CalculeDistance(Transform _playerPosition, Vector3 _MousePosition)
    {
        // Ignores z, so the camera-derived z of the world point cannot enlarge the distance.
        // Example: player at (0, 0) and cursor at (3, 4) gives 5.
        return Mathf.Sqrt(Mathf.Pow(_playerPosition.position.x - _MousePosition.x, 2) + Mathf.Pow(_playerPosition.position.y - _MousePosition.y, 2));
    }

    /// <summary>
    /// Rounds each component of a world vector to the nearest integer, which suits Tilemap cell
    /// indices.
    /// </summary>
    public Vector3Int vecToVecInt(Vector3 vec)
    {
        // RoundToInt rounds exact halves to the even neighbour. For example, (2.5, -1.5, 0.4)
        // becomes (2, -2, 0).
        return new Vector3Int()
        {
            x = Mathf.RoundToInt(vec.x),
            y = Mathf.RoundToInt(vec.y),
            z = Mathf.RoundToInt(vec.z)
        };
    }
}

/*
 * Tests folowCarre on a small scene: a player transform, the square with distanceMax 5, and one
 * tilemap at the origin for each public Tilemap field. xUnit builds a fresh instance for each
 * test, so the constructor rebuilds the scene and zeroes PlayerMovement's static fields every
 * time. Image runs one frame and Position reads a tilemap's position after it. Tests cover
 * snapping to cell centres, the reach limit, rounding on integer edges, placing a piece by right
 * click, and out-of-range counters or types.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Tilemaps;
using Xunit;

/// <summary>
/// Drives folowCarre as Unity does: a scene of GameObjects, the mouse set for each frame, and the
/// private Update called by name while the square is active. PlayerMovement and Input are static,
/// so every test that sets them stays in this one class and never runs in parallel.
/// </summary>
public class folowCarreTests
{
    private readonly Transform joueur;
    private readonly folowCarre carre;
    /// <summary>
    /// Found by reflection, so a new Tilemap field on folowCarre is set up and checked without
    /// changing the tests.
    /// </summary>
    private readonly FieldInfo[] champsTilemap = typeof(folowCarre).GetFields().Where(champ => champ.FieldType == typeof(Tilemap)).ToArray();

    public folowCarreTests()
    {
        Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
        joueur = new GameObject("joueur").transform;
        carre = new GameObject("carre").AddComponent<folowCarre>();
        carre.playerPosition = joueur;
        carre.distanceMax = 5f;
        foreach (FieldInfo champ in champsTilemap)
        {
            champ.SetValue(carre, new GameObject(champ.Name).AddComponent<Tilemap>());
        }
        // Static fields outlive the previous test's instance, so they must be reset here or values
        // set by one test leak into the next.
        foreach (FieldInfo champ in typeof(PlayerMovement).GetFields())
        {
            champ.SetValue(null, 0);
        }
    }

    private void Image(float x, float y, bool clicDroit = false)
    {
        Input.mousePosition = new Vector3(x, y, 0f);
        // Index 1 is the right button; passing false clears a click left by an earlier frame.
        Input.mouseButtonsDown[1] = clicDroit;
        if (carre.gameObject.activeSelf)
        {
            // Update is private, hence the NonPublic lookup; an inactive square gets no frame, as
            // in Unity.
            typeof(folowCarre).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(carre, null);
        }
    }

    private Vector3 Position(string nomTilemap)
    {
        return ((Tilemap)typeof(folowCarre).GetField(nomTilemap).GetValue(carre)).transform.position;
    }

    [Fact]
    public void LeCarreSuitLaSourisSurUnCentreDeCase()
    {
        Image(3.7f, 1.2f);

        Assert.Equal(new Vector3(3.5f, 1.5f, 0f), carre.transform.position);
    }

    [Fact]
    public void HorsDePorteeLeCarreResteOuIlEtait()
    {
        Image(3.7f, 1.2f);
        Image(10f, 10f);
        Assert.Equal(new Vector3(3.5f, 1.5f, 0f), carre.transform.position);

        // (3, 4) is exactly distanceMax away, which is out of reach.
        Image(3f, 4f);
        Assert.Equal(new Vector3(3.5f, 1.5f, 0f), carre.transform.position);
    }

    [Fact]
    public void SurLesBordsEntiersLArrondiPairChangeDeCote()
    {
        // An exact integer x lands on different sides: 3 gives 2.5, 4 gives 4.5.
        Image(3f, 0.7f);
        Assert.Equal(2.5f, carre.transform.position.x);

        Image(4f, 0.7f);
        Assert.Equal(4.5f, carre.transform.position.x);
    }

    [Fact]
    public void UnClicDroitCacheLeCarreEtPlaceLaPiece()
    {
        joueur.position = new Vector3(120f, 60f, 0f);
        PlayerMovement.I = 1;
        PlayerMovement.counterParc = 1;

        Image(120.7f, 60.2f, true);

        Assert.Equal(new Vector3(10.5f, 67f, 0f), Position("parc1"));
        Assert.False(carre.gameObject.activeSelf);
    }

    [Fact]
    public void UnCompteurArcadePairPlaceLaPieceB()
    {
        PlayerMovement.I = 10;
        PlayerMovement.counterArcade = 2;

        Image(0.7f, 0.2f, true);

        Assert.Equal(new Vector3(52.5f, 43f, 0f), Position("arcade1b"));
        // arcade1 stays at the origin, so only the b copy moved.
        Assert.Equal(new Vector3(0f, 0f, 0f), Position("arcade1"));
    }

    [Fact]
    public void UnCompteurOuUnTypeHorsLimitesCacheLeCarreSansRienPlacer()
    {
        PlayerMovement.I = 1;
        PlayerMovement.counterParc = 9;
        Image(0.7f, 0.2f, true);
        Assert.False(carre.gameObject.activeSelf);

        // The first click hid the square, and Image skips Update while it is inactive.
        carre.gameObject.SetActive(true);
        PlayerMovement.I = 11;
        PlayerMovement.counterParc = 1;
        Image(0.7f, 0.2f, true);
        Assert.False(carre.gameObject.activeSelf);

        Assert.All(champsTilemap, champ => Assert.Equal(new Vector3(0f, 0f, 0f), Position(champ.Name)));
    }

    [Fact]
    public void UnClicHorsDePorteePlaceALAnciennePosition()
    {
        joueur.position = new Vector3(120f, 60f, 0f);
        PlayerMovement.I = 1;
        PlayerMovement.counterParc = 1;

        Image(120.7f, 60.2f);
        // The square stays at (120.5, 60.5) from the previous frame, so the piece goes where it
        // would have gone from there.
        Image(500f, 60f, true);

        Assert.Equal(new Vector3(10.5f, 67f, 0f), Position("parc1"));
    }

    [Fact]
    public void VecToVecIntArronditChaqueComposanteAuPair()
    {
        Assert.Equal(new Vector3Int { x = 2, y = 4, z = 0 }, carre.vecToVecInt(new Vector3(2.5f, 3.5f, 0f)));
        // Half-to-even rounding on each component: -2.5 gives -2, -0.6 gives -1, 1.5 gives 2.
        Assert.Equal(new Vector3Int { x = -2, y = -1, z = 2 }, carre.vecToVecInt(new Vector3(-2.5f, -0.6f, 1.5f)));
    }
}

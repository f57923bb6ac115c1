// Does Unity's part for folowCarre, and no more: it builds the scene, then runs one frame for each
// mouse line read from standard input. Started as:
//   dotnet run --project example -- PLAYER_X PLAYER_Y DISTANCE_MAX
// Input lines: "X Y" moves the mouse, "X Y click" also presses the right button in that frame,
// "set NAME VALUE" sets PlayerMovement's static int field NAME, and "show" sets the square active.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Tilemaps;

CultureInfo culture = CultureInfo.InvariantCulture;
Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
GameObject joueur = new GameObject("joueur");
joueur.transform.position = new Vector3(float.Parse(args[0], culture), float.Parse(args[1], culture), 0f);
folowCarre carre = new GameObject("carre").AddComponent<folowCarre>();
carre.playerPosition = joueur.transform;
carre.distanceMax = float.Parse(args[2], culture);
// One tilemap at the origin for each public Tilemap field, assigned as Unity's inspector would.
Tilemap[] tilemaps = typeof(folowCarre).GetFields().Where(champ => champ.FieldType == typeof(Tilemap)).Select(champ =>
{
    Tilemap tilemap = new GameObject(champ.Name).AddComponent<Tilemap>();
    champ.SetValue(carre, tilemap);
    return tilemap;
}).ToArray();
MethodInfo update = typeof(folowCarre).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic);

string ligne;
while ((ligne = Console.ReadLine()) != null)
{
    string[] mots = ligne.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (mots.Length == 3 && mots[0] == "set")
    {
        typeof(PlayerMovement).GetField(mots[1]).SetValue(null, int.Parse(mots[2], culture));
    }
    else if (mots.Length == 1 && mots[0] == "show")
    {
        carre.gameObject.SetActive(true);
    }
    else if (mots.Length >= 2)
    {
        Input.mousePosition = new Vector3(float.Parse(mots[0], culture), float.Parse(mots[1], culture), 0f);
        Input.mouseButtonsDown[1] = mots.Length == 3 && mots[2] == "click";
        Vector3[] avant = tilemaps.Select(tilemap => tilemap.transform.position).ToArray();
        if (carre.gameObject.activeSelf)
        {
            update.Invoke(carre, null);
        }
        Console.WriteLine($"square {carre.transform.position} {carre.vecToVecInt(carre.transform.position)} active {carre.gameObject.activeSelf}");
        for (int i = 0; i < tilemaps.Length; i++)
        {
            if (!tilemaps[i].transform.position.Equals(avant[i]))
            {
                Console.WriteLine($"{tilemaps[i].gameObject.name} {tilemaps[i].transform.position}");
            }
        }
    }
}

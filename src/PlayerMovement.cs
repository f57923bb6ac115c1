using UnityEngine;

/// <summary>
/// The player's choice of building, as folowCarre reads it. I is the building type, from 1 to 10,
/// and each type's counter picks which prebuilt copy of that type is placed next.
/// </summary>
public class PlayerMovement : MonoBehaviour
{
    public static int I;
    public static int counterParc;
    public static int counterLogement;
    public static int counterBanc;
    public static int counterAire_jeux;
    public static int counterBureau;
    public static int counterTram;
    public static int counterMaison_retraire;
    public static int counterHopital;
    public static int counterBurger;
    public static int counterArcade;
}

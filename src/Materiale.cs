/// <summary>
/// Sets this collider's physic material, first from the four surface flags at start and then
/// whenever the shared material code changes. Codes 1 to 4 select grass, hardb, hardg and clay.
/// material1 holds the code last applied, so a swap happens only when the two differ.
/// </summary>
[System.Serializable]
public class Materiale : UnityEngine.MonoBehaviour {
    public UnityEngine.PhysicMaterial grassmaterial;
    public UnityEngine.PhysicMaterial claymaterial;
    public UnityEngine.PhysicMaterial hardbmaterial;
    public UnityEngine.PhysicMaterial hardgmaterial;
    [System.NonSerialized]
    public static int material;
    [System.NonSerialized]
    public static int material1;
    /// <summary>
    /// A material is set only when exactly one flag is true, and otherwise the collider keeps the
    /// material it already has.
    /// </summary>
    public virtual void Start() {
        if (Grass.grass && !Hardb.hardb && !Hardg.hardg && !Clay.clay) collider.material = grassmaterial;
        if (!Grass.grass && Hardb.hardb && !Hardg.hardg && !Clay.clay) collider.material = hardbmaterial;
        if (!Grass.grass && !Hardb.hardb && Hardg.hardg && !Clay.clay) collider.material = hardgmaterial;
        if (!Grass.grass && !Hardb.hardb && !Hardg.hardg && Clay.clay) collider.material = claymaterial;
    }
    public virtual void Update() {
        // A code outside 1 to 4, including the default 0, leaves material1 unchanged, so this
        // check repeats each frame without effect.
        if (material1 != material) {
            if (material == 1) {
                collider.material = grassmaterial;
                material1 = material;
            }
            if (material == 2) {
                collider.material = hardbmaterial;
                material1 = material;
            }
            if (material == 3) {
                collider.material = hardgmaterial;
                material1 = material;
            }
            if (material == 4) {
                collider.material = claymaterial;
                material1 = material;
            }
        }
    }
}

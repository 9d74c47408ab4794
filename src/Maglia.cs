/// <summary>
/// Sets this object's main texture from Round.turno, loading one of five named textures from
/// Resources for values 1 to 5.
/// </summary>
[System.Serializable]
public class Maglia : UnityEngine.MonoBehaviour {
    /// <summary>
    /// This runs once, so a later change to Round.turno does not retexture the object, and any
    /// other value leaves the texture unchanged.
    /// </summary>
    public virtual void Start() {
        if (Round.turno == 1) renderer.material.mainTexture = (UnityEngine.Texture)UnityEngine.Resources.Load("white");
        if (Round.turno == 2) renderer.material.mainTexture = (UnityEngine.Texture)UnityEngine.Resources.Load("yellow");
        if (Round.turno == 3) renderer.material.mainTexture = (UnityEngine.Texture)UnityEngine.Resources.Load("green");
        if (Round.turno == 4) renderer.material.mainTexture = (UnityEngine.Texture)UnityEngine.Resources.Load("blue");
        if (Round.turno == 5) renderer.material.mainTexture = (UnityEngine.Texture)UnityEngine.Resources.Load("red");
    }
}

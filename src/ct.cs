/// <summary>
/// Loads the serve scene by name on its first Update.
/// </summary>
[System.Serializable]
public class ct : UnityEngine.MonoBehaviour {
    public virtual void Start() {
    }
    public virtual void Update() => UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
}

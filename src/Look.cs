/// <summary>
/// Turns this object toward the target each frame while smooth is on, and freezes physics rotation
/// at start.
/// </summary>
[System.Serializable]
public class Look : UnityEngine.MonoBehaviour {
    public bool smooth;
    public UnityEngine.GameObject target;
    public Look() => smooth = true;
    [System.NonSerialized]
    public static float damping = 1.5f;
    public virtual void LateUpdate() {
        if (smooth) {
            UnityEngine.Quaternion rotation = UnityEngine.Quaternion.LookRotation(target.transform.position - transform.position);
            // With damping 1.5 at 60 fps the slerp fraction is about 0.025, so each frame covers
            // roughly 2.5% of the remaining angle.
            transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, rotation, UnityEngine.Time.deltaTime * damping);
        }
    }
    public virtual void Start() {
        if (rigidbody) rigidbody.freezeRotation = true;
    }
}

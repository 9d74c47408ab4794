/// <summary>
/// Turns this object toward a ball found by name while smooth is on, tilting as well as yawing, and
/// freezes physics rotation at start.
/// </summary>
[System.Serializable]
public class Lookmulti : UnityEngine.MonoBehaviour {
    public bool smooth;
    public UnityEngine.GameObject ball;
    public Lookmulti() => smooth = true;
    [System.NonSerialized]
    public static float damping = 1.5f;
    public virtual void LateUpdate() {
        // Starting from the current rotation makes the slerp a no-op when no ball has been found
        // yet.
        UnityEngine.Quaternion rotation = transform.rotation;
        if (smooth) {
            if (ball == null) ball = UnityEngine.GameObject.Find("Ball(Clone)");
            if (ball != null) rotation = UnityEngine.Quaternion.LookRotation(ball.transform.position - transform.position);
            transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, rotation, UnityEngine.Time.deltaTime * damping);
        }
    }
    public virtual void Start() {
        // Only applies when a Rigidbody is attached.
        if (rigidbody) rigidbody.freezeRotation = true;
    }
}

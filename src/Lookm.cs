/// <summary>
/// Turns this object about its vertical axis toward a ball it finds by name, easing by deltaTime
/// times damping.
/// </summary>
[System.Serializable]
public class Lookm : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject ball;
    [System.NonSerialized]
    public static int damping = 5;
    public virtual void LateUpdate() {
        // The search by name repeats each frame until a clone exists, and again after the ball is
        // destroyed; with no ball the rotation is left alone.
        if (ball == null) ball = UnityEngine.GameObject.Find("Ball(Clone)");
        if (ball != null) {
            UnityEngine.Vector3 direction = ball.transform.position - transform.position;
            direction.y = 0;
            UnityEngine.Quaternion rotation = UnityEngine.Quaternion.LookRotation(direction);
            transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, rotation, UnityEngine.Time.deltaTime * damping);
        }
    }
}

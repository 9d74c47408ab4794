/// <summary>
/// Yaws this object toward the target, easing each frame by deltaTime times damping.
/// </summary>
[System.Serializable]
public class Look1 : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject target;
    [System.NonSerialized]
    public static int damping = 5;
    public virtual void LateUpdate() {
        UnityEngine.Vector3 direction = target.transform.position - transform.position;
        // Zeroing y keeps the rotation level, so height differences never tilt the object.
        direction.y = 0;
        UnityEngine.Quaternion rotation = UnityEngine.Quaternion.LookRotation(direction);
        transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, rotation, UnityEngine.Time.deltaTime * damping);
    }
}

/*
 * When a network player disconnects, drops that player's buffered RPCs in group 0 and destroys the
 * objects that player network-instantiated.
 */
using System;
using UnityEngine;

[Serializable]
public class AvatarControl : MonoBehaviour
{
    public virtual void OnLoaded() { }

    public virtual void Update() { }

    public virtual void OnPlayerDisconnected(NetworkPlayer player)
    {
        Network.RemoveRPCs(player, 0);
        Network.DestroyPlayerObjects(player);
    }

    public virtual void Main() { }
}

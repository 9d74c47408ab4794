/*
 * Keeps a networked rally in step between two peers over Unity's legacy networking. The object
 * streams its own position through its network view. Its short sender methods fire buffered RPCs
 * that run only on the other peers. The RPC handlers rewrite static state that other scripts read,
 * such as player colliders, score counters and serve, charge, joystick and slide flags, so the
 * receiving side takes on whatever the caller set.
 */
using System;
using UnityEngine;

[Serializable]
public class Interactm : MonoBehaviour {
    [NonSerialized]
    public static int punti0;
    [NonSerialized]
    public static int punti1;

    public virtual void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info) {
        // The writing side sends its position on each sync, and every other peer reads it and
        // snaps its transform there with no smoothing.
        if (stream.isWriting) {
            Vector3 varPosition = this.transform.position;
            stream.Serialize(ref varPosition);
        } else {
            Vector3 posReceive = Vector3.zero;
            stream.Serialize(ref posReceive);
            this.transform.position = posReceive;
        }
    }

    public virtual void ins() {
        // OthersBuffered runs insball only on the other peers, never here, and keeps the call
        // buffered so peers that connect later also receive it.
        this.networkView.RPC("insball", RPCMode.OthersBuffered);
    }

    [RPC]
    public virtual void insball() {
        // Frees the receiver on either side's serve; the server's own player is on from its toss.
        // FindWithTag returns null when no object carries the tag, and the collider access then
        // throws.
        GameObject.FindWithTag("Player0m(Clone)").collider.enabled = true;
        GameObject.FindWithTag("Player1m(Clone)").collider.enabled = true;
        Servizio1m.prima = false;
        Servizio0m.prima = false;
    }

    public virtual void scoring() {
        // Reads both counters at call time: counters of 2 and 1 are sent as 2,1, and the
        // receiver's scoretable overwrites its own counters with them.
        punti0 = Dentro0m.counter0;
        punti1 = Dentro1m.counter1;
        this.networkView.RPC("scoretable", RPCMode.OthersBuffered, new object[]{punti0, punti1});
    }

    public virtual void fault() {
        this.networkView.RPC("faulted", RPCMode.OthersBuffered);
    }

    public virtual void ss() {
        this.networkView.RPC("secondserve", RPCMode.OthersBuffered);
    }

    public virtual void ss0() {
        this.networkView.RPC("secondserve0", RPCMode.OthersBuffered);
    }

    public virtual void ss1() {
        this.networkView.RPC("secondserve1", RPCMode.OthersBuffered);
    }

    public virtual void st() {
        this.networkView.RPC("stop", RPCMode.OthersBuffered);
    }

    public virtual void ll() {
        this.networkView.RPC("loadlevel", RPCMode.OthersBuffered);
    }

    [RPC]
    public virtual void scoretable(int punti0, int punti1) {
        Dentro0m.counter0 = punti0;
        Dentro1m.counter1 = punti1;
    }

    [RPC]
    public virtual void stop() {
        // Each side disables only one collider: the client turns off Player0m and the server turns
        // off Player1m, and both then set the serve flags back to true.
        if(Network.isClient) { GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false; }
        if(Network.isServer) { GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false; }
        Effetto.colpita0 = false;
        Effetto.colpita1 = false;
        Servizio1m.serve = true;
        Servizio0m.serve = true;
        DentroSm.entrata = false;
    }

    [RPC]
    public virtual System.Collections.IEnumerator secondserve() {
        // After three seconds player 0's collider comes back on, and the pressed and stopanimation
        // flags of all three player-0 control variants are cleared.
        yield return new WaitForSeconds(3.0F);
        GameObject.FindWithTag("Player0m(Clone)").collider.enabled = true;
        Joystick0pm.pressed = false;
        Joystick0p.pressed = false;
        Joystick0pPk.pressed = false;
        Charge0m.stopanimation = false;
        Charge0.stopanimation = false;
        Charge0Pk.stopanimation = false;
    }

    [RPC]
    public virtual System.Collections.IEnumerator secondserve1() {
        // Player 1's version of secondserve, with the same three-second wait.
        yield return new WaitForSeconds(3.0F);
        GameObject.FindWithTag("Player1m(Clone)").collider.enabled = true;
        Joystick1pm.pressed = false;
        Joystick1p.pressed = false;
        Joystick1pPk.pressed = false;
        Charge1m.stopanimation = false;
        Charge1.stopanimation = false;
        Charge1Pk.stopanimation = false;
    }

    [RPC]
    public virtual System.Collections.IEnumerator secondserve0() {
        // After six seconds player 0 is set back to a first serve and Dentro1m.counter1 goes up by
        // one; the grasp, charge and slide state of each player-0 variant returns to its starting
        // value.
        yield return new WaitForSeconds(6.0F);
        Servizio0m.prima = true;
        Servizio0m.entro = false;
        resett0.reset0 = false;
        Effetto.colpita0 = false;
        Dentro1m.counter1++;
        Sgrasp0.grasped = false;
        Sgrasp0p.grasped = false;
        Sgrasp0Pk.grasped = false;
        Sgrasp0.point = 0;
        Sgrasp0p.point = 0;
        Sgrasp0Pk.point = 0;
        Charge0m.charged = false;
        Charge0.charged = false;
        Charge0Pk.charged = false;
        Sscorrimento0m.corredx = false;
        Sscorrimento0m.corresx = false;
        Sscorrimento0.corredx = false;
        Sscorrimento0.corresx = false;
        Sscorrimento0p.corredx = false;
        Sscorrimento0p.corresx = false;
        Sscorrimento0pPk.corredx = false;
        Sscorrimento0pPk.corresx = false;
        Sscorrimento0m.conta1 = 0.0F;
        Sscorrimento0.conta1 = 0.0F;
        Sscorrimento0p.conta1 = 0.0F;
        Sscorrimento0pPk.conta1 = 0.0F;
    }

    [RPC]
    public virtual System.Collections.IEnumerator loadlevel() {
        // Waits 5.7 seconds, closes the session as Backm does, resets the score, then loads the scene at build index 3.
        yield return new WaitForSeconds(5.7F);
        // Disconnect is given up to 500 ms to tell the peers; the player and ball clones are then
        // found by name and destroyed through the network, and Connect only locally.
        Network.Disconnect(500);
        Network.Destroy(GameObject.Find("Player1m(Clone)"));
        Network.Destroy(GameObject.Find("Player0m(Clone)"));
        Network.Destroy(GameObject.Find("Ball(Clone)"));
        UnityEngine.Object.Destroy(GameObject.Find("Connect"));
        // Score azzerato, as Menu2.Start does, so the next match from level 3 starts at 00-00.
        Scorem.onservice = true;
        Scorem.punto0 = "00";
        Scorem.punto1 = "00";
        Scorem.game11 = 0;
        Scorem.game21 = 0;
        Scorem.game31 = 0;
        Scorem.game10 = 0;
        Scorem.game20 = 0;
        Scorem.game30 = 0;
        Scorem.setn0 = 0;
        Scorem.setn1 = 0;
        Scorem.set01 = true;
        Scorem.set02 = false;
        Scorem.set03 = false;
        Scorem.tiebreak = false;
        Application.LoadLevel(3);
    }
}

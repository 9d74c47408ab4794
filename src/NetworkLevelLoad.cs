// Shared game code
// When a client connects to us we load the current level in multiplayer mode
// Level prefix is also increased to make sure RPC's would need to be identical on all platforms
using UnityEngine;
using System.Collections;

// All objects in this scene should be a child of the MasterObject
[RequireComponent(typeof(NetworkView))]
public class NetworkLevelLoad : MonoBehaviour { 
	/// <summary>
	/// Persists across scenes and keeps peers on the same level through a buffered RPC.
	/// </summary>
	public GUISkin myGuiSkin;	// Stile GUI
	public string levelName; //Level caricato con connessione
	/// <summary>
	/// Raised on every load so views from the old scene get a different NetworkViewID prefix.
	/// </summary>
	private int lastLevelPrefix = 0;  
	/// <summary>
	/// Guards OnGUI so the load RPC is sent only once per connection; cleared on disconnect.
	/// </summary>
	private bool playing = false;	// In game
		
	/// <summary>
	/// Survives every LoadLevel, so the RPC handler and the prefix counter persist.
	/// </summary>
	void Awake () {
		DontDestroyOnLoad (this); //Don't destroy our Master Object
		// Group 1 holds level-load RPCs so they can be purged separately from gameplay RPCs in
		// group 0.
		networkView.group = 1;
		Application.LoadLevel("Tennis Empty");
	}	
		
	void OnGUI () {
		GUI.skin = myGuiSkin;
		
		// Only show when client is connected
		if (Network.isClient && Network.peerType != NetworkPeerType.Disconnected && !playing) {	// Device solo selector
			// RPC for level change. Call RPC on "level RPC group" in every other client
			// (excluding all level loading RPCs from the previous level by changing RPC group counter)
			playing = true;
			// Purges buffered RPCs from earlier loads so late joiners replay only this one.
			Network.RemoveRPCsInGroup(0);
			Network.RemoveRPCsInGroup(1);
			// AllBuffered also runs on this peer and on any client that connects later.
			networkView.RPC("LoadLevel", RPCMode.AllBuffered, levelName, lastLevelPrefix + 1);
		}
		if (Network.isServer && Network.peerType != NetworkPeerType.Disconnected && !playing) {	// Device solo selector
			// RPC for level change. Call RPC on "level RPC group" in every other client
			// (excluding all level loading RPCs from the previous level by changing RPC group counter)
			playing = true;
			// Same as the client branch: whichever side is connected first sends the load once.
			Network.RemoveRPCsInGroup(0);
			Network.RemoveRPCsInGroup(1);
			networkView.RPC("LoadLevel", RPCMode.AllBuffered, levelName, lastLevelPrefix + 1);
		}		
	}
	
	//Cambia livello con nuovo prefisso
	[RPC] IEnumerator LoadLevel (string level, int levelPrefix) {
		Debug.Log("Loading level " + level + " with prefix " + levelPrefix);
		// Stored so the next load uses a higher prefix.
		lastLevelPrefix = levelPrefix;
		// A peer that took this load, the host's buffered one included, sends none of its own.
		playing = true;
		
		// There is no reason to send any more data over the network on the default channel,
		// because we are about to load the level, thus all those objects will get deleted anyway
		Network.SetSendingEnabled(0, false);
		
		// We need to stop receiving because first the level must be loaded.
		// Once the level is loaded, rpc's and other state update attached to objects in the level are allowed to fire
		Network.isMessageQueueRunning = false;
		
		// All network views loaded from a level will get a prefix into their NetworkViewID.
		// This will prevent old updates from clients leaking into a newly created scene.
		Network.SetLevelPrefix(levelPrefix);
		Application.LoadLevel(level);
			
		// Two frames let LoadLevel finish, since it takes effect at the end of the frame, before
		// traffic resumes.
		yield return null;
		yield return null;
		
		// Allow receiving data again
		Network.isMessageQueueRunning = true;
		// Now the level has been loaded and we can start sending out data to clients
		Network.SetSendingEnabled(0, true);
		
		// Activate the scripts
		Transform[] transforms = ((Transform[])FindObjectsOfType(typeof(Transform)));
		// Every object gets OnNetworkLoadedLevel; DontRequireReceiver keeps objects without it
		// from logging errors.
		for (int i = 0; i < transforms.Length; i++) {
			transforms[i].SendMessage("OnNetworkLoadedLevel", SendMessageOptions.DontRequireReceiver);
		}  
 	}	
	
	// Disconnesione dal server
	void OnDisconnectedFromServer () {
		// Allows a fresh load RPC on the next connection.
		playing = false;
		//Stop all layers and return to selector
		Application.LoadLevel("Tennis Empty");
		
	}
}

// Stands in for Photon's PhotonNetwork, the multiplayer server: it prints what it was asked to do.
using UnityEngine;

public static class PhotonNetwork {
	public static void LeaveRoom(){
		Debug.Log("Photon: left the room");
	}

	public static void Disconnect(){
		Debug.Log("Photon: disconnected");
	}
}

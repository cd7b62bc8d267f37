/*
 * Advances the particle emitter by initialTime seconds at start, so it begins already in progress.
 */
using UnityEngine;

[System.Serializable]
public class particle : MonoBehaviour {
	public float initialTime = 10;
	
	void Start () {
	particleEmitter.Simulate(initialTime);
	}
}

/*
 * When a collider tagged Character enters this trigger, it disables itself so it fires only once,
 * shows an optional hint, stops the character's movement and plays its pickup sound.
 */
using UnityEngine;

public class LevelFinish : MonoBehaviour {
	
	
	public GameObject m_hintToActivate;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider col) {
		if(col.tag == "Character" && collider.enabled == true) {
			collider.enabled = false;
			
			if (m_hintToActivate) {
				m_hintToActivate.SetActive(true);
			}
			
			Transform objToTurnOff = col.transform;
			// Move and Character are looked up on the parent when there is one, otherwise on the
			// collider's own transform.
			if(col.transform.parent != null) {
				objToTurnOff = col.transform.parent;
			}
			
			Move move = objToTurnOff.GetComponent<Move>();
			if(move) move.enabled = false;
			
			Character character = objToTurnOff.GetComponent<Character>();
			if(character != null) {
				character.m_origCapObj.audio.PlayOneShot(character.m_weaponPickupSound);
			}
		}
	}
}

/*
 * Holds a menu's particle systems as data, with no behaviour.
 */
using UnityEngine;

public class MenuAnimator : MonoBehaviour {
	
	public ParticleSystem[] m_particleSystems;
}

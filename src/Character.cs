/*
 * Static life counters plus per-player references; no behaviour of its own.
 */
using UnityEngine;

public class Character : MonoBehaviour {
	
	public static int s_initialLifeCount = 3;
	public static int s_lifeCount;
	
	public GameObject m_origCapObj;
	public AudioClip m_weaponPickupSound;
}

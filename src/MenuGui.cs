/*
 * Links a menu to its sound source and animator; data only.
 */
using UnityEngine;

public class MenuGui : MonoBehaviour {
	
	public AudioSource m_menuSoundSource;
	public MenuAnimator m_currAnimator;
}

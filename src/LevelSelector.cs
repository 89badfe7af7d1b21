/*
 * Drives a level-select menu. Each time it is enabled, it shows lockers or particles for each area
 * from saved unlock flags. Each frame it checks for a mouse release: on the back button it returns
 * to the stored menu, and elsewhere it raycasts for an area collider. LoadLevel sets the starting
 * life count and loads the scene asynchronously behind a loading object.
 */
using UnityEngine;

public class LevelSelector : MonoBehaviour {
	
	public GameObject[] m_levelLockers;
	public GameObject[] m_levelParticles;
	public GUITexture m_backBtn;
	public MenuGui m_currMenu;
	public GameObject m_loadingObject;
	
	// Use this for initialization
	void Start () {
	}
	
	void OnEnable() {
		RefreshUnlocks();
	}
	
	void RefreshUnlocks() {
		
		// Scenes are grouped in threes, so i = 6, 9, 12 gives localLevelIdx 2, 3, 4 and array
		// slots 0, 1, 2. Level 1 never has a locker.
		for(int i = 6; i < Application.levelCount; i+= 3) {
			
			int localLevelIdx = i/3;
			
			bool isLevelUnlocked = SavesManager.GetInt("Level"+localLevelIdx+"Unlocked", 0) == 1;
			
			m_levelLockers[localLevelIdx-2].SetActive(!isLevelUnlocked);
			m_levelParticles[localLevelIdx-2].SetActive(isLevelUnlocked);
		}
	}
	
	void Update() {
		Vector2 touchPosition = Vector2.zero;
		
		if(Input.GetMouseButtonUp(0)) {
			touchPosition = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
		}
		
		// A zero vector means nothing was released this frame, so a release exactly at (0, 0) is
		// also ignored.
		if(touchPosition != Vector2.zero) {
			if(m_backBtn.HitTest(new Vector3(touchPosition.x, touchPosition.y, 0f))) {
				m_currMenu.m_menuSoundSource.Play();
				gameObject.SetActive(false);
				
				m_currMenu.gameObject.SetActive(true);
				
				for(int i = 0;i< m_currMenu.m_currAnimator.m_particleSystems.Length;i++) {
					m_currMenu.m_currAnimator.m_particleSystems[i].renderer.enabled = true;
				}
				
				GameObject.Find("MainMenu").SendMessage("ShowInterstitial");
			}else {
				//lets cast a ray
				Ray ray = Camera.main.ScreenPointToRay(touchPosition);
				RaycastHit hit;
				if(Physics.Raycast(ray, out hit, 50f)) {
					// Names are checked in this order, and the first substring match wins. The
					// click sound plays even when the area is locked and nothing loads.
					if(hit.collider.name.ToLower().Contains("forest")) {
						m_currMenu.m_menuSoundSource.Play();
						LoadLevel(1);
					}else if(hit.collider.name.ToLower().Contains("mountain")) {
						m_currMenu.m_menuSoundSource.Play();
						if(SavesManager.GetInt("Level2Unlocked", 0) == 1) {
							// Area n opens scene 3n - 2, for example area 2 opens scene 4.
							LoadLevel(4);
						}
					}else if(hit.collider.name.ToLower().Contains("snow")) {
						m_currMenu.m_menuSoundSource.Play();
						if(SavesManager.GetInt("Level3Unlocked", 0) == 1) {
							LoadLevel(7);
						}
					}else if(hit.collider.name.ToLower().Contains("volcan")) {
						m_currMenu.m_menuSoundSource.Play();
						if(SavesManager.GetInt("Level4Unlocked", 0) == 1) {
							LoadLevel(10);
						}
					}else if(hit.collider.name.ToLower().Contains("summer")) {
						m_currMenu.m_menuSoundSource.Play();
						if(SavesManager.GetInt("Level5Unlocked", 0) == 1) {
							LoadLevel(13);
						}
					}
				}
			}
		}
	}
	
	void LoadLevel(int lvlIdx) {
		int initialLifeCount = SavesManager.GetInt("InitialLifeCount", 0);
		
		// Takes the larger of the saved count, default 0, and the class default. For example, a
		// saved 5 against a default 3 gives 5.
		Character.s_lifeCount = initialLifeCount > Character.s_initialLifeCount ? initialLifeCount : Character.s_initialLifeCount;
		
		m_loadingObject.SetActive(true);
		Application.LoadLevelAsync(lvlIdx);
	}
}

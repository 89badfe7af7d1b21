using UnityEngine;

public class InputHint : MonoBehaviour
{
	GUITexture m_goBtn;
	
	void Start ()
	{
		// Scales the layout against a 640-pixel-tall reference, so a 1280-pixel screen gives 2 and
		// doubles every inset and font size.
		float scale = Screen.height/640f;
		
		for(int i=0; i<transform.childCount; i++)
		{			
			if(transform.GetChild(i).guiTexture)
			{
				Rect pixelInset = transform.GetChild(i).guiTexture.pixelInset;
			
				pixelInset.x *= scale;
				pixelInset.y *= scale;
				pixelInset.width *= scale;
				pixelInset.height *= scale;
			
				transform.GetChild(i).guiTexture.pixelInset = pixelInset;
			}
			else if(transform.GetChild(i).guiText)
			{
				// The cast truncates, so a 15-point font at scale 1.5 becomes 22, not 23.
				transform.GetChild(i).guiText.fontSize = (int)(scale*transform.GetChild(i).guiText.fontSize);
			}
		}
		
		m_goBtn = transform.FindChild("Go").guiTexture;
	}
	
	void Update()
	{
		Vector2 touchPos= Vector2.zero;
		if(	Input.GetMouseButtonUp(0))
			touchPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
		
		// A zero position means no release this frame, so a release exactly at the screen origin
		// is also ignored.
		if(	touchPos==Vector2.zero)	return;
		
		if(m_goBtn.HitTest(new Vector3(touchPos.x, touchPos.y, 0)))
		{
			// Destroys the whole hint object together with its children.
			Destroy(gameObject);
		}
		
	}
	
}

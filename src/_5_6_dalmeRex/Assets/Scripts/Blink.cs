/*
 * Swaps the Image's override sprite on and off each half second while blinking; pauseBlink stops
 * and clears it so the plain sprite shows, and resumeBlick carries on with the last loaded sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Blink : MonoBehaviour {
	private const float INTERVAL = 0.5f;
	
	private Sprite sprite;
	private bool isBlinking;
	private float timer;
	
	public void startBlink(string spritePath) {
		sprite = Resources.Load<Sprite>(spritePath);
		resumeBlick();
	}
	
	public void pauseBlink() {
		isBlinking = false;
		GetComponent<Image>().overrideSprite = null;
	}
	
	public void resumeBlick() {
		isBlinking = true;
	}
	
	private void Update() {
		if(!isBlinking) return;
		
		timer += Time.deltaTime;
		if(timer >= INTERVAL){
			timer = 0f;
			Image image = GetComponent<Image>();
			image.overrideSprite = image.overrideSprite == null ? sprite : null;
		}
	}
}

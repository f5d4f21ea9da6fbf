/*
 * Flashes the loaded sprite over the Image five times, 0.2 seconds on then 0.2 off, about two
 * seconds in all, and ends showing the plain sprite.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Effect : MonoBehaviour {
	private const int FLASHES = 5;
	private const float INTERVAL = 0.2f;
	
	public void runEffect(string spritePath) {
		StartCoroutine(flash(Resources.Load<Sprite>(spritePath)));
	}
	
	private IEnumerator flash(Sprite sprite) {
		Image image = GetComponent<Image>();
		for(int i = 0; i < FLASHES; i++){
			image.overrideSprite = sprite;
			yield return new WaitForSeconds(INTERVAL);
			image.overrideSprite = null;
			yield return new WaitForSeconds(INTERVAL);
		}
	}
}

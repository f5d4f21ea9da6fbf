/*
 * Shows an integer with digit grouping in the Text. An animated change counts linearly over one
 * second from the current value, plays the clip once if the saved sound setting is on, then sends
 * onNumberAnimationEnded upwards, even when nothing changed.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Number : MonoBehaviour {
	private const float DURATION = 1f;	// seconds to count up to a new number
	
	private int number;
	private int target;
	private AudioSource audioSource;
	private AudioClip clip;
	
	public void SetNumber(int n) {
		number = n;
		target = n;
		GetComponent<Text>().text = string.Format("{0:#,###0}", number);
	}
	
	public void SetAudio(AudioSource source, AudioClip clip) {
		audioSource = source;
		this.clip = clip;
	}
	
	public void SetNumberWithAnimation(int n) {
		target = n;
		StartCoroutine(countUp(number));
	}
	
	private IEnumerator countUp(int from) {
		if(number != target && bool.Parse(SecurityPlayerPrefs.GetString("isSound", true.ToString()))) {
			audioSource.PlayOneShot(clip);
		}
		
		float time = 0f;
		while(number != target){
			time += Time.deltaTime;
			// From 100 to 1100, 0.25 s in shows 100 + (int)250 = 350.
			int shown = from + (int)((target - from) * Mathf.Min(1f, time / DURATION));
			GetComponent<Text>().text = string.Format("{0:#,###0}", shown);
			if(shown == target) number = target;
			yield return null;
		}
		
		SendMessageUpwards("onNumberAnimationEnded");
	}
}

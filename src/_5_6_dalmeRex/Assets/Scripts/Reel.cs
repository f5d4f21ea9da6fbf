using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Reel : MonoBehaviour {
	#region - variables
	private const float STOP_HEIGHT = 100f;	// distance between two stops of the strip
	private const float SPEED = 20f;		// stops a second while spinning
	private const int MIN_TURN = 3;			// stops that a reel still runs after it broke
	
	private int machine;
	private int reel;
	private int[] strip;
	private Sprite[] symbols;
	private Image[] items;					// rows -1, 0 (pay line) and 1, from the top
	
	private float position;					// index of the stop on the pay line; falls while the strip runs down
	private float remaining;				// stops left to run before coming to rest
	private int target;						// index of the stop to come to rest on
	private bool isSpinning;
	private bool isStopping;
	#endregion
	
	public void initReel(int machine, int reel, int[] strip, int startIndex) {
		this.machine = machine;
		this.reel = reel;
		this.strip = strip;
		position = startIndex;
		
		symbols = new Sprite[7];
		for(int i = 0; i < symbols.Length; i++){
			symbols[i] = Resources.Load<Sprite>("Images/symbol_" + i);
		}
		
		items = new Image[3];
		for(int row = -1; row <= 1; row++){
			GameObject item = new GameObject();
			items[row + 1] = item.AddComponent<Image>();
			item.transform.SetParent(transform, false);
		}
		showStops();
	}
	
	public void spinReel(float delay) {
		StartCoroutine(startSpinning(delay));
	}
	
	public void stopReel(float delay, int index) {
		StartCoroutine(stopAt(delay, index));
	}
	
	public void startAdjust(int steps) {
		StartCoroutine(adjust(steps));
	}
	
	public void runEffect(int row) {
		StartCoroutine(highlight(items[row + 1]));
	}
	
	private IEnumerator startSpinning(float delay) {
		yield return new WaitForSeconds(delay);
		isSpinning = true;
	}
	
	private IEnumerator stopAt(float delay, int index) {
		yield return new WaitForSeconds(delay);
		SendMessageUpwards("onReelBroke", machine * 10 + reel);
		
		// run on until strip[index] reaches the pay line, at least MIN_TURN stops further
		target = index;
		remaining = (position - index) % strip.Length;
		if(remaining < 0f) remaining += strip.Length;
		while(remaining < MIN_TURN){
			remaining += strip.Length;
		}
		isSpinning = true;
		isStopping = true;
	}
	
	private IEnumerator adjust(int steps) {
		for(int i = 0; i < Mathf.Abs(steps); i++){
			position -= steps > 0 ? 1f : -1f;
			showStops();
			yield return new WaitForSeconds(0.1f);
		}
		SendMessageUpwards("onReelAdjusted", machine * 10 + reel);
	}
	
	private IEnumerator highlight(Image item) {
		item.color = new Color(1f, 1f, 0.5f);
		yield return new WaitForSeconds(0.3f);
		item.color = Color.white;
	}
	
	private void Update() {
		if(!isSpinning) return;
		
		float move = SPEED * Time.deltaTime;
		if(isStopping && move >= remaining){
			isSpinning = false;
			isStopping = false;
			position = target;
			showStops();
			SendMessageUpwards("onReelStopped", machine * 10 + reel);
			return;
		}
		remaining -= move;
		position -= move;
		showStops();
	}
	
	// the strip seen through the window: each row's stop, moved down by the part of a stop already run
	private void showStops() {
		position = Mathf.Repeat(position, strip.Length);
		int index = Mathf.RoundToInt(position);
		for(int row = -1; row <= 1; row++){
			items[row + 1].sprite = symbols[strip[(index + row + strip.Length) % strip.Length]];
			items[row + 1].transform.localPosition = new Vector3(0f, (position - index - row) * STOP_HEIGHT, 0f);
		}
	}
}

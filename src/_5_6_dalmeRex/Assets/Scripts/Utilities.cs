/*
 * Builds a confirm popup from code under the Canvas object and schedules or cancels iOS local
 * notifications, matched by an int under "id" in each one's userInfo. Destroying the popup's dim
 * backdrop removes the panel, texts and buttons it holds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.iOS;

public static class Utilities {
	private const string COMMON_FONT = "Fonts/Rambla-Bold";
	
	#region - confirm dialog
	// a popup on top of the views; its yes button sends ResultConfirmView(result) upwards, both buttons close it
	public static void PopupAlert(string title, string message, string noText, string yesText, string result) {
		// Canvas width for a height of 1136; the float cast keeps 640 / 1136 from being integer
		// division, which would give 0. A 640 x 1136 screen gives 640.
		float width = 1136f * ((float)Screen.width / Screen.height);
		
		GameObject backScreen = new GameObject("ConfirmView");
		// Added to Canvas after the views, so it is drawn over them.
		backScreen.AddComponent<Image>().canvasRenderer.SetColor(new Color(0f, 0f, 0f, 0.5f));
		// With the default centred anchors, these offsets make the backdrop full width and 1136
		// tall.
		backScreen.GetComponent<RectTransform>().offsetMin = new Vector2(-width / 2f, -1136f / 2f);
		backScreen.GetComponent<RectTransform>().offsetMax = new Vector2(width / 2f, 1136f / 2f);
		// Needs an active object named Canvas; GameObject.Find gives null otherwise, and this line
		// throws.
		backScreen.transform.SetParent(GameObject.Find("Canvas").transform, false);
		backScreen.transform.localPosition = Vector3.zero;
		
		GameObject information = new GameObject();
		information.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/popup_empty");
		information.GetComponent<Image>().SetNativeSize();
		information.transform.SetParent(backScreen.transform, false);
		information.transform.localPosition = Vector3.zero;
		
		addText(information, title, 40, new Vector3(0f, 200f, 0f));
		addText(information, message, 30, new Vector3(0f, 50f, 0f));
		
		// The lower button only closes the popup; the upper one, 110 units higher, answers.
		addButton(information, "Images/bt_blue", noText, new Vector3(0f, -220f, 0f)).onClick.AddListener(() => {
			Object.Destroy(backScreen);
		});
		addButton(information, "Images/bt_green", yesText, new Vector3(0f, -110f, 0f)).onClick.AddListener(() => {
			// Calls ResultConfirmView(result) on the scripts of the backdrop, of Canvas and of any
			// parent of Canvas; Destroy only takes effect at the end of the frame.
			backScreen.transform.SendMessageUpwards("ResultConfirmView", result);
			Object.Destroy(backScreen);
		});
	}
	
	private static Text addText(GameObject parent, string text, int fontSize, Vector3 position) {
		GameObject textObject = new GameObject();
		Text label = textObject.AddComponent<Text>();
		label.font = Resources.Load<Font>(COMMON_FONT);
		label.text = text;
		label.alignment = TextAnchor.MiddleCenter;
		label.fontSize = fontSize;
		label.color = new Color(0.3921569f, 0.3529412f, 0.3529412f);
		textObject.GetComponent<RectTransform>().offsetMax = new Vector2(250f, 50f);
		textObject.GetComponent<RectTransform>().offsetMin = new Vector2(-250f, -50f);
		// Passing false keeps these local offsets instead of recomputing them to hold the world
		// position.
		textObject.transform.SetParent(parent.transform, false);
		textObject.transform.localPosition = position;
		return label;
	}
	
	private static Button addButton(GameObject parent, string spritePath, string text, Vector3 position) {
		GameObject buttonObject = new GameObject();
		buttonObject.AddComponent<Image>().sprite = Resources.Load<Sprite>(spritePath);
		buttonObject.GetComponent<Image>().SetNativeSize();
		Button button = buttonObject.AddComponent<Button>();
		button.image = buttonObject.GetComponent<Image>();
		buttonObject.transform.SetParent(parent.transform, false);
		buttonObject.transform.localPosition = position;
		
		Text label = addText(buttonObject, text, 35, Vector3.zero);
		label.color = Color.white;
		label.gameObject.AddComponent<Outline>().effectColor = Color.black;
		return button;
	}
	#endregion
	
	#region - local notifications
	// schedules a notification on the device, in place of one with the same id
	public static void SendNotification(int id, long delaySeconds, string title, string message) {
		// Cancelling first means two calls with one id leave only the later notification.
		CancelNotification(id);
		
		LocalNotification notification = new LocalNotification();
		notification.fireDate = System.DateTime.Now.AddSeconds(delaySeconds);
		notification.alertAction = title;
		notification.alertBody = message;
		notification.userInfo = new Dictionary<string, int> {{"id", id}};
		NotificationServices.ScheduleLocalNotification(notification);
	}
	
	public static void CancelNotification(int id) {
		foreach(LocalNotification notification in NotificationServices.scheduledLocalNotifications) {
			// Precondition: every scheduled notification has an int under "id", as
			// SendNotification sets.
			if((int)notification.userInfo["id"] == id) {
				NotificationServices.CancelLocalNotification(notification);
			}
		}
	}
	#endregion
}

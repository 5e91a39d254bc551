using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Registers for push notifications on start.
/// </summary>
public class Push_OneSignal : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		OneSignal.Init("YOUR_ONESIGNAL_APP_ID","YOUR_GOOGLE_PROJECT_NUMBER", new OneSignal.NotificationReceived(HandleNotification));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Received notifications are accepted and ignored.
	/// </summary>
	private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
	{
	}
}

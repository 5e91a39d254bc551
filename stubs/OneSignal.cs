// Stand-in for the OneSignal push plug-in (a push service, not rebuilt): Init keeps the game's registration.
using System.Collections.Generic;

public class OneSignal {

	public delegate void NotificationReceived (string message, Dictionary<string, object> additionalData, bool isActive);

	public static string AppId;
	public static NotificationReceived Handler;

	public static void Init (string appId, string googleProjectNumber, NotificationReceived handler) {
		AppId = appId;
		Handler = handler;
	}
}

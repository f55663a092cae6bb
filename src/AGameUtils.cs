using UnityEngine;

/// <summary>
/// The menu's links: the store page of the maker's games and the feedback mail.
/// </summary>
public class AGameUtils {

	public static string moreAppsUrl = "market://search?q=pub:Developer";
	public static string feedbackUrl = "mailto:feedback@example.com?subject=Feedback";

	public static void moreAppsLink(){
		Application.OpenURL(moreAppsUrl);
	}

	public static void SendFeedbackMail(){
		Application.OpenURL(feedbackUrl);
	}
}

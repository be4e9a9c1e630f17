using UnityEngine;

namespace ChartboostSDK
{
	/// <summary>
	/// Possible ways that the app will handle the device's status bar during interstitial presentation.
	/// </summary>
	public enum CBStatusBarBehavior
	{
		/// <summary>
		/// Interstitials will be presented as if the status bar were invisible. This is the required behavior for interstitials shown anywhere other than just after the device's startup/splash Launch Image/Storyboard is displayed.
		/// </summary>
		Ignore,
		/// <summary>
		/// The OS will appear as if a user has just tapped the device's screen once. The effect is to reveal on-screen navigation buttons, but not a visible status bar. This is recommended on phones.
		/// </summary>
		RespectButtons,
		/// <summary>
		/// A visible status bar will be shown or hidden depending on its original visibility. This is recommended on tablets.
		/// </summary>
		Respect
	}
	
	/// <summary>
	/// Represents the status code that dictates the type of error that occured when attempting to open a URI.
	/// </summary>
	public enum CBClickError
	{
		/// <summary>
		/// Click URI invalid
		/// </summary>
		UriInvalid,
		/// <summary>
		/// Click URI unrecognized and was not opened
		/// </summary>
		UriUnrecognized,
		/// <summary>
		/// Age gate failure
		/// </summary>
		AgeGateFailure,
		/// <summary>
		/// An internal inconsistency with the SDK. Suggests a call to startSession has not
		/// occured ... or failed.
		/// </summary>
		Internal
	}

	/// <summary>
	/// Levels used when passing a level achieved event.
	/// </summary>
	public enum CBLevelType
	{
		/// <summary>
		/// HIGHEST_LEVEL_REACHED
		/// </summary>
		HIGHEST_LEVEL_REACHED = 1,
		/// <summary>
		/// CURRENT_AREA
		/// </summary>
		CURRENT_AREA = 2,
		/// <summary>
		/// CHARACTER_LEVEL
		/// </summary>
		CHARACTER_LEVEL = 3,
		/// <summary>
		/// OTHER_SEQUENTIAL
		/// </summary>
		OTHER_SEQUENTIAL = 4,
		/// <summary>
		/// OTHER_NONSEQUENTIAL
		/// </summary>
		OTHER_NONSEQUENTIAL = 5
	}
}

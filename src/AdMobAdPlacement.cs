/// <summary>
/// full list of placements copied from Google's documentation (minus the top 2, taken from the Google sample)
/// https://developers.google.com/admob/android/reference/com/google/android/gms/ads/AdSize.html#MEDIUM_RECTANGLE
/// https://developers.google.com/admob/ios/banner#select_an_ad_size
/// https://developers.google.com/admob/unity/banner#create_an_adview
/// </summary>
public enum AdMobAdPlacement
{
	/// <summary>
	/// Members take implicit values 0 to 6 in declaration order, so adding or reordering one
	/// changes the number of every later member.
	/// </summary>
	TopLeft,
	TopCenter,
	TopRight,
	Centered,
	BottomLeft,
	BottomCenter,
	BottomRight
}

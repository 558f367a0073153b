/// <summary>
/// Android ad sizes: four named by width and height, plus smartBanner.
/// </summary>
public enum AdMobAndroidAd
{
	phone320x50,
	tablet300x250,
	tablet468x60,
	tablet728x90,
	smartBanner
}

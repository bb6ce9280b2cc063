/// <summary>
/// Ad page kinds; showRotationAds passes the name, such as lc, as the placement.
/// </summary>
public enum AdsPageType {
	lc
}

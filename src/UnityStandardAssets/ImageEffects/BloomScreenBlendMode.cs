/*
 * Picks how bloom is blended; Screen, with value zero, is the default.
 */
namespace UnityStandardAssets.ImageEffects {
public enum BloomScreenBlendMode {
	Screen = 0,
	Add = 1,
}
}

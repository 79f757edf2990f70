/*
 * Chooses whether bloom uses HDR; Auto, with value zero, is the default.
 */
namespace UnityStandardAssets.ImageEffects {
public enum HDRBloomMode {
	Auto = 0,
	On = 1,
	Off = 2,
}
}

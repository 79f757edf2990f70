/*
 * Holds two option sets: a basic or complex tweak mode, and a lens flare style.
 */
namespace UnityStandardAssets.ImageEffects
{
	public enum TweakMode34
	{
		Basic = 0,
		Complex = 1,
	}

	public enum LensflareStyle34
	{
		Ghosting = 0,
	    Anamorphic = 1,
	    Combined = 2,
	}
}

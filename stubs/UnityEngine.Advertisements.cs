// Stand-in for the Unity Ads package (UnityEngine.Advertisements): the namespace alone, as the scripts only import it.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
	}
}

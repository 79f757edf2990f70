/// <summary>
/// The bike chosen in the garage; CanvasControl spawns Jeep [BIKEIndex].
/// </summary>
public class BikeSelection {
	public static int BIKEIndex;
}

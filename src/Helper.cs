/// <summary>
/// Sizes shared by the board.
/// </summary>
public class Helper {

	/// <summary>
	/// A tile's full scale, and the distance between two cells of the board.
	/// </summary>
	public static float stretchWidth = 1.28f;
}

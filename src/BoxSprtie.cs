using UnityEngine;

/// <summary>
/// The sprites of the board: one per tile number and one per special cell type, from Resources/Sprites.
/// </summary>
public class BoxSprtie {

	public static Sprite GetNumberSprite (int number) {
		return Resources.Load<Sprite>("Sprites/" + number);
	}

	public static Sprite GetItemSprite (BoxType type) {
		return Resources.Load<Sprite>("Sprites/" + type);
	}
}

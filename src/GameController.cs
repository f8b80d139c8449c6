using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lays out the board of the current level as its children and moves the tiles on a swipe.
/// </summary>
public class GameController : MonoBehaviour {

	public GameObject NoMoveLeft;
	public bool canDrag = true;
	public bool countTime = true;
	public bool isCalculating;
	public int moveRemain;
	public float playTime;

	// Static, so that the level outlives a scene load: Restart lays out the same level again.
	public static int level;

	// In BoxHolder.Init's codes: 0 empty, 1-9 a numbered tile, 10 wall, 11 and 12 the two ends of
	// the tunnel, 13 spring, 14 bomb. Row 0 is the top row.
	static int[][,] levels = {
		new int[,] {
			{ 1, 0, 10, 0, 2 },
			{ 3, 0, 0, 0, 4 },
			{ 5, 0, 14, 12, 0 },
			{ 6, 13, 0, 0, 0 },
			{ 7, 11, 0, 8, 9 },
		},
		new int[,] {
			{ 0, 0, 1, 0, 11 },
			{ 2, 10, 0, 3, 0 },
			{ 0, 0, 13, 0, 4 },
			{ 5, 0, 0, 14, 0 },
			{ 12, 0, 6, 0, 0 },
		},
		new int[,] {
			{ 1, 2, 0, 13, 0 },
			{ 0, 14, 0, 0, 3 },
			{ 11, 0, 10, 0, 0 },
			{ 0, 4, 0, 0, 12 },
			{ 5, 0, 0, 6, 7 },
		},
	};
	static int[] levelMoves = { 8, 10, 12 };

	BoxHolder[,] holders;
	float calculateTime;

	void Start () {
		setNumber();
	}

	void Update () {
		if(countTime){
			playTime += Time.deltaTime;
		}
		if(isCalculating){
			calculateTime -= Time.deltaTime;
			isCalculating = calculateTime > 0;
		}
	}

	/// <summary>
	/// Lays the current level out anew, with its tiles in place and its move allowance.
	/// </summary>
	public void setNumber () {
		if(holders != null){
			foreach(BoxHolder holder in holders){
				Destroy(holder.gameObject);
			}
		}
		int[,] grid = levels[level];
		int rows = grid.GetLength(0), columns = grid.GetLength(1);
		holders = new BoxHolder[rows, columns];
		for(int r = 0; r < rows; r++){
			for(int c = 0; c < columns; c++){
				Transform cell = Child("Holder" + r + "_" + c, transform);
				cell.localPosition = new Vector3((c - (columns - 1) / 2f) * Helper.stretchWidth, ((rows - 1) / 2f - r) * Helper.stretchWidth, 0);
				cell.gameObject.AddComponent<SpriteRenderer>();
				BoxHolder holder = cell.gameObject.AddComponent<BoxHolder>();
				holder.row = r;
				holder.column = c;
				holder.box = Child("Box" + r + "_" + c, cell);
				holder.box.gameObject.AddComponent<SpriteRenderer>();
				holder.box.localScale = new Vector3(Helper.stretchWidth, Helper.stretchWidth, 1.0f);
				Child("Text", holder.box).gameObject.AddComponent<TextMesh>();
				// Init keeps the type it finds for a spring or a bomb.
				if(grid[r, c] == 13){
					holder.type = BoxType.Spring;
				}else if(grid[r, c] == 14){
					holder.type = BoxType.Bomb;
				}
				holder.Init(grid[r, c]);
				holders[r, c] = holder;
			}
		}
		moveRemain = levelMoves[level];
		isCalculating = false;
		NoMoveLeft.SetActive(false);
	}

	/// <summary>
	/// Lays out the next level, the first again after the last.
	/// </summary>
	public void initialize () {
		level = (level + 1) % levels.Length;
		setNumber();
	}

	/// <summary>
	/// Moves every tile toward 0 right, 1 left, 2 up or 3 down, using one move.
	/// </summary>
	public void MovesTheBoxes (int direction) {
		if(!canDrag || isCalculating || moveRemain <= 0){
			return;
		}
		int dr = direction == 2 ? -1 : direction == 3 ? 1 : 0;
		int dc = direction == 0 ? 1 : direction == 1 ? -1 : 0;
		int rows = holders.GetLength(0), columns = holders.GetLength(1);
		// Tiles nearest the side they move toward go first.
		List<BoxHolder> tiles = new List<BoxHolder>();
		for(int k = 0; k < rows * columns; k++){
			int r = k / columns, c = k % columns;
			if(dr > 0 || dc > 0){
				r = rows - 1 - r;
				c = columns - 1 - c;
			}
			if(holders[r, c].box != null){
				tiles.Add(holders[r, c]);
			}
		}
		foreach(BoxHolder tile in tiles){
			Slide(tile, dr, dc);
		}
		moveRemain--;
		if(moveRemain == 0){
			NoMoveLeft.SetActive(true);
		}
		isCalculating = true;
		calculateTime = 0.5f;
	}

	/// <summary>
	/// Slides one tile until the edge, a wall, a bomb or a tile stops it. A tunnel sends it out of its
	/// other end, once a move; a spring throws it over the next cell.
	/// </summary>
	void Slide (BoxHolder from, int dr, int dc) {
		BoxHolder end = from, tunnel = null, exit = null, spring = null;
		while(true){
			BoxHolder next = Cell(end.row + dr, end.column + dc, from);
			if(next == null){
				break;
			}
			if(next.type == BoxType.Tunnel){
				BoxHolder other = null;
				foreach(BoxHolder holder in holders){
					if(holder.type == BoxType.Tunnel && holder != next){
						other = holder;
					}
				}
				if(tunnel != null || Cell(other.row, other.column, from) == null){
					break;
				}
				tunnel = next;
				exit = other;
				end = other;
			}else if(next.type == BoxType.Spring){
				spring = next;
				end = Cell(next.row + 2 * dr, next.column + 2 * dc, from) ?? next;
				if(end == next){
					break;
				}
			}else{
				end = next;
			}
		}
		if(end == from){
			return;
		}
		Transform box = from.box;
		from.Clear(!BoxHolder.IsSpecialBox(from.type));
		if(tunnel != null){
			tunnel.TunnelNumber(box, end.transform, exit.transform);
		}else if(spring != null){
			spring.SpringNumberSetOnce(box, end);
		}else{
			end.SetNumber(box);
		}
	}

	/// <summary>
	/// The holder at row r and column c where a tile may go: on the board, no wall or bomb, and no
	/// tile but the one moving.
	/// </summary>
	BoxHolder Cell (int r, int c, BoxHolder moving) {
		if(r < 0 || c < 0 || r >= holders.GetLength(0) || c >= holders.GetLength(1)){
			return null;
		}
		BoxHolder holder = holders[r, c];
		if(holder.type == BoxType.Wall || holder.type == BoxType.Bomb || (holder != moving && holder.box != null)){
			return null;
		}
		return holder;
	}

	Transform Child (string name, Transform parent) {
		Transform child = new GameObject(name).transform;
		child.parent = parent;
		child.localPosition = Vector3.zero;
		return child;
	}
}

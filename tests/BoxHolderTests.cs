using UnityEngine;
using Xunit;

public class BoxHolderTests : World {
	/// <summary>
	/// Builds what Init expects: a SpriteRenderer on the cell, and a box child with its own
	/// SpriteRenderer and a TextMesh child. Names come from x, so holders in one test need distinct
	/// x.
	/// </summary>
	static BoxHolder Holder (float x, int code, BoxType type = BoxType.None) {
		GameObject cell = new GameObject("Holder" + x);
		cell.transform.position = new Vector3(x, 0f, 0f);
		cell.AddComponent<SpriteRenderer>();
		BoxHolder holder = cell.AddComponent<BoxHolder>();
		GameObject box = new GameObject("Box" + x);
		box.AddComponent<SpriteRenderer>();
		box.transform.parent = cell.transform;
		box.transform.localPosition = Vector3.zero;
		box.transform.localScale = new Vector3(Helper.stretchWidth, Helper.stretchWidth, 1f);
		new GameObject("Text").AddComponent<TextMesh>().transform.parent = box.transform;
		holder.box = box.transform;
		holder.type = type;
		holder.Init(code);
		return holder;
	}

	static string Sprite (BoxHolder holder) { return holder.GetComponent<SpriteRenderer>().sprite.name; }

	[Fact]
	public void InitShowsNumbersAndSpecialCells () {
		// These tests show the codes: 0 gives None, 7 a number, 10 a wall, 11 and 12 tunnels. Code
		// 13 keeps a preset Spring type.
		BoxHolder number = Holder(0f, 7), wall = Holder(1f, 10), tunnel = Holder(2f, 12), empty = Holder(3f, 0), spring = Holder(4f, 13, BoxType.Spring);

		Assert.Equal(BoxType.Number, number.type);
		Assert.Equal("7", number.boxText.text);
		Assert.Equal("7", number.boxRenderer.sprite.name);
		Assert.Equal(BoxType.Wall, wall.type);
		Assert.Null(wall.box);
		Assert.Equal("Wall", Sprite(wall));
		Assert.Equal(BoxType.Tunnel, tunnel.type);
		Assert.Equal("Tunnel", Sprite(tunnel));
		Assert.Equal(BoxType.None, empty.type);
		Assert.Null(empty.box);
		Assert.Null(empty.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(BoxType.Spring, spring.type);
		Assert.Equal("Spring", Sprite(spring));
	}

	[Fact]
	public void SetNumberBringsTheTileOver () {
		BoxHolder from = Holder(0f, 3), to = Holder(2f, 0), tunnel = Holder(4f, 11);
		Transform tile = from.box;

		to.SetNumber(tile);
		// The move has not arrived after 15 frames but has after 31.
		Application.RunFrames(15);
		Assert.NotEqual(to.transform.position, tile.position);
		Application.RunFrames(16);

		Assert.Equal(to.transform.position, tile.position);
		Assert.Equal(BoxType.Number, to.type);
		Assert.Equal("3", to.boxText.text);
		// A tunnel that receives a number keeps its Tunnel type.
		tunnel.SetNumber(tile);
		Assert.Equal(BoxType.Tunnel, tunnel.type);
	}

	[Fact]
	public void TunnelNumberSendsTheTileOutOfTheOtherEnd () {
		BoxHolder from = Holder(0f, 4), entry = Holder(1f, 11), exit = Holder(5f, 12), end = Holder(6f, 0);
		Transform tile = from.box;

		entry.TunnelNumber(tile, end.transform, exit.transform);
		Application.RunFrames(40);

		Assert.Equal(end.transform.position, tile.position);
		// After the tunnel trip the tile is back at the scale Holder gave it.
		Assert.Equal(new Vector3(Helper.stretchWidth, Helper.stretchWidth, 1f), tile.localScale);
		Assert.Same(tile, end.box);
		Assert.Equal(BoxType.Number, end.type);
		// "Box0" is the tile built at x = 0.
		Assert.Contains("movingBox:Box0", log.ToString());
	}

	[Fact]
	public void SpringNumberSetOnceThrowsTheTileToTheNextHolder () {
		BoxHolder from = Holder(0f, 5), spring = Holder(1f, 13, BoxType.Spring), end = Holder(3f, 0);
		Transform tile = from.box;

		spring.SpringNumberSetOnce(tile, end);
		Application.RunFrames(4);
		// Four frames in, the tile is still between the spring at x = 1 and x = 1.5, not yet at
		// the end.
		Assert.InRange(tile.position.x, 1f, 1.5f);
		Application.RunFrames(30);

		Assert.Equal(end.transform.position, tile.position);
		Assert.Same(tile, end.box);
		Assert.Equal(BoxType.Spring, spring.type);
	}

	[Fact]
	public void ClearKeepsTheTypeUnlessAsked () {
		BoxHolder wall = Holder(0f, 10), number = Holder(1f, 2);

		// Without an argument Clear keeps the type; Clear(true) resets it to None and drops the
		// box.
		wall.Clear();
		number.Clear(true);

		Assert.Equal(BoxType.Wall, wall.type);
		Assert.Equal(BoxType.None, number.type);
		Assert.Null(number.box);
	}
}

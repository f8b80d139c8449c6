using UnityEngine;
using Xunit;

public class TutorialPageTests : World {
	[Fact]
	public void ClickHidesTheTutorialPage () {
		GameObject page = new GameObject("TutorialPage");
		GameObject button = new GameObject("Button");
		button.transform.parent = page.transform;
		button.AddComponent<TutorialPage>().tutorialPage = page;
		// The click comes after a frame, as it would in a running scene.
		Application.RunFrames(1);

		button.SendMessage("OnClick");

		Assert.False(page.active);
	}
}

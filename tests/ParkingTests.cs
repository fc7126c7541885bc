/*
 * Checks the parking scripts through ParkingScene, where each Stay frame is half a second: one
 * accepted frame after entry leaves the gauge at a quarter, success fires once, a wrong heading
 * warns, leaving hides the gauge, and the video waits for ad initialization.
 */
using UnityEngine.Advertisements;
using Xunit;

public class ParkingTests
{
	[Fact]
	public void ParkedRightWayForTwoSecondsCompletesLevelOnce()
	{
		var scene = new ParkingScene(5, 180);
		scene.Enter(5);
		Assert.Null(scene.GM.CautionText.text);
		scene.Stay(1);
		Assert.False(scene.GM.parkingImage.activeSelf);
		Assert.Equal("Level Complete", scene.GM.CautionText.text);
		// Clearing the text shows whether further frames would report success again.
		scene.GM.CautionText.text = null;
		scene.Stay(2);
		Assert.Null(scene.GM.CautionText.text);
	}

	[Fact]
	public void WrongHeadingWarnsAndKeepsGauge()
	{
		var scene = new ParkingScene(2, 0);
		scene.Enter(2);
		scene.Car.transform.eulerAngles.y = 90;
		scene.Stay(1);
		Assert.Equal("Park In Reverse", scene.GM.CautionText.text);
		Assert.Equal(0.5f, scene.Gauge);
	}

	[Fact]
	public void LeavingHidesAndResetsGauge()
	{
		var scene = new ParkingScene(0, 0);
		scene.Enter(3);
		scene.Send("OnTriggerExit");
		Assert.False(scene.GM.parkingImage.activeSelf);
		scene.Enter(1);
		Assert.Equal(0.25f, scene.Gauge);
	}

	[Fact]
	public void VideoWaitsUntilAdServiceIsReady()
	{
		var ads = new ParkingScene(0, 0).Ads;
		// Advertisement state is static, so it is reset here to keep other tests from affecting
		// this one.
		Advertisement.gameId = null;
		Advertisement.shownCount = 0;
		ads.ShowUnityVideo();
		ads.PlayFrame();
		Assert.Equal(0, Advertisement.shownCount);
		Advertisement.Initialize("game", false);
		ads.PlayFrame();
		Assert.Equal(1, Advertisement.shownCount);
	}

	/// <summary>
	/// Accepted level and heading pairs expect a quarter-filled gauge after one frame, rejected
	/// ones an empty gauge.
	/// </summary>
	[Theory]
	[InlineData(1, 90, true)]
	[InlineData(3, 350, true)]
	[InlineData(8, 185, true)]
	[InlineData(9, 160, false)]
	[InlineData(10, 180, false)]
	public void HeadingRulePerLevel(int level, float heading, bool accepted)
	{
		var scene = new ParkingScene(level, heading);
		scene.Enter(1);
		Assert.Equal(accepted ? 0.25f : 0, scene.Gauge);
	}

	[Fact]
	public void OnlyPlayerAfterAllCheckpointsFillsGauge()
	{
		var scene = new ParkingScene(0, 0);
		// The untagged entry and the frame with checkpoints unfinished must add nothing, so only
		// the last frame fills the gauge.
		scene.Car.tag = "Untagged";
		scene.Enter(1);
		scene.Car.tag = "Player";
		scene.GM.CheckPointCounts = 1;
		scene.Stay(1);
		scene.GM.CheckPointDone = 1;
		scene.Stay(1);
		Assert.Equal(0.25f, scene.Gauge);
	}
}

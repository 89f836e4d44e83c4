/*
 * Builds single HUD objects without a level and checks, frame by frame, how the checkpoint text,
 * control switcher, screen anchors, gas pedal and position marker respond.
 */
using UnityEngine;
using Xunit;

public class HudTests {
	
	[Fact]
	public void newCheckpointTextIsRedUntilThirtyFramesPassUnchanged(){
		Play.reset();
		GameObject info = new GameObject("CheckpointsInfo");
		TextMesh text = info.AddComponent<TextMesh>();
		info.AddComponent<CheckpointsInfoScript>();
		GameManager.instance.checkPointInfo = "1/4";
		// Thirty frames after the info changes, the text is still red; the next frame turns it
		// white.
		Play.frames(30);
		Assert.Equal("1/4", text.text);
		Assert.Equal(Color.red, text.color);
		Play.frames(1);
		Assert.Equal(Color.white, text.color);
	}
	
	[Fact]
	public void theControlsShowTheWheelOrTheButtonsAsSet(){
		Play.reset();
		GameSettings.setControlType(GameSettings.controlType.STEERING_WHEEL);
		ControlTypeSwitcher switcher = new GameObject("Controls").AddComponent<ControlTypeSwitcher>();
		switcher.steeringWheel = new GameObject("SteeringWheel");
		switcher.leftRightButtons = new GameObject("LeftRightButtons");
		Play.frames(1);
		Assert.True(switcher.steeringWheel.activeSelf);
		Assert.False(switcher.leftRightButtons.activeSelf);
		GameSettings.setControlType(GameSettings.controlType.SIMPLE_STEERING);
		// The switcher follows a setting changed while it runs, within forty frames.
		Play.frames(40);
		Assert.False(switcher.steeringWheel.activeSelf);
		Assert.True(switcher.leftRightButtons.activeSelf);
		GameSettings.setControlType(GameSettings.controlType.DOUBLE_BUTTONS);
		Play.frames(40);
		// Double buttons hide the left and right buttons.
		Assert.False(switcher.leftRightButtons.activeSelf);
	}
	
	[Fact]
	public void anAnchorPutsItsObjectAtTheRightOrLeftEdge(){
		Play.reset();
		GameUIAnchor right = new GameObject("Right").AddComponent<GameUIAnchor>();
		right.right = true;
		right.transform.position = new Vector3(0, 2, 3);
		GameUIAnchor left = new GameObject("Left").AddComponent<GameUIAnchor>();
		left.left = true;
		Play.frames(1);
		// The right edge is half the 1920 by 1080 aspect, 1920 / 1080 / 2 ≈ 0.889. The left edge
		// is its negative, and y is kept.
		Assert.Equal(1920f / 1080 / 2, right.transform.position.x, 5);
		Assert.Equal(2, right.transform.position.y);
		Assert.Equal(-1920f / 1080 / 2, left.transform.position.x, 5);
	}
	
	[Fact]
	public void thePedalsSetTheirFlagsAndTheGasPedalShrinksAtFullForward(){
		Play.reset();
		InputManager.gasPedal = false;
		InputManager.reversePedal = false;
		GameUIEventController controller = new GameObject("UI").AddComponent<GameUIEventController>();
		controller.gasPedal();
		controller.reversePedal();
		Assert.True(InputManager.gasPedal && InputManager.reversePedal);
		GasPedalScript pedal = new GameObject("GasPedal").AddComponent<GasPedalScript>();
		InputManager.forward = 1;
		Play.frames(1);
		// Full forward shrinks the pedal to 0.8; half forward gives back the full scale of 1.
		Assert.Equal(0.8f, pedal.transform.localScale.x);
		InputManager.forward = 0.5f;
		Play.frames(1);
		Assert.Equal(1f, pedal.transform.localScale.x);
	}
	
	[Fact]
	public void aPositionMarkerGrowsTowardItsTargetThenTurnsBack(){
		Play.reset();
		PositionAnimationScript marker = new GameObject("Marker").AddComponent<PositionAnimationScript>();
		Play.frames(22);
		float grown = marker.transform.localScale.x;
		// After 22 frames the scale is near 1.5; one frame later it has started shrinking.
		Assert.InRange(grown, 1.45f, 1.5f);
		Play.frames(1);
		Assert.True(marker.transform.localScale.x < grown);
	}
}

using UnityEngine;
using Xunit;

public class JobTests {

	[Fact]
	public void CheckpointZeroScoresOnLevelThree() {
		Engine.scenes = n => { };
		Application.LoadLevel(3);
		Engine.Step(0);
		GameObject[] arrows = { new GameObject("Arrow0"), new GameObject("Arrow1") };
		arrows[1].SetActive(false);
		GameObject popUp = new GameObject("PopUp");
		popUp.AddComponent<Animation>();
		GameObject vehicle = new GameObject("Vehicle");
		JeepDetection jeep = vehicle.AddComponent<JeepDetection>();
		jeep.popUp = popUp;
		jeep.arrows = arrows;
		GameObject zero = new GameObject("0"), one = new GameObject("1");
		zero.AddComponent<BoxCollider>();
		one.AddComponent<BoxCollider>().enabled = false;
		Engine.Step(0);
		vehicle.SendMessage("OnTriggerEnter", zero.GetComponent<BoxCollider>());
		Assert.Equal(50, PlayerPrefs.GetInt("Cash"));
		Assert.Equal("popUP", popUp.animation.playing);
		Assert.False(zero.activeSelf);
		Assert.True(one.GetComponent<BoxCollider>().enabled);
		Assert.True(arrows[1].activeSelf);
	}
}

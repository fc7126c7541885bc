/*
 * Replays one parking attempt without the engine: the constructor builds the objects the scripts
 * read and sends their Start messages, then Enter, Stay and Send deliver trigger messages that
 * carry the car's collider, printing the gauge each frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Plays the engine's part: builds the scene the scripts expect and sends them its messages.
public class ParkingScene
{
	public GameManager GM = new GameObject("GameManager").AddComponent<GameManager>();
	public GameObject Car = new GameObject("Car") { tag = "Player" }, EndPoint = new GameObject("EndPoint");
	public UnityAdsSample Ads = new GameObject("Ads").AddComponent<UnityAdsSample>();

	public ParkingScene(int level, float heading)
	{
		GM.parkingImage = new GameObject("ParkingImage");
		GM.parkingImage.AddComponent<Image>();
		GM.CautionText = new GameObject("CautionText").AddComponent<Text>();
		GM.CurrentLevel = level;
		GM.SelectedVehicle = Car;
		Car.transform.eulerAngles.y = heading;
		Car.AddComponent<Collider>();
		EndPoint.AddComponent<EndPointCollision>();
		// The stub runs no lifecycle, so Start must be sent by hand before any trigger message
		// arrives.
		EndPoint.SendMessage("Start");
		Ads.gameObject.SendMessage("Start");
	}

	public void Enter(int frames)
	{
		Send("OnTriggerEnter");
		Stay(frames);
	}

	public float Gauge => GM.parkingImage.GetComponent<Image>().fillAmount;

	public void Send(string message) => EndPoint.SendMessage(message, Car.GetComponent<Collider>());

	public void Stay(int frames)
	{
		// Each frame counts as half a second of game time, so Enter(6) in Main covers three
		// seconds.
		Time.deltaTime = 0.5f;
		for (int frame = 0; frame < frames; frame++)
		{
			Send("OnTriggerStay");
			Console.WriteLine($"gauge {Gauge}, caution: {GM.CautionText.text}");
		}
	}

	static void Main(string[] args)
	{
		// Expects the level and the heading in degrees as the first two arguments.
		var scene = new ParkingScene(int.Parse(args[0]), float.Parse(args[1]));
		scene.Enter(6);
		scene.Send("OnTriggerExit");
		Console.WriteLine($"left: gauge {scene.Gauge}");
		scene.Ads.ShowUnityVideo();
		scene.Ads.PlayFrame();
	}
}

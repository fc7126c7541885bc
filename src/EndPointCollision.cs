/*
 * Trigger zone that ends a parking level. While the player stays inside with every checkpoint done
 * and an accepted heading, a UI image fills over about two seconds, then GameManager.LevelSuccess
 * runs once. Leaving the zone resets the fill.
 */
using UnityEngine;

public class EndPointCollision : MonoBehaviour
{

	GameManager GM;

	public GameObject parkingImage;


	bool isDone = false;
	float curr_time = 0.0f;

	// Use this for initialization
	void Start()
	{
		// Needs a scene object named "GameManager". The next line replaces any parkingImage set in
		// the inspector.
		GM = GameObject.Find("GameManager").GetComponent<GameManager>();
		parkingImage = GM.parkingImage;
	}

	// Update is called once per frame
	void Update()
	{

	}

	void OnTriggerEnter(Collider ColObj)
	{
		if (ColObj.tag == "Player")
		{
			print("Enter in endpoint");
			parkingImage.GetComponent<UnityEngine.UI.Image>().fillAmount = 0;
			parkingImage.SetActive(true);
		}
	}

	bool CheckAngles()
	{
		if (GM.CurrentLevel == 0 || GM.CurrentLevel == 1)
		{
			return true;
		}
		if (GM.CurrentLevel == 2 || GM.CurrentLevel == 3 || GM.CurrentLevel == 4 || GM.CurrentLevel == 7 || GM.CurrentLevel == 6)
		{
			// DeltaAngle maps yaw to -180..180, so 350 becomes -10 and passes.
			float forwardAngle = Mathf.DeltaAngle(0f, GM.SelectedVehicle.transform.eulerAngles.y);
			if (forwardAngle > -15 && forwardAngle < 15)
			{
				return true;
			}
		}
		if (GM.CurrentLevel == 5 || GM.CurrentLevel == 9 || GM.CurrentLevel == 8)
		{
			// Raw yaw is used here, so only headings strictly between 170 and 190 pass.
			if (GM.SelectedVehicle.transform.eulerAngles.y > 170 && GM.SelectedVehicle.transform.eulerAngles.y < 190)
			{
				return true;
			}
		}
		// in all other situation show Park In Reverse
		GM.CautionText.gameObject.SetActive(true);
		// Levels not listed above, such as 10, always end up here.
		GM.CautionText.text = "Park In Reverse";
		return false;
	}


	void OnTriggerStay(Collider ColObj)
	{
		if (ColObj.tag == "Player" && GM.CheckPointDone == GM.CheckPointCounts)
		{
			print("Enter in end point Collision");
			print("car angle " + GM.SelectedVehicle.transform.eulerAngles.y);
			if (CheckAngles())
			{
				print("CheckAngles ");
				if (isDone == false)
				{
					print("LEVELSUCESSSCHECKKK");

					// Fill is curr_time / 2 and reaches 1 near two seconds. isDone then stops any
					// repeat of LevelSuccess.
					if (curr_time <= 2)
					{
						curr_time += Time.deltaTime;
						parkingImage.GetComponent<UnityEngine.UI.Image>().fillAmount = (curr_time / 2);
					}
					else
					{
						curr_time = 2;
						parkingImage.GetComponent<UnityEngine.UI.Image>().fillAmount = (curr_time / 2);
						parkingImage.SetActive(false);
						isDone = true;
						GM.LevelSuccess();

					}
				}

			}
		}
	}

	void OnTriggerExit(Collider colobj)
	{
		if (colobj.tag == "Player")
		{
			// isDone is not reset, so a finished level never completes again.
			curr_time = 0;
			parkingImage.GetComponent<UnityEngine.UI.Image>().fillAmount = (curr_time / 2);
			parkingImage.SetActive(false);
		}
	}
}

/*
 * Holds the level, checkpoint counts and UI objects the parking scripts share, and shows the
 * completion message.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{

	public GameObject parkingImage, SelectedVehicle;
	public UnityEngine.UI.Text CautionText;
	public int CurrentLevel, CheckPointDone, CheckPointCounts;

	public void LevelSuccess()
	{
		CautionText.gameObject.SetActive(true);
		CautionText.text = "Level Complete";
	}
}

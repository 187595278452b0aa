/*
 * Ranks the player among the cars and moves one progress marker per car up a vertical bar. While
 * gameState is 0, Update counts how many opponents are behind the player to set
 * Constant_Init.playerPosition. It then places each marker by its share of the level's distance
 * from Monitor.delegateObject.plrDistances. Start, OnEnable and level loads put the markers back
 * at a bottom y held in a static field shared by all instances.
 */
using System;
using UnityEngine;

[Serializable]
public class positiontracker1 : MonoBehaviour
{

	public RectTransform[] CarColor;

	RectTransform rectTransform;

	float maxLengthForIndicator;

	[NonSerialized]
	static int firstTimeFlag;
	[NonSerialized]
	static float initialValue;

	public void Start()
	{
		rectTransform = this.GetComponent<RectTransform>();

		maxLengthForIndicator = 290f;

		if (firstTimeFlag == 0) {
			firstTimeFlag = 1;
			initialValue = -320;
		}

		// One marker per car: indices 0 to 3 for opponents and 4 for the player.
		for (int i = 0; i < Constant_Init.noOfCars; i++) {
			Vector2 carPosition = CarColor[i].anchoredPosition;
			carPosition.y = initialValue;
			CarColor[i].anchoredPosition = carPosition;
		}
	}

	public void OnEnable()
	{
		Reset();
	}

	public void OnLevelWasLoaded(int level)
	{
		Reset();
	}

	public void Reset()
	{
		for (int i = 0; i < CarColor.Length; i++) {
			Vector2 carPosition = CarColor[i].anchoredPosition;
			carPosition.y = initialValue;
			CarColor[i].anchoredPosition = carPosition;
		}
	}

	public void Update()
	{
		if (Constant_Init.gameState == 0) {
			int position = Constant_Init.noOfCars;

			// Position starts at last place and drops by one for each opponent strictly behind the
			// player, and ties are skipped. With 5 cars and two opponents behind, the player is
			// 3rd.
			for (int i = 0; i < Constant_Init.cPlayerDistanceCrossed.Length; i++) {
				if (Constant_Init.cPlayerDistanceCrossed[i] == Constant_Init.playerDistanceCrossed) {
					continue;
				}

				if (!(Constant_Init.cPlayerDistanceCrossed[i] >= Constant_Init.playerDistanceCrossed)) {
					position--;
				}
			}

			Constant_Init.playerPosition = position;
		}

		this.updatePositionTracker(0, (int) Constant_Init.cPlayerDistanceCrossed[0]);
		this.updatePositionTracker(1, (int) Constant_Init.cPlayerDistanceCrossed[1]);
		this.updatePositionTracker(2, (int) Constant_Init.cPlayerDistanceCrossed[2]);
		this.updatePositionTracker(3, (int) Constant_Init.cPlayerDistanceCrossed[3]);
		this.updatePositionTracker(4, (int) Constant_Init.playerDistanceCrossed);
	}

	public void updatePositionTracker(int carNumber, int checkpointCrossed)
	{
		if (Constant_Init.TotalTrackLength == 0 || checkpointCrossed < 0) {
			return;
		}

		// Once a marker reaches 290 in local y, it is pinned there instead of being placed by
		// distance.
		if (CarColor[carNumber].localPosition.y >= maxLengthForIndicator) {
			Vector3 carPosition = CarColor[carNumber].localPosition;
			carPosition.y = maxLengthForIndicator;
			CarColor[carNumber].localPosition = carPosition;
		} else {
			// For example, a 600 high bar, 500 covered and a level length of 1000 move the marker
			// 283 units, so it sits at -300 + 283 + 5 = -12 from the bar's centre.
			int progressIndicatorMovement = (int) (rectTransform.sizeDelta.y * checkpointCrossed * 0.945f / Monitor.delegateObject.plrDistances[Constant_Init.LevelSelection - 1]);

			Vector2 carPosition = CarColor[carNumber].anchoredPosition;
			carPosition.y = -rectTransform.sizeDelta.y / 2 + progressIndicatorMovement + 5;
			CarColor[carNumber].anchoredPosition = carPosition;
		}
	}
}

/*
 * Branches on a finishing position from 1 to 4, with an empty body for each.
 */
using UnityEngine;

public class GeneralEndOfRaceCS : MonoBehaviour {


	void RaceFinished (int positionFinished) {
		
		if(positionFinished == 1)
		{
		}
		
		if(positionFinished == 2)
		{
		}
		
		if(positionFinished == 3)
		{
		}
		
		if(positionFinished == 4)
		{
		}

	}
}

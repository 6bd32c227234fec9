using UnityEngine;
using System.Collections;



using UnityEngine.Advertisements;
//use Unity ads

public class AdsW8 : MonoBehaviour {

	private string gameId = "YOUR_UNITY_ADS_GAME_ID"; //productId

	// Use this for initialization
	IEnumerator Start () {
		Advertisement.Initialize(gameId, false);
		//asi se inicia y la publicidad que queremos que salga DEBE DE DECIR EL SHOW OPTIONS, es el pause
		
		while (!Advertisement.isReady ("defaultVideoAndPictureZone")) yield return null;
		Advertisement.Show("defaultVideoAndPictureZone",new ShowOptions {
						pause = true});
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

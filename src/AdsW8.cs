using UnityEngine;



using UnityEngine.Advertisements;
//use Unity ads

public class AdsW8 : MonoBehaviour {

	private string gameId = "YOUR_UNITY_ADS_GAME_ID"; //productId

	// Use this for initialization
	void Start () {
		Advertisement.Initialize(gameId, false);
		//asi se inicia y la publicidad que queremos que salga DEBE DE DECIR EL SHOW OPTIONS, es el pause
		
		Advertisement.Show("defaultVideoAndPictureZone",new ShowOptions {
						pause = true});
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

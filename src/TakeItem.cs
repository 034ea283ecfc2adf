/*
 * Runs a timed handover when the player walks into this object's trigger: it faces the player,
 * shows a help or thanks line, then chains Invoke calls. These freeze the player, play give and
 * take animations, move the held item into this object's hand point, show thanks, enable confetti
 * and finally report level completion. isItemRecieved gates the chain to one handover.
 */
using UnityEngine;
using UnityEngine.UI;

public class TakeItem : MonoBehaviour {

	public GamePlayController gpController;
	public GameObject HandGrabPoint;
	public GameObject DialogBox;
	public Text Dialog;
	public bool isItemRecieved;
	public string ThanksText;
	public string HelpText;
	public GameObject Confetti;
	// Use this for initialization
	void Start () {
		if (Confetti)
			Confetti.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other){
		if(other.gameObject.CompareTag("Player")){
			transform.LookAt (gpController.ThirdPerson.transform);
			DialogBox.SetActive (true);
			if (isItemRecieved) {
				Dialog.text = ThanksText;
			} else {
				//Show Dialog to take item
				Dialog.text = HelpText;
			}

			// This fires 0.8 s later even if the player has left, but does nothing unless an item
			// is in hand and none was received.
			Invoke ("GiveItem", 0.8f);
		}
	}
	void OnTriggerExit(Collider other){
		if(other.gameObject.CompareTag("Player")){
			DialogBox.SetActive (false);
		}
	}
	public void GiveItem(){
		
		//Check if Character has any Item in hand
		if (!isItemRecieved && gpController.Levels [gpController.currentLevel].CharacterHand.transform.childCount > 0) {
			
			//Stop Player Movement
			gpController.ThirdPerson.GetComponent<Animator> ().enabled = false;
			// Kinematic keeps physics from moving the player during the handover.
			gpController.ThirdPerson.GetComponent<Rigidbody> ().isKinematic = true;

			//Start Animation for Character and this BOY
			gpController.ThirdPerson.transform.LookAt (transform);
			gpController.Levels [gpController.currentLevel].Character.GetComponent<Animator> ().SetBool ("GiveItem", true);
			this.GetComponent<Animator> ().SetBool ("TakeItem", true);
			// Set before the delayed steps so re-entering cannot start a second handover.
			isItemRecieved = true;
			Invoke ("GrabItem",0.5f);
		}
	}
	public void GrabItem(){
		
		GameObject Itemobj = gpController.Levels [gpController.currentLevel].CharacterHand.transform.GetChild (0).gameObject;
		Itemobj.transform.SetParent (HandGrabPoint.transform);
		Itemobj.transform.localPosition = new Vector3 (0, 0, 0);
		Itemobj.transform.localRotation = Quaternion.Euler (0, 0, 0);
		Invoke ("Talking", 2.5f);
	}
	public void Talking(){
		
		DialogBox.SetActive (true);
		Dialog.text = ThanksText;

		//Confetti Particles
		Invoke("ConfettiParticles",1.5f);

	}
	public void ConfettiParticles(){
		if (Confetti)
			Confetti.SetActive (true);
		// From GiveItem to LevelComplete the delays add up to 0.5 + 2.5 + 1.5 + 1.5 = 6 s.
		Invoke ("LevelComplete", 1.5f);
	}
	public void LevelComplete(){
		gpController.LevelComplete ();
	}
}

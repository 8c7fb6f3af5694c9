/*
 * Two seconds after Start, sets recomecarButton active or inactive according to escondeOuMostra.
 */
using UnityEngine;

public class FailAfterSeconds : MonoBehaviour {

	public GameObject recomecarButton;
	public bool escondeOuMostra;

	void Start(){
		Invoke ("coloca", 2);
	}
		
	private void coloca(){
		recomecarButton.SetActive (escondeOuMostra);
	}
}

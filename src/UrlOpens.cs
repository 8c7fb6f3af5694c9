/*
 * Passes the given link string unchanged to Application.OpenURL when abrirURL is called.
 */
using UnityEngine;

public class UrlOpens : MonoBehaviour {

	public void abrirURL(string urlLink){
		
		Application.OpenURL (urlLink);
	}
}

using UnityEngine;


/**
 * Classe que permitie movimentar o objeto em uma cena (esquerda ou direita) 
 * 
 * @version 0.3
 */
public class MoveIronManDireita : MonoBehaviour {

	/// <summary>
	/// Static, so every left and right button moves the same offset. Start sets it back to zero.
	/// </summary>
	private static int novoX = 0;
	public GameObject ironMan;
	public GameObject botao;
	public int velocidade;

    /// <summary>
    /// Start is called on the frame when a script is enabled just before
    /// any of the Update methods is called the first time.
    /// </summary>
	void Start(){
		novoX = 0;
	}

    /// <summary>
    /// OnMouseOver is called when the mouse hovers over the GUIElement or Collider.
    /// </summary>
	void OnMouseOver(){
		// The direction comes from the button's object name, so renaming either object stops it
		// from moving anything.
		if (botao.name == "btright") {
			novoX += velocidade;
			// The position is local to the parent at y -55, and it moves by velocidade on every
			// frame the pointer stays over the button.
			ironMan.transform.position = ironMan.transform.parent.TransformPoint(novoX,-55 ,0);
		} else if (botao.name == "btleft") {
			novoX -= velocidade;
			ironMan.transform.position = ironMan.transform.parent.TransformPoint(novoX, -55, 0);
		}
	}




}

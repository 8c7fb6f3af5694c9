using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Classe que controla a senha da maleta na interativa da interativa de multimídia, chamada de InterativaMaleta.
/// 
/// @version 0.3
/// </summary>
public class InterativaMaleta : MonoBehaviour {

    /// <summary>
    /// Contador que determina qual cena atual da senha.
    /// </summary>
    static int contador = 0;

    /// <summary>
    /// Objetos Text da canvas na interativa de multimídia com a chamada de InterativaMaleta. São 4 campos de senha, com os 4 textos.
    /// </summary>
	public Text meuTexto;
	/// <summary>
	/// Fields 1 to 3 take the 2nd to 4th entries.
	/// </summary>
	public Text meuTexto1;
	public Text meuTexto2;
	public Text meuTexto3;

    /// <summary>
    /// Palavras-chaves de cada um dos 4 campos.
    /// </summary>
	public string palavraChave;
	/// <summary>
	/// Each key must exactly match the string that its button sends.
	/// </summary>
	public string palavraChave1;
	public string palavraChave2;
	public string palavraChave3;

    /// <summary>
    /// Método que é chamado ao clicar em algum botão da canvas na interativa de multimídia com a chamada de InterativaMaleta.
    /// Esse método é chamado para o primeiro campo de senha, verifica se atual cena é a primeira senha. Se sim, coloca a variável ("palavra")
    /// no campo da cena, depois verifica se está de acordo com a palavra chave específica. Se não, vai para cena de fail.
    /// </summary>
    /// <param name="tecla">Tecla.</param>
	public void insereTecla (string tecla){
		// The static contador ties the four fields together: each method only works when the count
		// matches its place, so input out of order is ignored.
		if (contador == 0) {
			contador = 1;
			// The shown text is the key that was pressed; it is compared as a whole string.
			meuTexto.text = tecla;

			if (meuTexto.text != palavraChave) {
                GameQuizManager.instance.GoFail() ;
				// A wrong entry resets the sequence, but the texts already entered stay on screen.
				contador = 0;
			}
						
		} 
	}

    /// <summary>
    /// Método que é chamado ao clicar em algum botão da canvas na interativa de multimídia com a chamada de InterativaMaleta.
    /// Esse método é chamado para o segundo campo de senha, verifica se atual cena é a segunda senha. Se sim, coloca a variável ("palavra")
    /// no campo da cena, depois verifica se está de acordo com a palavra chave específica. Se não, vai para cena de fail.
    /// </summary>
    /// <param name="tecla1">Tecla.</param>
	public void insereTecla1 (string tecla1){
		if (contador == 1) {
			// Moves forward even before the check; a wrong entry sets it back to 0 below.
			contador = 2;
			// The second field takes the entry only after the first one was right.
			meuTexto1.text = tecla1;

			if (meuTexto1.text != palavraChave1) {
                GameQuizManager.instance.GoFail();
				contador = 0;
			}

		} 
	}

    /// <summary>
    /// Método que é chamado ao clicar em algum botão da canvas na interativa de multimídia com a chamada de InterativaMaleta.
    /// Esse método é chamado para o terceiro campo de senha, verifica se atual cena é a terceira senha. Se sim, coloca a variável ("palavra")
    /// no campo da cena, depois verifica se está de acordo com a palavra chave específica. Se não, vai para cena de fail.
    /// </summary>
    /// <param name="tecla2">Tecla.</param>
	public void insereTecla2 (string tecla2){
		// The third field only accepts input when the count is at 2.
		if (contador == 2) {
			contador = 3;
			meuTexto2.text = tecla2;

			if (meuTexto2.text != palavraChave2) {
                GameQuizManager.instance.GoFail();
				contador = 0;
			}

		}

	}

    /// <summary>
    /// Método que é chamado ao clicar em algum botão da canvas na interativa de multimídia com a chamada de InterativaMaleta.
    /// Esse método é chamado para o quarto campo de senha, verifica se atual cena é a quarta senha. Se sim, coloca a variável ("palavra")
    /// no campo da cena, depois verifica se está de acordo com a palavra chave específica. Se não, vai para cena de fail.
    /// </summary>
    /// <param name="tecla3">Tecla.</param>
	public void insereTecla3 (string tecla3){
		if (contador == 3) {
			// The count is not moved forward here; the branches below always reset it to 0.
			meuTexto3.text = tecla3;

			if (meuTexto3.text != palavraChave3) {
                GameQuizManager.instance.GoFail();
				contador = 0;

			} else if (meuTexto3.text == palavraChave3) {
                GameQuizManager.instance.GoSuccess();
				contador = 0;
			}
		}
	}

	


}

using UnityEngine;
using UnityEngine.UI;
using Lean.Localization;
/// <summary>
/// Classe que controla a senha insira pelo usuário na interativa de multimídia.
/// 
/// @version 0.2
/// </summary>
public class InterativaTeclado : MonoBehaviour {

    /// <summary>
    /// Objeto Text da canvas na interativa de multimídia com a chamada de InterativaTeclado. 
    /// </summary>
    public Text meuTexto;

    /// <summary>
    /// Palavra-chave em português e inglês.
    /// </summary>
    public string palavraChave;

    /// <summary>
    /// Palavra-chave em português e inglês.
    /// </summary>
    public string palavraChaveEnglish;

    /// <summary>
    /// Método que é chamado ao clicar em algum botão da canvas na interativa de multimídia com a chamada de InterativaTeclado.
    /// Esse método é chamado no clique de colocar a senha, ele irá ler a lingua atual, caso português (no caso, ele irá conferir com palavra chave português),
    /// caso inglês (no caso, ele irá conferir com palavra chave em inglês).
    /// </summary>
    public void confere(){

        //Método da biblioteca Lean Localization que retorna a lingua atual ("Português" ou "English")
        if (LeanLocalization.CurrentLanguage == "Portugues")
        {
            // The typed text is the keys joined in order; it has to match the Portuguese key
            // exactly.
            if (meuTexto.text == palavraChave)
            {
                GameQuizManager.instance.GoSuccess();
            }
            else
            {
                GameQuizManager.instance.GoFail();
            }

        }
        else if (LeanLocalization.CurrentLanguage == "English")
        {
            // In English the separate English key is used.
            if (meuTexto.text == palavraChaveEnglish)
            {
                GameQuizManager.instance.GoSuccess();
            }
            else
            {
                GameQuizManager.instance.GoFail();
            }
        }

    }

    /// <summary>
    /// Método que é chamado ao clicar em algum botão da canvas na interativa de multimídia com a chamada de InterativaTeclado.
    /// Esse método aumenta o texto do campo de senha na cena atual, ou seja, ele acresenta a letra clicada do teclado.
    /// </summary>
    /// <param name="tecla">Tecla.</param>
	public void insereTecla (string tecla){
        // Text only grows, one key at a time. Nothing here deletes input, so one wrong key means
        // the answer can only fail.
        meuTexto.text += tecla;

    }

}

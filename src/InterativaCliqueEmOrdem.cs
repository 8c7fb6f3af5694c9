using UnityEngine;


/// <summary>
/// Classe que é responsável por confirmar a ordem de clique dos objetos na interativa de multimídia
/// 
/// @version 0.3
/// </summary>
public class InterativaCliqueEmOrdem : MonoBehaviour {

    /// <summary>
    /// Contador utilizado para confirmar se ele fez em ordem, ou fez certinho da vez dele.
    /// </summary>
	static int contagem = 0;


    /// <summary>
    /// Método que recebe a ordem que foi enviada no objeto na scene, e confere com a variável da classe,
    /// caso acertou, vai pro próximo, caso contrário, troca de cena para fail
    /// </summary>
    /// <param name="ordem">Ordem do objeto que foi clickado</param>
	public void confereOrdem(int ordem){
		// Static: the counter is shared by all buttons. Button N must be the Nth click.
		contagem++;
		// A right click destroys the button, so it cannot be pressed again.
		if (contagem == ordem && contagem < 4) {
			Destroy (this.gameObject);
		} else if (contagem == 4) {
            GameQuizManager.instance.GoSuccess();
            contagem = 0;
		} else{
            GameQuizManager.instance.GoFail();
            contagem = 0;
        }
	}

}

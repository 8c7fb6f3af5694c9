using UnityEngine;


/// <summary>
/// Classe que controla a interativa das lâminas, em que os objetos devem ser clicados antes do tempo limite.
/// 
/// @version 0.5
/// </summary>
public class InterativaLaminas : MonoBehaviour {

    /// <summary>
    /// Contador que determina quantos GameObject foram clickados.
    /// </summary>
    static int contador = 1;

    /// <summary>
    /// Tempo que até o Fail.
    /// </summary>
    public float tempoParaFail;

    /// <summary>
    /// Matar ou não matar o personagem da cena após o tempo que o sprite ficará na scene.
    /// </summary>
    private bool killOrDont = true;

    /// <summary>
    /// Each blade sets its own timer; if any blade is still unclicked when its time runs out, the
    /// question fails.
    /// </summary>
    void Start()
    {
        Invoke("waitToDie", tempoParaFail);
    }

    /// <summary>
    /// Método que é invocado após o objeto sumir da tela, caso ele matou não clickando no tempo limite.
    /// </summary>
    void waitToDie(){
        if (killOrDont) {
			// Resets the static count that all blades share before failing.
			contador = 1;
            GameQuizManager.instance.GoFail();    
		}
    }

    /// <summary>
    /// Método que é chamado quando o objeto é clickado.
    /// </summary>
    void OnMouseDown()
    {
        // The count starts at 1, so it reaches 5 after four clicks, e.g. 1 then 2, 3, 4, 5.
        contador++;
        Debug.Log(contador);
        killOrDont = false;
        // Destroying the object also cancels its pending waitToDie.
        Destroy(gameObject);
        if (contador == 5)
        {
			contador = 1;
            GameQuizManager.instance.GoSuccess();
        }
    }

}

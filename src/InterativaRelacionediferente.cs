using UnityEngine;

/// <summary>
/// Classe que controla o jogo de relacione 
/// 
/// @version 0.3
/// </summary>
public class InterativaRelacionediferente : MonoBehaviour {

    /// <summary>
    /// Posição que o retangulo deve estar sobre o objeto.
    /// </summary>
    private int novoY = 73;

    /// <summary>
    /// Contador que determina a ordem dos botões.
    /// </summary>
    private int contadorDeRelacione = 1;

    /// <summary>
    /// Objeto do retangulo que reconhece o botão pressionado.
    /// </summary>
    public GameObject retangulo;

	
    /// <summary>
    /// Este script serve para receber somente a ordem em que ele deve ser clickado.
    /// Caso não seja clickando na ordem, ele irá chamar um método de Fail.
    /// </summary>
    /// <param name="buttonOrder">Button order.</param>
    public void ReceiveName (int buttonOrder){
        // Caso ele pressione na ordem e esteja na ordem -> Vitória
		if (buttonOrder == contadorDeRelacione && contadorDeRelacione < 4) {
			// Starts at 73 and drops 81 each time, e.g. 73, -8, -89.
			novoY -= 81;
			contadorDeRelacione++;
			// Local position, x fixed at -81.
			retangulo.transform.position = retangulo.transform.parent.TransformPoint (-81, novoY,0);
		} else if (buttonOrder == 4 && contadorDeRelacione == 4) {
            GameQuizManager.instance.GoSuccess();
			// Only novoY is reset; the counter stays at 4.
			novoY = 0;
        // Caso ele pressione na ordem e não esteja na ordem -> Fail
        } else {
            // Any button out of order fails.
            GameQuizManager.instance.GoFail();
			novoY = 0;
		}
	}
}

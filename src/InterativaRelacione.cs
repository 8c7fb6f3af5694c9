using UnityEngine;

/// <summary>
/// Classe que controla o draguenrelacione, perdeu o jogo caso a ordem esteja ao contra, ganha caso tenha acertado na ordem.
/// </summary>
public class InterativaRelacione : MonoBehaviour {
	/// <summary>
	/// y of the marker rectangle; each right click moves it 72 down, e.g. 126, 54, -18.
	/// </summary>
	private int novoY = 126;
	private int contadorDeRelacione = 1;
	public GameObject retangulo;


    /// <summary>
    /// Este script serve para receber somente a ordem em que ele deve ser clickado.
    /// Caso não seja clickando na ordem, ele irá chamar um método de Fail.
    /// </summary>
    /// <param name="buttonOrder">Button order.</param>
	public void ReceiveName (int buttonOrder){
        // Caso ele pressione na ordem e esteja na ordem -> Vitória
		if (buttonOrder == contadorDeRelacione && contadorDeRelacione < 5) {
			// Buttons 1 to 4 move the marker. Button 5 then has to come last to win.
			novoY -= 72;
			contadorDeRelacione++;
			// Position is local to the parent, at x 70 and z -10.
			retangulo.transform.position = retangulo.transform.parent.TransformPoint (70, novoY, -10);
		} else if (buttonOrder == 5 && contadorDeRelacione == 5) {
            GameQuizManager.instance.GoSuccess();
			// contadorDeRelacione is not reset here, only novoY.
			novoY = 0;
        // Caso ele pressione na ordem e não esteja na ordem -> Fail
		} else {
            GameQuizManager.instance.GoFail();
			// Any button out of order fails.
			novoY = 0;
        }
			
	}
		
			
}

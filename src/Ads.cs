using System;
using UnityEngine;
using GoogleMobileAds.Api;
using InLocoMedia.Api;

/**
 * Classe com métodos e configurações para os ADS das empresas parceiras (AdColony, AdMob, InLocoMedia, RevMob.
 * 
 * @version 0.1
 */
public class Ads : MonoBehaviour {

    /// <summary>
    /// Only the first Ads in a scene becomes the shared instance; later copies still run their own
    /// Awake and load their own interstitial.
    /// </summary>
    public static Ads instance; 			// instance para mostrar as ADS em uma outra classe ->   Ads.instance.mostraAds()
    private bool developmentEnvironment;	// true -> modo de teste ||| false -> modo de produção para a InLocoMedia
    private InterstitialAd MeuInterstitial;	// objeto global para criar os AdMob no código
    private AdRequest interstitialRequest; 	// request para chamar a função do objeto do AdMob
    /// <summary>
    /// Passed as is to the InLocoMedia init call in Awake.
    /// </summary>
    private string appId = "YOUR_INLOCOMEDIA_APP_ID";	// Id da InLocoMedia utilizada na hora de criar o objeto InLocoMedia
    private bool logsEnabled = true;	// logs enable para mostrar no console log as informações sobre a InLocoMedia (true -> mostra log)
    /// <summary>
    /// Never read in the code shown.
    /// </summary>
    private bool mostrarRevmob;


    /// <summary>
    /// Awake is called when the script instance is being loaded.
    /// </summary>
    void Awake(){
        // preenche a static instance que será utilizada em outra classe
		if (instance == null) {
			// MostraAd reads this in its Start, so the Ads object must run Awake before any scene
			// that shows an ad.
			instance = this;
		}

        // inicializa a InLocoMedia de acordo com as configurações pre setadas na criacao do objeto
        InLocoMediaUnityScript.initInLocoMedia (appId, developmentEnvironment, logsEnabled);

        // cria o objeto do AdMob
        MeuInterstitial = new InterstitialAd ("YOUR_ADMOB_INTERSTITIAL_ID");
        // cria a request para buscar a publicidade no Google
	    interstitialRequest = new AdRequest.Builder().Build();
	    // chama a função que popula o objeto dos AdMob
	    MeuInterstitial.LoadAd(interstitialRequest);
        // registra a função que busca novamente a publicidade caso ocorra algum erro na hora de carregar
        MeuInterstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
        // chama a função que exibe uma mensagem de quando é fechada a janela de publicidade do AdMob
        MeuInterstitial.OnAdClosed += HandleOnAdClosed;

	}

    /// <summary>
    /// Handles the on ad failed to load event.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="args">Arguments.</param>
    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args) {
        // busca novamente por uma publicidade do AdMob
        MeuInterstitial.LoadAd(interstitialRequest);
    }

    /// <summary>
    /// Handles the on ad closed event.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="args">Arguments.</param>
    public void HandleOnAdClosed(object sender, EventArgs args) {
        // After a shown ad is closed a new one is requested, so the next mostraAds call can find
        // one loaded.
        Debug.Log ("fechou admob");
        // busca novamente por uma publicidade do AdMob
        MeuInterstitial.LoadAd(interstitialRequest);
    }


    /// <summary>
    /// Mostraas the ads.
    /// </summary>
    public void mostraAds(){
        // serve o valor booleando de true caso o objeto do AdMob esteja cachiado com alguma publicidade do próprio
        if (MeuInterstitial.IsLoaded ()) {
            // caso esteja recheado de propaganda, ela irá mostrar para o usuário
            MeuInterstitial.Show ();
        } else { // caso o AdMob não esteja recheado, o objeto irá buscar novamente uma publicidade
		    // If nothing is ready this call shows nothing; the ad loaded here is only shown on a
		    // later call.
		    MeuInterstitial.LoadAd (interstitialRequest);
        }
    }

    /// <summary>
    /// OnDestroy solta e destrói o interstitial deste objeto.
    /// </summary>
    void OnDestroy(){
        MeuInterstitial.OnAdFailedToLoad -= HandleOnAdFailedToLoad;
        MeuInterstitial.OnAdClosed -= HandleOnAdClosed;
        MeuInterstitial.Destroy();
    }



}

/*
 * Drives the quiz manager, the plain buttons, the timers, the ads and the localized text, each
 * test building its objects through the Cena base class. The quiz tests check which question
 * Mostrada names and which scene CenaCarregada holds after each call; the others check active
 * flags and text written to the output.
 */
using System.Collections.Generic;
using Lean.Localization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The quiz flow, the plain buttons, the ads and the localized text.
/// </summary>
public class QuizTests : Cena
{
	[Fact]
	public void Quiz_shows_the_first_question_then_each_next_and_none_after_the_last(){
		Pergunta();
		var botao = Obj("botao", Pergunta()).AddComponent<basebehaviour>();
		Comeca();
		Assert.Equal("q0", Mostrada);

		Aperta(() => GameQuizManager.instance.GoSuccess());
		Assert.Equal("q1", Mostrada);
		Aperta(() => botao.GoSuccess());
		Assert.Equal("q2", Mostrada);
		Aperta(() => botao.GoSuccess());
		Assert.Null(Mostrada);
	}

	[Fact]
	public void GoFail_loads_Fail_keeps_the_board_and_destroys_what_is_not_kept(){
		var botao = Obj("botao", Pergunta()).AddComponent<basebehaviour>();
		var solto = new GameObject("solto");
		Comeca();

		Aperta(() => botao.GoFail());
		Perdeu();
		Assert.True(solto == null);
		Assert.False(GameQuizManager.instance == null);
	}

	[Fact]
	public void A_second_manager_destroys_itself_keeps_not_its_board_and_the_first_stays(){
		Comeca();
		var primeiro = GameQuizManager.instance;

		// The second manager starts inactive, so it only finds the first instance once it is
		// turned on.
		var outro = Inativo("outro", null);
		var outroBoard = new GameObject("outroBoard");
		outro.AddComponent<GameQuizManager>().questionBoard = outroBoard;
		outro.SetActive(true);
		Espera(0);

		// The newer manager is destroyed and instance still points to the first, and after the
		// restart the new board is gone while the quiz starts at q0.
		Assert.True(outro == null);
		Assert.Same(primeiro, GameQuizManager.instance);
		Recomeca();
		Assert.True(outroBoard == null);
		Assert.Equal("q0", Mostrada);
	}

	[Fact]
	public void Scene_buttons_load_the_named_scene(){
		var cenas = Obj("cenas", Pergunta());
		Comeca();

		// Both scene components load the scene named in the call without changing the question
		// shown.
		Aperta(() => cenas.AddComponent<baseChangeScene>().changeScene("Menu"));
		Assert.Equal("Menu", CenaCarregada);
		Aperta(() => cenas.AddComponent<ChangeSceneOutSide>().changeScene("Creditos"));
		Assert.Equal("Creditos", CenaCarregada);
		Assert.Equal("q0", Mostrada);
	}

	[Fact]
	public void SimplePassFrame_hides_the_frame_and_shows_the_next(){
		var q = Pergunta();
		var anterior = Obj("anterior", q);
		var proximo = Inativo("proximo", q);
		var passa = Obj("botao", q).AddComponent<SimplePassFrame>();
		passa.frameAnterior = anterior;
		Comeca();

		Aperta(() => passa.passaFrame(proximo));
		Assert.False(anterior.activeSelf);
		Assert.True(proximo.activeSelf);
	}

	[Fact]
	public void apaganumero_three_numbers_win_and_the_wrong_button_fails(){
		var q = Pergunta();
		var numeros = new List<apaganumero>();
		for (int i = 0; i < 3; i++) {
			var numero = Obj("numero" + i, q).AddComponent<apaganumero>();
			numero.somenumero = numero.gameObject;
			numeros.Add(numero);
		}
		var errado = Obj("errado", q).AddComponent<apaganumero>();
		Comeca();

		Aperta(() => numeros[0].passaFrame());
		Assert.False(numeros[0].gameObject.activeSelf);
		// The failure sets the count back, so the number already hidden no longer counts.
		Aperta(() => errado.zeraEvaiFail());
		Perdeu();

		// The count was set back by the failure, so three more are needed.
		Aperta(() => numeros[1].passaFrame());
		Aperta(() => numeros[2].passaFrame());
		Assert.Equal("q0", Mostrada);
		// Pressing the first number again counts as the third, which wins.
		Aperta(() => numeros[0].passaFrame());
		Assert.Equal("q1", Mostrada);
	}

	[Fact]
	public void ClickPlay_hides_its_button_and_brings_it_back(){
		var botao = Obj("play", null);
		var play = botao.AddComponent<ClickPlay>();
		play.meuBotao = botao;
		play.tempoParaVoltarBt = 1;

		// The button is hidden at once and active again once tempoParaVoltarBt, here 1s, has
		// passed.
		Aperta(() => play.Press());
		Assert.False(botao.activeSelf);
		Espera(1);
		Assert.True(botao.activeSelf);
	}

	[Fact]
	public void FailAfterSeconds_shows_or_hides_the_restart_button_after_2_seconds(){
		// Both timers control one restart button: the one with escondeOuMostra set shows it after
		// 2s, the other hides it.
		var recomecar = Inativo("recomecar", null);
		var mostra = Inativo("mostra", null);
		var esconde = Inativo("esconde", null);
		var mostrador = mostra.AddComponent<FailAfterSeconds>();
		mostrador.recomecarButton = recomecar;
		mostrador.escondeOuMostra = true;
		esconde.AddComponent<FailAfterSeconds>().recomecarButton = recomecar;
		mostra.SetActive(true);
		Espera(1.9f);
		Assert.False(recomecar.activeSelf);
		Espera(0.2f);
		Assert.True(recomecar.activeSelf);

		esconde.SetActive(true);
		Espera(2.1f);
		Assert.False(recomecar.activeSelf);
	}

	[Fact]
	public void UrlOpens_and_AnimationScript(){
		var storyboard = Inativo("storyboard", null);
		storyboard.AddComponent<Animation>();
		storyboard.AddComponent<AnimationScript>().yourGameObject = storyboard;
		// Turning the storyboard on writes trying to the output.
		Assert.Equal("trying\n", Saida(() => storyboard.SetActive(true)));

		var link = Obj("link", null).AddComponent<UrlOpens>();
		Assert.Contains("OpenURL http://localhost/ajuda", Saida(() => link.abrirURL("http://localhost/ajuda")));
	}

	[Fact]
	public void Ads_shows_an_interstitial_at_MostraAd_and_loads_the_next(){
		// Only the first Ads stays as instance, and a second one does not replace it.
		var ads = Obj("ads", null).AddComponent<Ads>();
		Obj("outras", null).AddComponent<Ads>();
		Assert.Same(ads, Ads.instance);

		// Adding a MostraAd shows an interstitial and writes fechou admob, and the next MostraAd
		// shows another one.
		var primeira = Saida(() => Aperta(() => Obj("mostra", null).AddComponent<MostraAd>()));
		Assert.Contains("Interstitial YOUR_ADMOB_INTERSTITIAL_ID shown", primeira);
		Assert.Contains("fechou admob", primeira);
		var segunda = Saida(() => Aperta(() => Obj("mostra2", null).AddComponent<MostraAd>()));
		Assert.Contains("shown", segunda);
	}

	[Fact]
	public void LeanLocalizedTextArgs_shows_the_phrase_in_the_current_language_or_the_fallback(){
		// The phrase has English and Portugues translations, each with a {0} slot.
		LeanLocalization.Phrases["Pontos"] = new List<LeanTranslation> {
			new LeanTranslation { Language = "Portugues", Text = "Pontos: {0}" },
			new LeanTranslation { Language = "English", Text = "Points: {0}" }
		};
		LeanLocalization.CurrentLanguage = "English";
		var texto = Inativo("texto", null);
		texto.AddComponent<Text>().text = "Pontos";
		var localizado = texto.AddComponent<LeanLocalizedTextArgs>();
		localizado.PhraseName = "Pontos";
		texto.SetActive(true);
		Assert.Equal("Points: {0}", texto.GetComponent<Text>().text);

		// SetArg fills slot 0, so Points: {0} turns into Points: 7.
		localizado.SetArg(7, 0);
		Assert.Equal("Points: 7", texto.GetComponent<Text>().text);

		// For a language with no translation, the text goes back to reading Pontos.
		LeanLocalization.CurrentLanguage = "Espanol";
		localizado.UpdateLocalization();
		Assert.Equal("Pontos", texto.GetComponent<Text>().text);
	}
}

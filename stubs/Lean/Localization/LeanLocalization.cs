// Stand-in for the parts of the Lean Localization asset that src/Lean/Localization uses and
// does not hold, written from their callers.
using System.Collections.Generic;
using UnityEngine;

namespace Lean.Localization
{
	/// <summary>The current language and the translations of each phrase.</summary>
	public static class LeanLocalization
	{
		public static string CurrentLanguage;

		/// <summary>Each phrase name with its translations, one a language.</summary>
		public static readonly Dictionary<string, List<LeanTranslation>> Phrases = new Dictionary<string, List<LeanTranslation>>();
	}

	/// <summary>A script that shows a phrase in the current language.</summary>
	public abstract class LeanLocalizedBehaviour : MonoBehaviour
	{
		[LeanPhraseName]
		public string PhraseName;

		/// <summary>Hands the translation of PhraseName in the current language, or null, to UpdateTranslation.</summary>
		public void UpdateLocalization(){
			List<LeanTranslation> translations;
			LeanLocalization.Phrases.TryGetValue(PhraseName ?? "", out translations);
			UpdateTranslation(translations?.Find(t => t.Language == LeanLocalization.CurrentLanguage));
		}

		public abstract void UpdateTranslation(LeanTranslation translation);

		protected virtual void OnEnable(){
			UpdateLocalization();
		}
	}
}

using UnityEngine;
using System;

namespace Lean.Localization
{
	/// <summary>This class stores information about a single phrase translation for a language, which includes language name, text, and object.</summary>
	[Serializable]
	public class LeanTranslation
	{
		/// <summary>The language name in the format abcd_EF</summary>
		public string Language;
		
		/// <summary>The target text.</summary>
		public string Text;
		
		/// <summary>The target object.</summary>
		public UnityEngine.Object Object;
	}
}

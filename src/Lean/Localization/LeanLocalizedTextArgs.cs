using UnityEngine;
using UnityEngine.UI;
using System;

namespace Lean.Localization
{
	/// <summary>This component allows you to localize a Text component, with support for string formatting arguments.</summary>
	[ExecuteInEditMode]
	[DisallowMultipleComponent]
	[RequireComponent(typeof(Text))]
	public class LeanLocalizedTextArgs : LeanLocalizedBehaviour
	{
		[Tooltip("If PhraseName couldn't be found, this text will be used")]
		public string FallbackText;
		
		/// <summary>The arguments used in the formatted string.</summary>
		[NonSerialized]
		public object[] Args;
		
		/// <summary>This method allows you to set the specified argument, which will be used in the text's formatting operation.</summary>
		public void SetArg(object arg, int index)
		{
			// Check if index is valid
			if (index >= 0)
			{
				// The text is rebuilt only if the array grew or the value changed.
				var dirty = false;
				
				// Make sure the Args array exists, and has enough elements
				if (Args == null)
				{
					// Slots below index start as null, and string.Format prints null arguments as
					// empty text.
					Args  = new object[index + 1];
					dirty = true;
				}
				else if (index >= Args.Length)
				{
					// Growing keeps the existing arguments and adds null slots at the end.
					Array.Resize(ref Args, index + 1);
					dirty = true;
				}
				
				// Does this arg differ from existing?
				if (Args[index] != arg)
				{
					// This compares references, so a boxed value type that is equal but a new
					// object still counts as changed.
					Args[index] = arg;
					
					dirty = true;
				}
				
				// Update text?
				if (dirty == true)
				{
					UpdateLocalization();
				}
			}
		}
		
		public override void UpdateTranslation(LeanTranslation translation)
		{
			var text = GetComponent<Text>();
			
			if (translation != null)
			{
				if (Args != null)
				{
					// If the phrase uses a placeholder with a higher number than Args holds,
					// string.Format throws FormatException.
					text.text = string.Format(translation.Text, Args);
				}
				else
				{
					text.text = translation.Text;
				}
			}
			else
			{
				if (Args != null)
				{
					text.text = string.Format(FallbackText, Args);
				}
				else
				{
					text.text = FallbackText;
				}
			}
		}
		
		protected virtual void Awake()
		{
			// By default the text typed in the editor becomes the fallback.
			if (string.IsNullOrEmpty(FallbackText) == true)
			{
				var text = GetComponent<Text>();
				
				FallbackText = text.text;
			}
		}
	}
}

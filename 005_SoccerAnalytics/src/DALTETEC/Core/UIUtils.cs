using UnityEngine;
using UnityEngine.UI;

namespace DALTETEC.Core{
	/// Utility functions to simplify life for common tasks
	public class UIUtils{
		/// <summary>
		/// restriction: font must have Dynamic Characters option turned ON when adding the font to the game
		/// </summary>
		public static float GetSizeOfText(Text text) {
			// Returns the sum of glyph widths at the text's font size, ignoring kerning, rich text
			// tags and line breaks.
			float totalLength = 0;
			string myString = text.text;
			CharacterInfo characterInfo;
			char c;
			for(int i = 0; i < myString.Length; i ++) {
				c = myString[i];
				// The return value is not checked; a missing glyph adds whatever width
				// characterInfo holds.
				text.font.GetCharacterInfo(c, out characterInfo, text.fontSize);
				totalLength += characterInfo.width;
			}
			return totalLength;
		}
	}
}

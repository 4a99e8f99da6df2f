using System.Collections.Generic;

public enum LanguageCode { English, German, French, Portuguese, Russian, TChinese }

/// <summary>
/// The selected language: its code is also the folder of its textures under Languages/Assets/.
/// English is the only language that the game selects, so it is the only one with texts.
/// </summary>
public class Language
{
	static Dictionary<string, LanguageCode> codes = new Dictionary<string, LanguageCode> {
		{ "EN", LanguageCode.English }
	};

	static Dictionary<string, string> english = new Dictionary<string, string> {
		{ "CLICK_ANYWHERE", "Click anywhere to play" },
		{ "PAR", "Par" },
		{ "BEST", "Best" },
		{ "PRESS_ESC", "Press Esc to pause" }
	};

	static string current = "EN";
	static public bool Selected;

	static public void SwitchLanguage(string code){
		current = code;
		Selected = true;
	}

	static public void resetLanguage(){
		Selected = false;
	}

	static public string getCurrentLanguage(){
		return current;
	}

	static public LanguageCode CurrentLanguage(){
		return codes[current];
	}

	static public string Get(string key){
		return english[key];
	}
}

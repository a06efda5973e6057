/*
 * Chooses a language at startup and fills the UI text labels from the matching text table. Awake
 * registers the static instance and calls _initLang, which takes the code saved in PlayerPrefs or,
 * if none is saved, derives one from the device language. It then passes the code to setLanguage,
 * which builds and fills the chosen LangStore plus an English fallback. Start then runs
 * updateGUILang, and getText checks the chosen table first and the English one second.
 */
using UnityEngine;

public class Lang : MonoBehaviour {
	private LangStore _langProvider;
	private LangStore _fallbackLangProvider;

	public static Lang instance = null;
	public UnityEngine.UI.Text[] txtLangs;
	/// <summary>
	/// Paired by index with txtLangs: label i gets the text for strKey[i], so this array needs at
	/// least as many entries as txtLangs.
	/// </summary>
	public string[] strKey;

	public string defaultLanguageCode = "en";

	private string _langCode = "en";
	public string getLangCode(){
		return _langCode;
	}

	void Awake()
	{
		if (instance == null) {
			instance = this;
		}else if(instance != this)
		{
			Destroy(gameObject);
		}
		_initLang ();
	}

	// Use this for initialization
	void Start () {
		updateGUILang ();
	}

	public void updateGUILang(){
		for (int i = 0; i < txtLangs.Length; i++) {
			_translateTextGUI (i, strKey [i]);
		}
	}

	void _translateTextGUI(int tIndex,string sKey){
		txtLangs [tIndex].text = getText (sKey);
	}

	void _initLang()
	{
		// "unknown" means no code was saved, so the device language decides; a saved code is
		// passed on as is.
		string langcode = PlayerPrefs.GetString ("lang_code","unknown");
		if (langcode == "unknown") {
			langcode =_getLangCodeFromSystemLanguage ();
		}
		setLanguage (langcode);
	}

	string _getLangCodeFromSystemLanguage(){
		string systemLanguage = Application.systemLanguage.ToString();
		string ret = defaultLanguageCode;
		switch (systemLanguage) {
		case "English":
			ret = "en";
			break;
		case "Vietnamese":
			ret = "vi";
			break;
		case "Portuguese":
			ret = "pt";
			break;
		case "Chinese":
			ret = "zh";
			break;
		case "Thai":
			ret = "th";
			break;
		case "German":
			ret = "de";
			break;
		case "Russian":
			ret = "ru";
			break;
		default:
			break;
		}
		return ret;
	}

	void setLanguage(string langCode = "en")
	{
		_langCode = langCode;
		switch (langCode) {
		case "en":
		// Any code not listed here, such as a mistyped saved code, gets the English table, while
		// _langCode still keeps the code exactly as given.
		default:
			_langProvider = new LangEn ();
			break;
		case "vi":
			_langProvider = new LangVi ();
			break;
		case "pt":
			_langProvider = new LangPt ();
			break;
		case "zh":
			_langProvider = new LangZh ();
			break;
		case "th":
			_langProvider = new LangTh ();
			break;
		case "de":
			_langProvider = new LangDe ();
			break;
		case "ru":
			_langProvider = new LangRu ();
			break;
		}
		_langProvider.initLang ();
		_fallbackLangProvider = new LangEn ();
		_fallbackLangProvider.initLang ();
	}

	public string getText(string key)
	{
		if(_langProvider.words.ContainsKey(key))
		{
			return _langProvider.words[key];
		}else if(_fallbackLangProvider.words.ContainsKey(key))
		{
			return _fallbackLangProvider.words[key];
		}
		// Reached only when neither the chosen table nor the English one has the key.
		return "Unknown";
	}
}

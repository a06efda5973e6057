/*
 * Base text table: subclasses fill the public words dictionary in initLang.
 */
using System.Collections.Generic;
using UnityEngine;

public class LangStore
{
	public Dictionary<string, string> words = new Dictionary<string, string> ();
	public LangStore () {
	}

	public virtual void initLang()
	{

	}
}

/*
 * Sets a TextMesh to one of eleven inspector-assigned strings, chosen once at start from the
 * static Data_Settings.languageSet code.
 */
using UnityEngine;

public class Dev_Hut_Translation : MonoBehaviour
{
	/// <summary>
	/// Start writes to this reference without checking it, so it must be assigned in the inspector
	/// or the scene throws on start.
	/// </summary>
	public TextMesh developersHutText;
	/// <summary>
	/// There is one string per language code, read only by the chain in Start.
	/// </summary>
	public string english;
	public string portuguese;
	public string german;
	public string spanish;
	public string polish;
	public string korean;
	public string italian;
	public string french;
	public string russian;
	public string chinese;
	public string japanese;
	
	private void Start()
	{
		// Codes of 0 or below show english and codes of 10 or above show japanese, so every int
		// selects a string; for example -3 gives english and 14 gives japanese.
		if(Data_Settings.languageSet <= 0)
		{
			this.developersHutText.text = this.english;
		}
		else if(Data_Settings.languageSet == 1)
		{
			this.developersHutText.text = this.portuguese;
		}
		else if(Data_Settings.languageSet == 2)
		{
			this.developersHutText.text = this.german;
		}
		else if(Data_Settings.languageSet == 3)
		{
			this.developersHutText.text = this.spanish;
		}
		else if(Data_Settings.languageSet == 4)
		{
			this.developersHutText.text = this.polish;
		}
		else if(Data_Settings.languageSet == 5)
		{
			this.developersHutText.text = this.korean;
		}
		else if(Data_Settings.languageSet == 6)
		{
			this.developersHutText.text = this.italian;
		}
		else if(Data_Settings.languageSet == 7)
		{
			this.developersHutText.text = this.french;
		}
		else if(Data_Settings.languageSet == 8)
		{
			this.developersHutText.text = this.russian;
		}
		else if(Data_Settings.languageSet == 9)
		{
			this.developersHutText.text = this.chinese;
		}
		else if(Data_Settings.languageSet >= 10)
		{
			this.developersHutText.text = this.japanese;
		}
	}
}

// Stand-in for the outside lives code: lives are kept in the PlayerPrefs int "lives".
using UnityEngine;

namespace InitScriptName
{
	public class InitScript
	{
		public void SpendLife(int count) => PlayerPrefs.SetInt("lives", PlayerPrefs.GetInt("lives", 5) - count);
	}
}

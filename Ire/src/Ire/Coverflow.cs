using UnityEngine;

namespace Ire
{
	/// <summary>
	/// Keeps one of its panel's controls in the centre.
	/// </summary>
	public class Coverflow : MonoBehaviour
	{
		public int CenterIndex;

		public void Reset()
		{
			CenterIndex = 0;
		}

		public void ForceRecenter(int index)
		{
			CenterIndex = index;
		}
	}
}

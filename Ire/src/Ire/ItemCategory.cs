namespace Ire
{
	/// <summary>
	/// MATERIAL is 0, so a row without a category reads as a material.
	/// </summary>
	public enum ItemCategory
	{
		MATERIAL,
		BOOK,
		EQUIP
	}
}

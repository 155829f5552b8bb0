/*
 * Two serializable request payloads, each holding a list of item data: one for disassembling
 * items, one for selling them.
 */
namespace WelvaDex
{
    [System.Serializable]
    public class Req_DisAssembleItem
    {

        /// <summary>
        /// A new request starts with an empty list rather than null.
        /// </summary>
        public System.Collections.Generic.List<ItemData> items = new System.Collections.Generic.List<ItemData>();
    }

	[System.Serializable]
	public class Req_ItemSell
	{
		public System.Collections.Generic.List<ItemData> items = new System.Collections.Generic.List<ItemData>();

	}

}

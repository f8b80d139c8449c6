/*
 * Equips the listed item IDs on this object's InvEquipment once at start, adding that component if
 * needed. Unknown IDs are logged, and the script then removes itself.
 */
using UnityEngine;

/// <summary>
/// This example script shows how you can equip 2 or 3 items in one line.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment inv = GetComponent<InvEquipment>();
			if (inv == null) inv = gameObject.AddComponent<InvEquipment>();
			
			int qualityCount = 12;
			
			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int itemID = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(itemID);
				
				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(itemID, baseItem);
					// Random.Range with ints excludes the upper bound, so the quality is one of
					// the values 0 through 11.
					item.quality = (InvGameItem.Quality)Random.Range(0, qualityCount);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					inv.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + itemID);
			}
		}
		// This runs even when itemIDs is null or empty, so the component always goes away after
		// its first Start.
		Destroy(this);
	}
}

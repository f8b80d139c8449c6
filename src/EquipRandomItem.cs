using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// When attached to a object along with an UIButton, will enable you to click on it to equip a random item.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		// Items are drawn only from the first database in InvDatabase.list.
		List<InvBaseItem> bases = InvDatabase.list[0].items;
		if (bases.Count == 0) return;

		int qualityCount = 12;
		int index = Random.Range(0, bases.Count);
		InvBaseItem baseItem = bases[index];
		// The item's index within that list is used as its id.
		InvGameItem item = new InvGameItem(index, baseItem);
		item.quality = (InvGameItem.Quality)Random.Range(0, qualityCount);
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
		equipment.Equip(item);
	}
}

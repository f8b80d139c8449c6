using UnityEngine;

/// <summary>
/// Script added to the attachment points under the character.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	public InvBaseItem.Slot slot;

	GameObject mPrefab;
	GameObject mChild;

	/// <summary>
	/// Attach the specified prefab to this attachment point.
	/// </summary>

	public GameObject Attach (GameObject prefab)
	{
		// If we're re-using the same prefab, no need to discard and create it again
		if (mPrefab != prefab)
		{
			// Remember the prefab
			mPrefab = prefab;

			// Delete the previous child
			if (mChild != null) Destroy(mChild);

			// Instantiate and initialize the child
			if (mPrefab != null)
			{
				Transform t = transform;
				mChild = Instantiate(mPrefab, t.position, t.rotation) as GameObject;
				Transform ct = mChild.transform;
				// After parenting, the local transform is reset so the child sits exactly on the
				// attachment point with unit scale.
				ct.parent = t;
				ct.localPosition = Vector3.zero;
				ct.localRotation = Quaternion.identity;
				ct.localScale = Vector3.one;
			}
		}
		// Returns the existing child when the prefab is the same. Returns null when the prefab is
		// null, after the old child has been destroyed.
		return mChild;
	}
}

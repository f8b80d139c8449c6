/*
 * Tracks one grid cell's row, column and content type, plus the number tile Transform it currently
 * holds, and animates tiles moving into it with iTween. Init turns a level code into a type,
 * keeping the tile only for codes 1 to 9 and otherwise destroying it. The renderer and text are
 * cached lazily from the held box, so every method that swaps box also nulls those caches. Tunnel
 * moves run in two passes: the tile shrinks into this cell, NextTunnel jumps it to the paired
 * tunnel, and a second TunnelNumber call with isSetIn false grows it into the destination. A
 * moving tile never overwrites a special type, meaning anything but None or Number.
 */
using UnityEngine;
using System.Collections;

public class BoxHolder : MonoBehaviour {

	public int row;
	public int column;
	public BoxType type;
	public Transform box;
	private SpriteRenderer _boxRenderer;
	private TextMesh _boxText;

	public SpriteRenderer boxRenderer{
		get{
			// Fetched from box on first use; the `!` test uses Unity's object check, so a nulled
			// or destroyed cache is fetched again.
			if(!_boxRenderer){
				_boxRenderer = box.GetComponent<SpriteRenderer>();
			}
			return _boxRenderer;
		}
	}

	public TextMesh boxText{
		get{
			if(!_boxText){
				_boxText = box.GetComponentInChildren<TextMesh>();
			}
			return _boxText;
		}
	}

	public void Init (int number) {
		// Codes 1 to 9 are number tiles, e.g. 7 sets Number and shows the text "7"; codes 13 and
		// 14 leave type as it already was.
		if(number > 0 && number < 10){
				type = BoxType.Number;
		}else{
			switch (number) {
			case 10:
				type = BoxType.Wall;
				break;
			case 11:
			case 12:
				type = BoxType.Tunnel;
				break;
			case 13:
				break;
			case 14:
				break;
			default:
				type = BoxType.None;
				break;
			}
		}
		
		if(type == BoxType.Number){
			boxText.text = number.ToString();
			boxRenderer.sprite = BoxSprtie.GetNumberSprite(number);
		}else{
			// Non-number cells lose their tile object; a None cell keeps its own sprite, any other
			// type gets its item sprite.
			Destroy(box.gameObject);
			box = null;
			if(type != BoxType.None){
				GetComponent<SpriteRenderer>().sprite = BoxSprtie.GetItemSprite(type);
			}
		}
	}

	/// <summary>
	/// Only drops the reference to the held tile without destroying it; type is reset just when
	/// asked.
	/// </summary>
	public void Clear(bool isClearType = false){ 
		if(isClearType){
			type = BoxType.None;
		}
		box = null;
		_boxText = null;
		_boxRenderer = null;
	}

	//一般數字移動
	public void SetNumber (Transform targetBox) {
		box = targetBox;

		//這兩個都要設null 才能重新猜
		_boxText = null;
		_boxRenderer = null;

		// The tile glides to this cell over 0.5 s while the board already treats it as held here.
		iTween.MoveTo(box.gameObject, iTween.Hash("x", transform.position.x, "y", transform.position.y, "time", 0.5f));

		if(!IsSpecialBox(type)){
			type = BoxType.Number;
		}
	}

	//地道數字移動
	public void TunnelNumber(Transform preBox, Transform nextBox, Transform nextTunnel, bool isSetIn = true){
		// The destination holder takes the tile at once, before any animation finishes.
		nextBox.GetComponent<BoxHolder>().box = preBox;

		//這兩個都要設null 才能重新猜
		nextBox.GetComponent<BoxHolder>()._boxText = null;
		nextBox.GetComponent<BoxHolder>()._boxRenderer = null;

		// Filled only on the first pass, where it becomes the argument iTween hands to NextTunnel.
		Hashtable h = new Hashtable();
		if(isSetIn){
			h.Add("pre", preBox);
			h.Add("next", nextBox);
			h.Add("nextTunnel", nextTunnel);
		}

		// The first pass shrinks the tile to zero while it slides onto this tunnel; the second
		// pass restores a stretchWidth square scale.
		iTween.ScaleTo(preBox.gameObject, iTween.Hash("scale", isSetIn ? Vector3.zero : new Vector3(Helper.stretchWidth, Helper.stretchWidth, 1.0f), "time", 0.25f));

		if(isSetIn){
              iTween.MoveTo(preBox.gameObject, iTween.Hash("x", transform.position.x, "y", transform.position.y, "time", 0.25f, "oncompletetarget", gameObject, "oncomplete", "NextTunnel", "oncompleteparams", h));
		    }else{
			     iTween.MoveTo(preBox.gameObject, iTween.Hash("x", transform.position.x, "y", transform.position.y, "time", 0.25f));
		}

		// Logs the moving tile, since this holder's box is null on the tunnel cell of the first pass.
		Debug.Log("movingBox:" + preBox.name);

		if(!IsSpecialBox(nextBox.GetComponent<BoxHolder>().type)){
			nextBox.GetComponent<BoxHolder>().type = BoxType.Number;
		}
	}

	/// <summary>
	/// Called by iTween when the first pass ends; the tile jumps to the exit tunnel, then the
	/// destination holder runs pass two from there.
	/// </summary>
	void NextTunnel (Hashtable h) {
		Transform pre = (Transform)h["pre"];
		Transform next = (Transform)h["next"];
		Transform nextTunnel = (Transform)h["nextTunnel"];
		pre.position = nextTunnel.position;
		next.GetComponent<BoxHolder>().TunnelNumber(pre, next, nextTunnel, false);
	}

	//彈射連續輸入
	public void SpringNumberSetOnce(Transform box, BoxHolder nextHolder){

		nextHolder.box = box;
		//這兩個都要設null 才能重新猜
		nextHolder._boxText = null;
		nextHolder._boxRenderer = null;
		// A 0.05 s hop to this cell, then SpringNumber on nextHolder carries the tile on in 0.45
		// s, 0.5 s in all like an ordinary move.
		iTween.MoveTo(box.gameObject, iTween.Hash("x", transform.position.x, "y", transform.position.y, "time", 0.05f, "oncompletetarget", nextHolder.transform.gameObject, "oncomplete", "SpringNumber"));
		if(!IsSpecialBox(nextHolder.type)){
			nextHolder.type = BoxType.Number;
		}
	}

	void SpringNumber () {
		// Uses this holder's box, already set by SpringNumberSetOnce before the hop began.
		iTween.MoveTo(box.gameObject, iTween.Hash("x", transform.position.x, "y", transform.position.y, "time", 0.45f));
	}



	//拋物線移動
	IEnumerator ProjectileMotion () {
        // Offsets from the tile's current position to this cell's position.
        float xDiff = transform.position.x - box.transform.position.x;
        float yDiff = transform.position.y - box.transform.position.y;
        Debug.Log ("xDiff: " + xDiff + "; yDiff: " + yDiff);

        float maxFiringHeight = yDiff + 0.12f;
        Debug.Log ("MaxFiringHeight: " + maxFiringHeight);
        float firingAngle = Mathf.Atan2(maxFiringHeight , xDiff);
        firingAngle = Mathf.Atan2(yDiff , xDiff) * 180 / Mathf.PI;
        Debug.Log ("FiringAngle: " + firingAngle);

        float normalizedAngle = firingAngle < 0 ? -1 * firingAngle : firingAngle;

        float projectileVelocity = Mathf.Sqrt(2 * maxFiringHeight * 9.7f) / Mathf.Sin(normalizedAngle);
        float timeOfFlight = ((projectileVelocity * Mathf.Sin(normalizedAngle)) - (yDiff > 0 ? yDiff : -yDiff)) / 9.7f;
        Debug.Log ("Time of Flight: " + timeOfFlight);

        float Vx = projectileVelocity * Mathf.Cos(normalizedAngle);
        float Vy = projectileVelocity * Mathf.Sin(normalizedAngle) - 9.7f * Mathf.Pow (timeOfFlight , 2) / 2;
        Vy = projectileVelocity * Mathf.Sin(normalizedAngle) - 9.7f * timeOfFlight;
        // A helper object is stepped each frame; the tile copies its x and y but keeps its own z.
        Transform projection = new GameObject().transform;
        projection.position = box.transform.position;
        float elapse_time = 0f;
            while (elapse_time < timeOfFlight)
            {
                projection.Translate(Vx * Time.deltaTime, Vy * Time.deltaTime, 0);
                box.transform.position = new Vector3(projection.position.x, projection.position.y, box.position.z);
                elapse_time += Time.deltaTime;
                // Waits one frame, so the loop ends once the summed frame times reach
                // timeOfFlight.
                yield return 1;
            
            } 



    }



    IEnumerator ProjectileMotion2 () {
        float xDiff = transform.position.x - box.transform.position.x;
        float yDiff = transform.position.y - box.transform.position.y;

         float firingAngle = Mathf.Atan2(yDiff , xDiff) * 180 / Mathf.PI;

       
        firingAngle = Mathf.Atan2(transform.position.y, transform.position.x) - Mathf.Atan2(box.transform.position.y, box.transform.position.x);
        Debug.Log ("FiringAngle: " + firingAngle);
        Debug.Log ("Target: " + name);
        Debug.Log ("FiringAngle: " + firingAngle);
        float target_Distance = Vector3.Distance(box.transform.position, new Vector3(transform.position.x, transform.position.y, box.transform.position.z));
        float projectile_Velocity = target_Distance / (Mathf.Sin(2 * firingAngle * Mathf.Deg2Rad) / 9.7f);

        float Vx = Mathf.Sqrt(projectile_Velocity) * Mathf.Cos(firingAngle * Mathf.Deg2Rad);
        float Vy = Mathf.Sqrt(projectile_Velocity) * Mathf.Sin(firingAngle * Mathf.Deg2Rad);
        float flightDuration = target_Distance / (Vx > Vy ? Vx : Vy);
        flightDuration = Mathf.Sin(2 * firingAngle * Mathf.Deg2Rad) / 9.7f;
        Transform projection = new GameObject().transform;
        projection.position = box.transform.position;

        // Facing the target makes the helper's local z point along the path and its local y point
        // up.
        projection.rotation = Quaternion.LookRotation(transform.position - box.transform.position);
        
        
        float elapse_time = 0f;
        while (elapse_time < flightDuration)
        {
            // Vertical speed falls by 9.7 per second of elapsed time, bending the path into an
            // arc.
            projection.Translate(0, (Vy - (9.7f * elapse_time)) * Time.deltaTime, Vx * Time.deltaTime);
            box.transform.position = new Vector3(projection.position.x, projection.position.y, box.position.z);
            elapse_time += Time.deltaTime;
            yield return 1;
        }

       
    }

	public static bool IsSpecialBox(BoxType type){
		// E.g. Wall or Tunnel gives true; None and Number give false.
		return type != BoxType.None && type != BoxType.Number;
	}
}

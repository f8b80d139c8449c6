/*
 * Turns a press and release on this collider into a swipe that is sent to the GameController's
 * MovesTheBoxes. OnMouseDown stores the start position for OnMouseUp to compare, and no swipe is
 * sent while the tutorial, no-moves or pause panel is active.
 */
using UnityEngine;

public class TouchZone : MonoBehaviour {
	
	public GameObject GameController;
	public GameObject TutPage;
	public GameObject NoMoveLeft;
	public GameObject PausePage;
	
	
	private float MouseInitX;
	private float MouseInitY;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		
        
	}
	
	void OnMouseDown(){
		MouseInitX = Input.mousePosition.x;
		MouseInitY = Input.mousePosition.y;
	}
	
	void OnMouseDrag(){ 
		
	}
	
	void OnMouseUp(){ 
		float MouseEndX = Input.mousePosition.x;
		float MouseEndY = Input.mousePosition.y;
		
		float ValX = Mathf.Abs(MouseEndX - MouseInitX);
		float ValY = Mathf.Abs(MouseEndY - MouseInitY);
		
		
		if(TutPage.active == false && NoMoveLeft.active == false && PausePage.active == false){
			// A swipe needs over 50 pixels along the dominant axis. For example, a start of
			// (100,100) and an end of (180,120) give ValX 80 over ValY 20, so direction 0 is sent.
			// Leftward sends 1, upward 2 and downward 3, and equal spans send nothing.
			if (MouseEndX - MouseInitX > 50 && ValX - ValY > 0 ) {
				
				GameController.GetComponent<GameController>().MovesTheBoxes(0);
			}
			else if (MouseInitX - MouseEndX > 50 && ValX - ValY > 0 ) {
				
				GameController.GetComponent<GameController>().MovesTheBoxes(1);
			}
			else if (MouseEndY - MouseInitY > 50 && ValX - ValY < 0 ) {
				
				GameController.GetComponent<GameController>().MovesTheBoxes(2);
			}
			
			else if (MouseInitY - MouseEndY > 50 && ValX - ValY < 0 ) {
				
				GameController.GetComponent<GameController>().MovesTheBoxes(3);
			}
		}
	}
}

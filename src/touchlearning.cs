/*
 * Checks touches every frame and turns a quick, long-enough stroke into a left, right, up or down
 * swipe. It logs the direction and moves the object up 10 units on an up swipe. Start position and
 * time are stored when a touch begins and checked when it ends. Every touch shares these fields,
 * so a new finger overwrites them.
 */
using UnityEngine;

public class touchlearning : MonoBehaviour {
	Vector2 fingerStartPos = Vector2.zero;
	float fingerStartTime = 0.0f;
	bool isSwipe = false;

	// ปรับการต้อง swipe ให้เหมาะสม

	float minSwipeDist  = 20.0f;
	/// <summary>
	/// To count as a swipe, a stroke must end within 0.5 seconds and move more than 20 pixels.
	/// </summary>
	float maxSwipeTime =0.5f ;

	// Update is called once per frame
	void Update () {
		
		//ถ้ามีการ touch

		if(Input.touchCount > 0){
		
			//ตรวจสอบ touch แยกว่ามีกี่ touch
			foreach(var touch in Input.touches ){
			
				//เมื่อนิ้วสัมผัสหน้าจอ
				if(touch.phase == TouchPhase.Began){
					isSwipe = true;
					fingerStartTime = Time.time;
				
					//จุดเริ่มต้นของนั้ว
					fingerStartPos = touch.position;
				

				}

				//ถ้าตอนขยับนิ้ว มีเหตุขัดข้อง กรณีกดทั้งสองนิ้วในการ swipe แยกกัน
				if(touch.phase==TouchPhase.Canceled){

					// Only clears the flag; the next Began sets it again.
					isSwipe=false;
				}


				//ตอนเอานิ้วออก
				if(touch.phase == TouchPhase.Ended){
					//ตัวจับเวลาที่นิ้วประตะหน้าจอนาน
					float gestureTime = Time.time - fingerStartTime;
					//ค่า swipe กรึขนาด เป็น pixel
					float gestureDist = (touch.position - fingerStartPos).magnitude;
				
					//ตรวจสอบการ swipe
					if(isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist){
					
						//เช็คทิศทาง swipe 
						Vector2 direction = touch.position - fingerStartPos;
						Vector2 swipeType = Vector2.zero;


						// The larger axis wins. For example, direction (30, -25) has 30 > 25, so
						// it is a right swipe. A tie goes to the vertical branch.
						if(Mathf.Abs(direction.x) > Mathf.Abs(direction.y)){
						
							swipeType = Vector2.right * Mathf.Sign(direction.x);
						}
						else{
						
							swipeType = Vector2.up * Mathf.Sign(direction.y);
						}

						if(swipeType.x != 0.0f){ 
							if(swipeType.x > 0.0f){
								Debug.Log("swipe_right");
							}
							else{
								Debug.Log("swipe_left");
							}
						
						}


						if(swipeType.y != 0.0f){
							if(swipeType.y > 0.0f){
								Debug.Log("swipe_up");

								//jump
								transform.Translate(0,10,0);


							}else{
								Debug.Log("swipe_down");
							}
						}
					}
						
				
				
				}
				
				
				
				
				
				
			}
		
		
		
		}
		
		
	
	}
}

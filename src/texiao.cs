using UnityEngine;

public class texiao : MonoBehaviour
{
		public int frameNumber = 5;//帧数
		public float speed = 1;
		public int index;
		private float frameRate;
		private float myTime;
		private int Myindex;
		// Use this for initialization
		void Start ()
		{
				frameRate = 1.0f / frameNumber;//将一张图均为5份
		}
	
		// Update is called once per frame
		void Update ()
		{
				myTime += speed * Time.deltaTime;
				Myindex = (int)(myTime * frameNumber);	

				// Wraps the frame count so index stays in 0..frameNumber-1; e.g. frameNumber 5,
				// myTime 1.3 gives Myindex 6 and index 1.
				index = Myindex % frameNumber;//取余后在范围（0，5）内

				renderer.material.mainTextureScale = new Vector2 (frameRate, 1);
				// Each frame shows one horizontal slice of width frameRate; index 2 of 5 gives
				// offset 0.4.
				renderer.material.mainTextureOffset = new Vector2 (index * frameRate, 0f);
		}
}

/*
 * Scrolls the texture sideways by setting its offset to level time times speed, so the offset
 * depends on elapsed time rather than frame count.
 */
using UnityEngine;

public class ScrollBackground : MonoBehaviour
{
	public float speed;

	void Start ()
	{
	
	}
	
	void Update ()
	{
		renderer.material.mainTextureOffset = new Vector2 (Time.timeSinceLevelLoad * speed, 0);
	}
}

using UnityEngine;

public class DinoPlay_RewardMove : MonoBehaviour {
	
    public Vector3 direction;
    public float speed;
	
	// Update is called once per frame
	void Update () {
		// Translate uses local space by default, so direction follows the object's own rotation.
		transform.Translate(direction * speed * Time.deltaTime);
	}
}

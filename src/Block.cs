/*
 * Plays a random hit sound for fast collisions and, on a paired block's first collision, clears
 * isKinematic on both blocks so the physics engine moves them.
 */
using UnityEngine;

public class Block : MonoBehaviour
{
	
	public Main main;
	public GameObject colliderAudio;
    public SpriteObject thisSO;
	public AudioClip hit1;
	public AudioClip hit2;
	public AudioClip hit3;
	public AudioClip hit4;
	public AudioClip hit5;
	public AudioClip hit6;
	public bool    hasCollided;
	int oceRandom;
	
	int collisionThreshold;
	
	
	// Use this for initialization
	void Start ()
	{
		hasCollided = false;//Start by saying we haven't collided with anything
		// Sounds play through the AudioSource on the scene object found by this name.
		colliderAudio = GameObject.Find("asSoundEffect");
		collisionThreshold = 10;
	}
	
	// Called when the we've collided with something
	void OnCollisionEnter(Collision collision)
	{
		// Only impacts with a relative speed of at least 40 on the x or y axis make a sound.
		if(collision.relativeVelocity.x > -40.0f && collision.relativeVelocity.x < 40.0f
		&& collision.relativeVelocity.y > -40.0f && collision.relativeVelocity.y < 40.0f) {
			
		}
		else {
		// The integer Range excludes 7, so 0 to 6 come up, and a roll of 0 plays nothing.
		oceRandom = Random.Range(0, 7);
		switch(oceRandom) {
		case 1: colliderAudio.audio.PlayOneShot(hit1); break;
		case 2: colliderAudio.audio.PlayOneShot(hit2); break;
		case 3: colliderAudio.audio.PlayOneShot(hit3); break;
		case 4: colliderAudio.audio.PlayOneShot(hit4); break;
		case 5: colliderAudio.audio.PlayOneShot(hit5); break;
		case 6: colliderAudio.audio.PlayOneShot(hit6); break;
		}
		}
		
		//transfer gravity
		if(this.thisSO.bPairedBlock && hasCollided==false) {
			this.thisSO.trnMain.rigidbody.isKinematic = false;
			if(this.thisSO.pairedSO.trnMain!=null)
				this.thisSO.pairedSO.trnMain.rigidbody.isKinematic = false;
		}
		
		hasCollided = true;
	}
}

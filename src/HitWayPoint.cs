/*
 * Trigger sensor on the player car that knocks loose light scenery, notices waypoint walls and
 * detects the finish. A lessWeightItem either has its loose children broken off recursively or
 * gets a Rigidbody itself, is pushed along the line from the car scaled by
 * CarController.CurrentSpeed, and charges one debounced hit through HitWalls.HitEffect. The static
 * OnWay flag is true while inside a WayPointWall and drops one second after leaving it.
 */
using UnityEngine;
using System.Collections;

public class HitWayPoint : MonoBehaviour 
{
	private float OBJECT_MASS;
	public static bool OnWay=false;
	private Rigidbody _rigidbody ;
	private HitWalls hitwalls ;
	private CarController carController;  

	void Start()
	{
		// A tiny mass lets small forces fling items far.
		OBJECT_MASS = 0.01F; 
		hitwalls=GetComponentInParent<HitWalls>(); 	
		carController=GetComponentInParent<CarController>(); 
	}

	void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "lessWeightItem" && Constant_Init.gameState == 0)   
		{ 
			// Composite item whose first child has no Rigidbody: the parent is untagged so it
			// triggers once, and its children are broken off instead.
			if (hit.transform.childCount>0 && hit.transform.GetChild (0).rigidbody == null) {
				hit.gameObject.tag = "Untagged";
				SetDestroyItemRecursively (hit.gameObject);
				HandleSoundEffect (hit.transform);
			} else if (hit.transform.rigidbody == null) {
				if (hit.gameObject.GetComponent<DestroyItem> () == null) {
					hit.gameObject.AddComponent<DestroyItem> ();
				}  
				hit.gameObject.AddComponent<Rigidbody> ();
				Rigidbody _rigidbody = hit.gameObject.GetComponent<Rigidbody> ();
				_rigidbody.mass = OBJECT_MASS;
				_rigidbody.WakeUp ();  
				HandleSoundEffect (hit.transform);
				HitEffect (0.4f, hit.transform); 
			}

			// Every lessWeightItem contact reaches this call; HitWalls debounces repeat calls
			// within 0.25 seconds.
			hitwalls.HitEffect ();


		} 

		if(hit.gameObject.tag=="FinishPoint")
		{
			// Untagged first so the finish coroutine starts once.
			hit.gameObject.tag="Untagged"; 
            StartCoroutine(transform.parent.GetComponent<CarUserControl>().ReachedFinishedPoint());
            print("FinishPoint");
		}		
	}
	
	void HandleSoundEffect(Transform hit)
	{
		SoundType soundtype = hit.root.GetComponent<SoundType>();  
		print( "s "+hit.parent );
		if(hit.parent!=null && soundtype!=null) 
		{ 
			if( soundtype.soundEffectType == SoundType.SoundEffectType.blast )
			{
				Monitor.delegateObject.PlaySound();  
			}
			else
			{
				Monitor.delegateObject.PlayMetalSound();
			}
		}
		else
		{
			soundtype = hit.GetComponent<SoundType>();
			if(soundtype!=null)
			{ 
				if( soundtype.soundEffectType== SoundType.SoundEffectType.blast )
				{ 
					Monitor.delegateObject.PlaySound();
				}
				else
				{
					Monitor.delegateObject.PlayMetalSound(); 
				}
			}

		}
	}

  
	/// <summary>
	/// Each Untagged descendant gets DestroyItem, a light Rigidbody and a push, and every branch is
	/// walked whatever its tag.
	/// </summary>
	void SetDestroyItemRecursively(GameObject obj)  
	{ 
		foreach (Transform child in obj.transform)  
		{ 
			if(child.gameObject.tag=="Untagged")
			{
				child.gameObject.AddComponent<DestroyItem>();
				// The lessWeightItem tag comes back one frame later, so broken pieces can trigger
				// this sensor again.
				StartCoroutine( SetTag( child.gameObject ) );
				child.gameObject.AddComponent<Rigidbody>();
				_rigidbody = child.gameObject.GetComponent<Rigidbody>();
				_rigidbody.mass = OBJECT_MASS;
				_rigidbody.WakeUp();    
				HitEffect(0.45f,child.transform); 
			}
			SetDestroyItemRecursively(child.gameObject);    
		}
	}

	IEnumerator SetTag(GameObject obj)
	{  
	yield return null;
		obj.tag = "lessWeightItem";   
	}

	void OnTriggerStay(Collider hit)
	{ 
		if (hit.gameObject.tag == "WayPointWall" && Constant_Init.gameState == 0) { 
			OnWay = true;
		}
	}

	void HitEffect(float factor,Transform hit)
	{
		// Example: speed 50 with factor 0.4 gives a force of 20 away from the car; the upward kick
		// is 3, 4 or 5, as the integer maximum is exclusive.
		float force = carController.CurrentSpeed * factor;
		Vector3 direction = (hit.position - transform.position).normalized;

		hit.rigidbody.AddForce(direction * force );
		hit.rigidbody.AddRelativeForce( Vector3.up* Random.Range(3,6));

		if(hit.gameObject.GetComponent<DestroyItem>()==null)
		{ 
			hit.gameObject.AddComponent<DestroyItem>();

		}
		// Marks the item as hit by the player for DestroyItem.
		hit.gameObject.GetComponent<DestroyItem>().playerHit=1;
	}
	
	/// <summary>
	/// Coroutine so OnWay stays true for one second after leaving the wall.
	/// </summary>
	IEnumerator OnTriggerExit(Collider hit)
	{
		if (hit.gameObject.tag == "WayPointWall" && Constant_Init.gameState == 0) {
			yield return new WaitForSeconds(1); 
			OnWay = false;
		} 

	}

	void Update()   
	{

	}  

}

/*
 * Keeps this camera at its starting offset from a target, easing toward the target's yaw each
 * frame after movement.
 */
using UnityEngine;


    public class FollowCamera : MonoBehaviour {
        public GameObject target;
        Vector3 offset;
        public float damping = 1;
	 
        void Start()
        {
            // The offset is captured once, so the scene's set-up distance and height are kept;
            // target must be assigned before Start.
            offset = target.transform.position - transform.position;
        }
     
        void LateUpdate () 
        {
            float currentAngle = transform.eulerAngles.y;
            float desireAnlge = target.transform.eulerAngles.y;
            // Damping scales the step: with damping 1 at 60 fps, about one sixtieth of the
            // remaining yaw gap closes per frame.
            float angle = Mathf.LerpAngle(currentAngle , desireAnlge , Time.deltaTime * damping);
            
            Quaternion current = Quaternion.Euler(0 , angle ,0);
            
            transform.position = target.transform.position -( (current * offset));
           
           transform.LookAt(target.transform);
        }
        	
    }

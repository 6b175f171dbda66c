/*
 * Moves its Rigidbody2D straight toward Target at a constant speed each physics step, and offers
 * helpers to reparent itself or detach to the scene root.
 */
using UnityEngine;

public class FollowerCharacter : MonoBehaviour
{
    public Transform Target;
    public float speed;

    Vector2 _moveDirection;
    Vector2 _velocity;
    public GameObject myGameObject;
    
    private void FixedUpdate()
    {
        if (Target != null)
        {
            _moveDirection = Target.position - transform.position;
            gameObject.transform.rotation.SetLookRotation(gameObject.transform.up);

            // Normalizing makes speed independent of distance: a target 10 units or 1 unit away
            // both give a velocity of magnitude speed.
            _velocity = _moveDirection.normalized * speed;
            GetComponent<Rigidbody2D>().velocity = _velocity;
        }
        else
        {
            _velocity = Vector2.zero;
        }
    }

    public FollowerCharacter(float newSpeed, Transform newTarget = null)
    {
        speed = newSpeed;
        Target = newTarget;
    }

    public void SetParent(GameObject newParent)
    {
        gameObject.transform.parent = newParent.transform;
        Debug.Log("Follower's Parent: " + gameObject.transform.parent.name);
        // The grandparent is logged only when the new parent itself has a parent.
        if(newParent.transform.parent != null)
        {
            Debug.Log("Follower's Grand parent: " + gameObject.transform.parent.parent.name);
        }
    }

    public void DetachFromParent()
    {
        transform.parent = null;
    }
}

/*
 * Rotates an indicator so its local x axis points at a target, and hides its child objects while
 * the target is within hideDistance.
 */
using UnityEngine;

public class SetinhaAponta : MonoBehaviour
{
    public Transform target;
 
    public float hideDistance;

    void Update()
    {
        var dir = target.position - transform.position;

        if (dir.magnitude < hideDistance)
        {
            SetChildrenActive(false);
        }
        else
        {
            SetChildrenActive(true);
            // Atan2 gives the angle from the x axis, so a target straight above yields 90 degrees.
            float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }
        
    }
    
    private void SetChildrenActive(bool value)
    {
        foreach (Transform child in transform)
        {
            child.gameObject.SetActive(value);
        }
    }
    
}

/*
 * Each frame moves this object toward the target's x and y, keeping its own z; lightSpeed sets how
 * far it moves.
 */
using UnityEngine;

public class playerLight : MonoBehaviour
{
    public Transform target;
    public float lightSpeed;
    private void Start()
    {
        
    }
    private void Update()
    {
        transform.position = Vector3.Slerp(transform.position, new Vector3(target.position.x, target.position.y, transform.position.z), lightSpeed);
    }
}

/*
 * Moves this object along its own forward axis at 30 units per second and destroys it 2 seconds
 * after its first Update.
 */
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;



public class forward : MonoBehaviour
{


    void Start()
    {
    }
    void Update()
    {
        transform.Translate(Vector3.forward * Time.deltaTime * 30);
        Destroy(gameObject, 2f);
    }
}

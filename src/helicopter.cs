/*
 * Orbits this object around the position of CapsulePivot, about the world up axis, at
 * HeliSpeedAccMission degrees per second.
 */
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;

public class helicopter : MonoBehaviour
{
    public GameObject CapsulePivot;
    public GameObject player;
    public float HeliSpeedAccMission;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        transform.RotateAround(CapsulePivot.transform.position, Vector3.up, HeliSpeedAccMission * Time.deltaTime);
    }
}

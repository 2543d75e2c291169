/*
 * Serializable data grouping one cloud's speed, objects and starting local position.
 */
using System;
using UnityEngine;


[Serializable]
public class Cloud 
{
	public float m_MoveSpeed;
	public GameObject m_Cloud;
	public GameObject m_CloudFollower;
	public Vector3 m_OriginalLocalPos;
}

/*
 * Defines a serializable car state sample and a wheel selector whose All equals Front plus Back.
 */
using System;
using UnityEngine;

[System.Serializable]
public struct JCarPoint
{
	public Vector3 pos;
	public Quaternion rot;
	public Vector3 vel;
	public float accel;
	public float steer;
	public int gear;
};

public enum JWheelType {
	Front = 1,
	Back = 2,
	All = 3
};

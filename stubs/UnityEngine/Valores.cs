// Stand-in for the Unity 4 engine (not Unity's code): the value types that the scripts use.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	// Holds Euler angles in degrees, turned as Unity does: about z, then x, then y (a y of 90 faces +X).
	public struct Quaternion
	{
		internal Vector3 angulos;

		public static Quaternion identity { get { return new Quaternion(); } }

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			double ax = q.angulos.x * Math.PI / 180, ay = q.angulos.y * Math.PI / 180, az = q.angulos.z * Math.PI / 180;
			double x = v.x * Math.Cos(az) - v.y * Math.Sin(az), y = v.x * Math.Sin(az) + v.y * Math.Cos(az);
			double y2 = y * Math.Cos(ax) - v.z * Math.Sin(ax), z = y * Math.Sin(ax) + v.z * Math.Cos(ax);
			return new Vector3((float)(x * Math.Cos(ay) + z * Math.Sin(ay)), (float)y2, (float)(z * Math.Cos(ay) - x * Math.Sin(ay)));
		}
	}

	// Only translation and scale: the GUI passes no rotation.
	public struct Matrix4x4
	{
		internal Vector3 t, s;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { t = pos, s = s };
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
}

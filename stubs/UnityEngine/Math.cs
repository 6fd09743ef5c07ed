// Stand-in for the Unity engine's value types and maths, with only the members that src/ calls.
using System;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Color
	{
		public float r, g, b, a;
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		// A Vector3 converts to a Vector2, so this serves both.
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		public static bool operator ==(Rect a, Rect b) => a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
		public static bool operator !=(Rect a, Rect b) => !(a == b);
		public override bool Equals(object other) => other is Rect r && this == r;
		public override int GetHashCode() => (x, y, width, height).GetHashCode();
	}

	public struct Matrix4x4
	{
		float[] cells; // row by row; null reads as all zero, as a default matrix is

		float[] Cells => cells ?? new float[16];
		public static Matrix4x4 zero => new Matrix4x4 { cells = new float[16] };
		public static Matrix4x4 identity => new Matrix4x4 { cells = new float[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 } };

		// Gauss-Jordan elimination with partial pivoting; a singular matrix gives zero.
		public Matrix4x4 inverse
		{
			get
			{
				float[] a = (float[])Cells.Clone();
				Matrix4x4 result = identity;
				float[] b = result.cells;
				for (int col = 0; col < 4; col++)
				{
					int pivot = col;
					for (int row = col + 1; row < 4; row++)
						if (Math.Abs(a[row * 4 + col]) > Math.Abs(a[pivot * 4 + col])) pivot = row;
					if (a[pivot * 4 + col] == 0f) return zero;
					for (int k = 0; k < 4; k++)
					{
						(a[col * 4 + k], a[pivot * 4 + k]) = (a[pivot * 4 + k], a[col * 4 + k]);
						(b[col * 4 + k], b[pivot * 4 + k]) = (b[pivot * 4 + k], b[col * 4 + k]);
					}
					float d = a[col * 4 + col];
					for (int k = 0; k < 4; k++) { a[col * 4 + k] /= d; b[col * 4 + k] /= d; }
					for (int row = 0; row < 4; row++)
					{
						float f = row == col ? 0f : a[row * 4 + col];
						for (int k = 0; k < 4; k++) { a[row * 4 + k] -= f * a[col * 4 + k]; b[row * 4 + k] -= f * b[col * 4 + k]; }
					}
				}
				return result;
			}
		}

		public Vector3 MultiplyPoint3x4(Vector3 p)
		{
			float[] m = Cells;
			return new Vector3(m[0] * p.x + m[1] * p.y + m[2] * p.z + m[3], m[4] * p.x + m[5] * p.y + m[6] * p.z + m[7], m[8] * p.x + m[9] * p.y + m[10] * p.z + m[11]);
		}

		public static bool operator ==(Matrix4x4 a, Matrix4x4 b) => a.Cells.SequenceEqual(b.Cells);
		public static bool operator !=(Matrix4x4 a, Matrix4x4 b) => !(a == b);
		public override bool Equals(object other) => other is Matrix4x4 m && this == m;
		public override int GetHashCode() => Cells.Sum().GetHashCode();
	}

	public static class Mathf
	{
		// Halves go to the even number, as in the engine.
		public static float Round(float f) => (float)Math.Round(f);

		// A critically damped spring towards target: with c the gap and w = 2 / smoothTime, the gap
		// after t is (c + (v + w c) t) e^(-w t). The gap is held to maxSpeed * smoothTime, and a step
		// that would pass the target stops on it.
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime, float maxSpeed, float deltaTime)
		{
			float omega = 2f / Math.Max(0.0001f, smoothTime);
			float maxChange = maxSpeed * smoothTime;
			float change = Math.Clamp(current - target, -maxChange, maxChange);
			float decay = (float)Math.Exp(-omega * deltaTime);
			float temp = (currentVelocity + omega * change) * deltaTime;
			float output = current - change + (change + temp) * decay;
			currentVelocity = (currentVelocity - omega * temp) * decay;
			if (target - current > 0f == output > target)
			{
				output = target;
				currentVelocity = 0f;
			}
			return output;
		}
	}
}

// Stand-in for ObscuredFloat of the CodeStage Anti-Cheat Toolkit (ACTk 1.x): the toolkit keeps the float
// encrypted in memory; this one holds the plain value, in a serialized field so that JsonUtility
// reads and writes it. It converts to and from float both ways.
using System;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredFloat : IEquatable<ObscuredFloat>, IFormattable
	{
		[SerializeField]
		private float value;

		private ObscuredFloat(float value)
		{
			this.value = value;
		}

		public static implicit operator ObscuredFloat(float value)
		{
			return new ObscuredFloat(value);
		}

		public static implicit operator float(ObscuredFloat obscured)
		{
			return obscured.value;
		}

		public static ObscuredFloat operator ++(ObscuredFloat input)
		{
			return new ObscuredFloat(input.value + 1);
		}

		public static ObscuredFloat operator --(ObscuredFloat input)
		{
			return new ObscuredFloat(input.value - 1);
		}

		public static bool operator ==(ObscuredFloat a, ObscuredFloat b)
		{
			return a.value == b.value;
		}

		public static bool operator !=(ObscuredFloat a, ObscuredFloat b)
		{
			return a.value != b.value;
		}

		public bool Equals(ObscuredFloat other)
		{
			return value.Equals(other.value);
		}

		public override bool Equals(object obj)
		{
			return obj is ObscuredFloat && Equals((ObscuredFloat)obj);
		}

		public override int GetHashCode()
		{
			return value.GetHashCode();
		}

		public override string ToString()
		{
			return value.ToString();
		}

		public string ToString(string format)
		{
			return value.ToString(format);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return value.ToString(format, provider);
		}
	}
}

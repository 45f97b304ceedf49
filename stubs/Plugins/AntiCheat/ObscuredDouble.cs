// Stand-in for ObscuredDouble of the CodeStage Anti-Cheat Toolkit (ACTk 1.x): the toolkit keeps the double
// encrypted in memory; this one holds the plain value, in a serialized field so that JsonUtility
// reads and writes it. It converts to and from double both ways.
using System;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredDouble : IEquatable<ObscuredDouble>
	{
		[SerializeField]
		private double value;

		private ObscuredDouble(double value)
		{
			this.value = value;
		}

		public static implicit operator ObscuredDouble(double value)
		{
			return new ObscuredDouble(value);
		}

		public static implicit operator double(ObscuredDouble obscured)
		{
			return obscured.value;
		}

		public static bool operator ==(ObscuredDouble a, ObscuredDouble b)
		{
			return a.value == b.value;
		}

		public static bool operator !=(ObscuredDouble a, ObscuredDouble b)
		{
			return a.value != b.value;
		}

		public bool Equals(ObscuredDouble other)
		{
			return value.Equals(other.value);
		}

		public override bool Equals(object obj)
		{
			return obj is ObscuredDouble && Equals((ObscuredDouble)obj);
		}

		public override int GetHashCode()
		{
			return value.GetHashCode();
		}

		public override string ToString()
		{
			return value.ToString();
		}
	}
}

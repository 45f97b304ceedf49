// Stand-in for ObscuredBool of the CodeStage Anti-Cheat Toolkit (ACTk 1.x): the toolkit keeps the bool
// encrypted in memory; this one holds the plain value, in a serialized field so that JsonUtility
// reads and writes it. It converts to and from bool both ways.
using System;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredBool : IEquatable<ObscuredBool>
	{
		[SerializeField]
		private bool value;

		private ObscuredBool(bool value)
		{
			this.value = value;
		}

		public static implicit operator ObscuredBool(bool value)
		{
			return new ObscuredBool(value);
		}

		public static implicit operator bool(ObscuredBool obscured)
		{
			return obscured.value;
		}

		public static bool operator ==(ObscuredBool a, ObscuredBool b)
		{
			return a.value == b.value;
		}

		public static bool operator !=(ObscuredBool a, ObscuredBool b)
		{
			return a.value != b.value;
		}

		public bool Equals(ObscuredBool other)
		{
			return value.Equals(other.value);
		}

		public override bool Equals(object obj)
		{
			return obj is ObscuredBool && Equals((ObscuredBool)obj);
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

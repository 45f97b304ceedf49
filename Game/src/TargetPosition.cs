/*
 * Wraps one of six kinds of target, fixed by whichever constructor ran and kept in type, and works
 * out a Vector3 each time position is read. Kind 1 is a fixed point, kinds 2 to 4 follow a live
 * enemy or hunter, and kinds 5 and 6 add a stored offset to a raid unit's local position.
 */
using UnityEngine;

[System.Serializable]
public class TargetPosition{
	private int type;
	private Vector3 mapPosition;
	private Vector3 randPosition;
	private EvilCtrl evil;
	private EvilCtrl callEvil;
	private HunterCtrl unit;
	private HunterCtrl callUnit;
	private RaidHunterCtrl raidUnit;
	private RaidEvilCtrl raidEvil;

	public TargetPosition(Vector3 target)
	{
		this.mapPosition = target;
		this.type = 1;
	}

	public TargetPosition(EvilCtrl target, HunterCtrl unit)
	{
		this.evil = target;
		this.callUnit = unit;
		this.type = 2;
	}

	public TargetPosition(HunterCtrl target, EvilCtrl evil)
	{
		this.unit = target;
		this.callEvil = evil;
		this.type = 3;
	}

	public TargetPosition(HunterCtrl target)
	{
		this.unit = target;
		this.type = 4;
	}

	public TargetPosition(RaidHunterCtrl target, Vector3 rand)
	{
		this.raidUnit = target;
		this.randPosition = rand;
		this.type = 5;
	}

	public TargetPosition(RaidEvilCtrl target, Vector3 rand)
	{
		this.raidEvil = target;
		this.randPosition = rand;
		this.type = 6;
	}

	public Vector3 position {
		get {
			if(this.type == 1)
			{
				return this.mapPosition;
			}else if(this.type == 2)
			{
				// When evil is null, reading position also calls HuntingAttackEnd on the hunter
				// that made this target and returns the origin. It does so again on every later
				// read.
				if(this.evil == null){
					this.callUnit.HuntingAttackEnd();
					return new Vector3(0,0,0);
				}
				return this.evil.transform.position;
			}else if(this.type == 3)
			{
				// Same as kind 2 with the roles swapped: the calling enemy gets UnitAttackEnd and
				// the origin is returned.
				if(this.unit == null){
					this.callEvil.UnitAttackEnd();
					return new Vector3(0,0,0);
				}
				return this.unit.transform.position;
			}else if(this.type == 4)
			{
				return this.unit.transform.position;
			}else if(this.type == 5){
				return this.raidUnit.transform.localPosition+this.randPosition;
			}else if(this.type == 6){
				return this.raidEvil.transform.localPosition+this.randPosition;
			}
			return new Vector3 (0, 0, 0);
		}
	}
}

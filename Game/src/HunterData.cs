/*
 * Holds one hunter record in serialized fields, most of them int arrays. Each of hp, damage,
 * armor, dodge and critical comes as a base, a second and a thrid array. These sit alongside a
 * float attackspeed, a revivepercent array and three single int percentages. Properties pass every
 * field straight through with no validation.
 */
using UnityEngine;

[System.Serializable]
public class hunterData
{
	[SerializeField]
	private int		idx;
	[SerializeField]
	private string		name;
	/// <summary>
	/// Array fields start empty, so reading Hp[0] on a record built in code and never filled throws
	/// IndexOutOfRangeException. Check Length before indexing.
	/// </summary>
	[SerializeField]
	private int[]		hp = new int[0];
	[SerializeField]
	private int[]		hpsecond = new int[0];
	[SerializeField]
	private int[]		hpthrid = new int[0];
	[SerializeField]
	private int[]		damage = new int[0];
	[SerializeField]
	private int[]		damagesecond = new int[0];
	[SerializeField]
	private int[]		damagethrid = new int[0];
	[SerializeField]
	private int[]		armor = new int[0];
	[SerializeField]
	private int[]		armorsecond = new int[0];
	[SerializeField]
	private int[]		armorthrid = new int[0];
	[SerializeField]
	private int[]		dodge = new int[0];
	[SerializeField]
	private int[]		dodgesecond = new int[0];
	[SerializeField]
	private int[]		dodgethrid = new int[0];
	[SerializeField]
	private int[]		critical = new int[0];
	[SerializeField]
	private int[]		criticalsecond = new int[0];
	[SerializeField]
	private int[]		criticalthrid = new int[0];
	/// <summary>
	/// attackspeed is the only float field in this record; every other numeric field is int or
	/// int[].
	/// </summary>
	[SerializeField]
	private float		attackspeed;
	[SerializeField]
	private int[]		revivepercent = new int[0];
	/// <summary>
	/// hppercent, armorpercent and damagepercent are single ints, unlike the per-stat arrays above
	/// them.
	/// </summary>
	[SerializeField]
	private int		hppercent;
	[SerializeField]
	private int		armorpercent;
	[SerializeField]
	private int		damagepercent;


	/// <summary>
	/// Array getters return the stored array itself, so changing an element through Damage or Armor
	/// edits this record for every holder of it.
	/// </summary>
	public int Idx { get { return idx; } set { idx = value; } }
	public string Name { get { return name; } set { name = value; } }
	public int[] Hp { get { return hp; } set { hp = value; } }
	public int[] Hpsecond { get { return hpsecond; } set { hpsecond = value; } }
	public int[] Hpthrid { get { return hpthrid; } set { hpthrid = value; } }
	public int[] Damage { get { return damage; } set { damage = value; } }
	public int[] Damagesecond { get { return damagesecond; } set { damagesecond = value; } }
	public int[] Damagethrid { get { return damagethrid; } set { damagethrid = value; } }
	public int[] Armor { get { return armor; } set { armor = value; } }
	public int[] Armorsecond { get { return armorsecond; } set { armorsecond = value; } }
	public int[] Armorthrid { get { return armorthrid; } set { armorthrid = value; } }
	public int[] Dodge { get { return dodge; } set { dodge = value; } }
	public int[] Dodgesecond { get { return dodgesecond; } set { dodgesecond = value; } }
	public int[] Dodgethrid { get { return dodgethrid; } set { dodgethrid = value; } }
	public int[] Critical { get { return critical; } set { critical = value; } }
	public int[] Criticalsecond { get { return criticalsecond; } set { criticalsecond = value; } }
	public int[] Criticalthrid { get { return criticalthrid; } set { criticalthrid = value; } }
	public float Attackspeed { get { return attackspeed; } set { attackspeed = value; } }
	public int[] Revivepercent { get { return revivepercent; } set { revivepercent = value; } }
	public int Hppercent { get { return hppercent; } set { hppercent = value; } }
	public int Armorpercent { get { return armorpercent; } set { armorpercent = value; } }
	public int Damagepercent { get { return damagepercent; } set { damagepercent = value; } }
}

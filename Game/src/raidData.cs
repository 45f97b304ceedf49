/*
 * One serializable raid row. It holds identity text, floor timing, a boss enemy index, and key,
 * fire and candy counts. It also holds scalar combat stats for ordinary enemies and for the boss,
 * reward tables, spawn schedules and extra reward counts. Unity reads and writes the private
 * fields by name, so renaming a field breaks existing assets, while reordering fields or
 * properties changes nothing stored.
 */
using UnityEngine;

[System.Serializable]
public class raidData {
	[SerializeField]
	private int idx;
	/// <summary>
	/// name and desc are the only string fields in the row.
	/// </summary>
	[SerializeField]
	private string name;
	[SerializeField]
	private string desc;
	/// <summary>
	/// floor, floortime and resttime are ints, unlike time further down, which is a float.
	/// </summary>
	[SerializeField]
	private int floor;
	[SerializeField]
	private int floortime;
	[SerializeField]
	private int resttime;
	/// <summary>
	/// A single boss enemy index, while the ordinary enemies are listed in the evilindex array
	/// below.
	/// </summary>
	[SerializeField]
	private int bossevilindex;
	[SerializeField]
	private int needkeycount;
	[SerializeField]
	private int needfirecount;
	[SerializeField]
	private int needcandycount;
	[SerializeField]
	private int treasuregeartype;
	/// <summary>
	/// A scalar damage, armor and hp set, followed by a separate boss set that also carries exp and
	/// gold. The non-boss exp and gold come as arrays further down instead.
	/// </summary>
	[SerializeField]
	private int damage;
	[SerializeField]
	private int armor;
	[SerializeField]
	private int hp;
	[SerializeField]
	private int bossdamage;
	[SerializeField]
	private int bossarmor;
	[SerializeField]
	private int bosshp;
	[SerializeField]
	private int bossexp;
	[SerializeField]
	private int bossgold;
	/// <summary>
	/// time is the one float scalar in the row, so a fractional value from the table is kept here
	/// but would not fit the int fields.
	/// </summary>
	[SerializeField]
	private float time;
	[SerializeField]
	private int improve;
	[SerializeField]
	private int darkstone;
	[SerializeField]
	private int gem;
	/// <summary>
	/// All arrays start empty when a row is constructed, so a fresh row yields zero-length arrays
	/// rather than null.
	/// </summary>
	[SerializeField]
	private int[] evilindex = {};
	/// <summary>
	/// Nothing here ties the lengths of the treasure arrays together; any pairing by index is left
	/// to the code that reads them.
	/// </summary>
	[SerializeField]
	private int[] treasuregoldcount = {};
	[SerializeField]
	private int[] treasuregearindex = {};
	[SerializeField]
	private int[] treasuregearlevel = {};
	[SerializeField]
	private int[] treasuregearrating = {};
	[SerializeField]
	private int[] treasuregearpercent = {};
	[SerializeField]
	private int[] exp = {};
	[SerializeField]
	private int[] gold = {};
	/// <summary>
	/// Drops come as idx, count and percent arrays, repeated for the boss below, with the same lack
	/// of length checks.
	/// </summary>
	[SerializeField]
	private int[] metidx = {};
	[SerializeField]
	private int[] metcount = {};
	[SerializeField]
	private int[] metpercent = {};
	[SerializeField]
	private int[] bossmetidx = {};
	[SerializeField]
	private int[] bossmetcount = {};
	[SerializeField]
	private int[] bossmetpercent = {};
	/// <summary>
	/// createtime is float while createevil and createevilcount are int, and their lengths are not
	/// checked against each other here.
	/// </summary>
	[SerializeField]
	private float[] createtime = {};
	[SerializeField]
	private int[] createevil = {};
	[SerializeField]
	private int[] createevilcount = {};
	/// <summary>
	/// breaktime and breaktimevalue are both float arrays, unlike most arrays in this row.
	/// </summary>
	[SerializeField]
	private float[] breaktime = {};
	[SerializeField]
	private float[] breaktimevalue = {};

	/// <summary>
	/// Properties are listed in a different order from the fields; only field names matter to
	/// stored assets.
	/// </summary>
	public int Idx
	{
		get { return this.idx; }
		set { this.idx = value; }
	}

	public string Name
	{
		get { return this.name; }
		set { this.name = value; }
	}

	public string Desc
	{
		get { return this.desc; }
		set { this.desc = value; }
	}

	public int Floor
	{
		get { return this.floor; }
		set { this.floor = value; }
	}

	public int Floortime
	{
		get { return this.floortime; }
		set { this.floortime = value; }
	}

	public int Resttime
	{
		get { return this.resttime; }
		set { this.resttime = value; }
	}

	/// <summary>
	/// Array getters hand back the stored array itself, so changing an element edits this row.
	/// </summary>
	public int[] Evilindex
	{
		get { return this.evilindex; }
		set { this.evilindex = value; }
	}

	public int Bossevilindex
	{
		get { return this.bossevilindex; }
		set { this.bossevilindex = value; }
	}

	public int Needkeycount
	{
		get { return this.needkeycount; }
		set { this.needkeycount = value; }
	}

	public int Needfirecount
	{
		get { return this.needfirecount; }
		set { this.needfirecount = value; }
	}

	public int Needcandycount
	{
		get { return this.needcandycount; }
		set { this.needcandycount = value; }
	}

	public int[] Treasuregoldcount
	{
		get { return this.treasuregoldcount; }
		set { this.treasuregoldcount = value; }
	}

	public int Treasuregeartype
	{
		get { return this.treasuregeartype; }
		set { this.treasuregeartype = value; }
	}

	public int[] Treasuregearindex
	{
		get { return this.treasuregearindex; }
		set { this.treasuregearindex = value; }
	}

	public int[] Treasuregearlevel
	{
		get { return this.treasuregearlevel; }
		set { this.treasuregearlevel = value; }
	}

	public int[] Treasuregearrating
	{
		get { return this.treasuregearrating; }
		set { this.treasuregearrating = value; }
	}

	public int[] Treasuregearpercent
	{
		get { return this.treasuregearpercent; }
		set { this.treasuregearpercent = value; }
	}

	public int Damage
	{
		get { return this.damage; }
		set { this.damage = value; }
	}

	public int Armor
	{
		get { return this.armor; }
		set { this.armor = value; }
	}

	public int Hp
	{
		get { return this.hp; }
		set { this.hp = value; }
	}

	public int[] Exp
	{
		get { return this.exp; }
		set { this.exp = value; }
	}

	public int[] Gold
	{
		get { return this.gold; }
		set { this.gold = value; }
	}

	public int[] Metidx
	{
		get { return this.metidx; }
		set { this.metidx = value; }
	}

	public int[] Metcount
	{
		get { return this.metcount; }
		set { this.metcount = value; }
	}

	public int[] Metpercent
	{
		get { return this.metpercent; }
		set { this.metpercent = value; }
	}

	public int Bossdamage
	{
		get { return this.bossdamage; }
		set { this.bossdamage = value; }
	}

	public int Bossarmor
	{
		get { return this.bossarmor; }
		set { this.bossarmor = value; }
	}

	public int Bosshp
	{
		get { return this.bosshp; }
		set { this.bosshp = value; }
	}

	public int Bossexp
	{
		get { return this.bossexp; }
		set { this.bossexp = value; }
	}

	public int Bossgold
	{
		get { return this.bossgold; }
		set { this.bossgold = value; }
	}

	public int[] Bossmetidx
	{
		get { return this.bossmetidx; }
		set { this.bossmetidx = value; }
	}

	public int[] Bossmetcount
	{
		get { return this.bossmetcount; }
		set { this.bossmetcount = value; }
	}

	public int[] Bossmetpercent
	{
		get { return this.bossmetpercent; }
		set { this.bossmetpercent = value; }
	}

	public float Time
	{
		get { return this.time; }
		set { this.time = value; }
	}

	public float[] Createtime
	{
		get { return this.createtime; }
		set { this.createtime = value; }
	}

	public int[] Createevil
	{
		get { return this.createevil; }
		set { this.createevil = value; }
	}

	public int[] Createevilcount
	{
		get { return this.createevilcount; }
		set { this.createevilcount = value; }
	}

	public float[] Breaktime
	{
		get { return this.breaktime; }
		set { this.breaktime = value; }
	}

	public float[] Breaktimevalue
	{
		get { return this.breaktimevalue; }
		set { this.breaktimevalue = value; }
	}

	/// <summary>
	/// improve, darkstone and gem are plain ints declared among the scalar fields above, even
	/// though their properties come last.
	/// </summary>
	public int Improve
	{
		get { return this.improve; }
		set { this.improve = value; }
	}

	public int Darkstone
	{
		get { return this.darkstone; }
		set { this.darkstone = value; }
	}

	public int Gem
	{
		get { return this.gem; }
		set { this.gem = value; }
	}
}

/*
 * Plain data holder grouping one attack's damage values, hit flags and status-effect objects.
 */
using UnityEngine;

public class AttackInfo
{
	public int damageType;
	public float dmgHP;
	public float dmgShield;
	public bool critical;
	public bool instantKill;
	public bool breakShield;

	public Stun stun;
	public Slow slow;
	public Dot dot;
}

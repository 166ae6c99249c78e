/*
 * Subtracts damage from HP; at zero or below sets GameManager.GameOver.
 */
using UnityEngine;

public class DamageManager : MonoBehaviour {
	public int HP = 1000;

	public void ApplyDamage (int damage, GameObject attacker) {
		HP -= damage;
		if (HP <= 0) {
			GameManager.GameOver = true;
		}
	}
}

using UnityEngine;

/// <summary>
/// Marks an ink shot; Enemy.OnCollisionEnter2D looks for it on what hits the enemy.
/// </summary>
public class InkBullet : MonoBehaviour
{
}

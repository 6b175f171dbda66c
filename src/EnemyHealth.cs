/*
 * Drives an enemy's attack or flee state. Each frame, the current status chooses which child
 * object is shown and recolours the body and kana sprites. Hits push an attacking enemy away and
 * wear down a fleeing one. Enabling resets the status to attacking, and after that it is set from
 * outside, for example by the spawn pool's word comparison.
 */
using UnityEngine;

public class EnemyHealth : MonoBehaviour
{
    public int maxHealth =3;
    private int curHealth;
    public enemyStatus myStatus;
    public SpriteRenderer enemyBodySprite;
    public GameObject attackEnemy;
    public GameObject fleeEnemy;
    public SpriteRenderer kanaText;
    public Color blue = new Color(0, 0, 0.5f, 1);
    public Color black = new Color(0, 0, 0, 1);
    public Color white = new Color(1, 1, 1, 1);
    public Sumi sumi;
    public enum enemyStatus{ATTACKING, FLEEING, DEAD};
    void OnEnable()
    {
        curHealth = maxHealth;
        // Runs each time the enemy enters the field, so a pooled enemy handed out again starts
        // with full health and attacking.
        myStatus = enemyStatus.ATTACKING;
    }

    void Update()
    {
        CheckStatus();
    }

    private void CheckStatus()
    {
        switch(myStatus)
        {
            case enemyStatus.ATTACKING:
                attackEnemy.SetActive(true);
                fleeEnemy.SetActive(false);
                kanaText.color = black;
                enemyBodySprite.color = black;
                break;
            case enemyStatus.FLEEING:
                attackEnemy.SetActive(false);
                fleeEnemy.SetActive(true);
                kanaText.color = white;
                enemyBodySprite.color = blue;
                break;
            case enemyStatus.DEAD:
                break;
        }
    }

    public void TakeDamage()
    {
        Debug.Log("hit enemy   :  " + myStatus.ToString());
        switch(myStatus)
        {
            case enemyStatus.ATTACKING:
                // An attacking enemy takes no damage; it is only pushed along its own up direction
                // with a force of 100.
                this.gameObject.GetComponent<Rigidbody2D>().AddForce(transform.up * 100);
                break;

            case enemyStatus.FLEEING:
                //fuel our damage counter
                if (curHealth > 0)
                {
                    curHealth = curHealth -1;
                }
                // With maxHealth 3, the third hit while fleeing brings curHealth to 0, which
                // deactivates the enemy back into its pool and resets the player's word through
                // sumi.
                if (curHealth <= 0)
                {
                    curHealth = 0;
                    this.gameObject.SetActive(false);
                    sumi.ResetWord();
                }
                break;

            case enemyStatus.DEAD:
                break;

        }
    }
}

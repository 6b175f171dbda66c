using UnityEngine;

/// <summary>
/// Holds a KanaLetter and walks a node pointer through it as typed words arrive. It deactivates
/// itself once the last node is matched.
/// </summary>
public class Enemy : MonoBehaviour
{
    public bool isActive = true;
    public KanaLetter myWord = new KanaLetter();
    public CharacterNode currNode;
    public SpriteRenderer sr;
    public GameObject[] wordSprites;
    public GameObject letter;
    public GameObject followMe;
    public FollowerCharacter _characterFollower;
    public Transform Target;
    public float speed;

    Vector2 _moveDirection;
    Vector2 _velocity;

    private void OnEnable()
    {
        // Subscribed only while enabled, so inactive pooled enemies ignore word checks.
        DelegateDelivery.WordValidationCheckEvent += CheckWord;
        // Each time the enemy enters the field, its spelling starts again from the first letter.
        currNode = myWord.headNode;
    }
    private void OnDisable()
    {
        DelegateDelivery.WordValidationCheckEvent -= CheckWord;
    }

    void Awake()
    {
    }

    // Start is called before the first frame update
    void Start()
    {
        // Read in Start, so myWord must be set before the object is first activated; the spawn
        // pools set it while the object is still inactive.
        currNode = myWord.headNode;
        CreateFollowers();
        this.GetComponentInChildren<KanaWordManager>().word = myWord;
    }

    private void CreateFollowers()
    {
        _characterFollower.speed = speed;
        // The follower chases its own parent, so it must already be parented when Start runs.
        _characterFollower.Target = _characterFollower.transform.parent.transform;
    }

    private void SpriteChecker()
    {
        //checks for word sprites, if there are none, then it takes the kanji sprites
        if (myWord.getHiraSprite() != null || myWord.getKataSprite() != null)
        {
            this.gameObject.GetComponentInChildren<TextMesh>().gameObject.SetActive(false);

            if(myWord.isHiragana== true)
            {
                this.sr.sprite = myWord.getHiraSprite();
            }
            else
            {
                this.sr.sprite = myWord.getKataSprite();
            }
            this.sr.gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Joins the letters from x to the end of the list recursively; for example, nodes k then a
    /// give "ka".
    /// </summary>
    private string Builder(CharacterNode x)
    {
        if(x.next != null)
        {
            return x.letter.ToString() + Builder(x.next);
        }
        else
        {
            return x.letter.ToString() ?? "";
        }
    }

    /// <summary>
    /// Typed characters must match the nodes in order. A mismatch sends currNode back to the head
    /// and stops. A partial match keeps currNode advanced, so the next call continues from there
    /// while the enemy stays on the field.
    /// </summary>
    private void CheckWord(string word)
    {
        Debug.Log(word);
        for (int i = 0; i < word.Length; i++)
        {  
            if(currNode.letter.Equals(word[i]))
            {
                if(currNode.next == null)
                {
                    // Deactivating also unsubscribes this enemy through OnDisable.
                    this.gameObject.SetActive(false);
                    DelegateDelivery.BroadcastUIEvent(EventType.INPUT_RESET_EVENT);
                    break;
                }
                else
                {
                    if(!currNode.letter.Equals(word[i]))
                    {
                        currNode = myWord.headNode;
                        DelegateDelivery.BroadcastUIEvent(EventType.INPUT_RESET_EVENT);
                        break;
                    }
                    else
                    {
                        currNode = currNode.next;
                    }
                }
            }
            else
            {
                currNode = myWord.headNode;
                break;
            }

        }
    }

    //when something tells it, it's getting hit.
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.GetComponent<Sumi>() != null)
        {
            // Any contact with the player removes this enemy.
            this.gameObject.SetActive(false);
        }
    }

    private void OnCollisionEnter2D(Collision2D hitInfo)
    {
        if(hitInfo.gameObject.GetComponent<InkBullet>() != null)
        {
        }
        else if(hitInfo.gameObject.GetComponent<KanaWordManager>() != null)
        {
        }
    }

    
}

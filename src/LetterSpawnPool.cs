/*
 * Builds a pool of inactive letter pickups in Awake and hands them out at random for spawn points
 * to place. LetterPractice runs before any Start, so poolCapacity must already be set.
 * KanaPractice is another way to fill the pool: it gives each object a random kana and also adds
 * it to currentLetterSpawner.lettersInPool.
 */
using System.Collections.Generic;
using UnityEngine;

public class LetterSpawnPool : MonoBehaviour
{   
    public LetterSpawnManager currentLetterSpawner;
    public LetterSpawnPool currentPool;
    public GameObject bulletForPool;
    public Transform target;
    public int poolCapacity;
    public int spawnAmnt;
    public bool growth;
    private GameObject obj;

    private List<GameObject> bulletsInPool;
    public InitializedAlphabet myKanaList;
    public Vocabulary myVocab;

    void Awake()
    {
        currentPool = this;
        myKanaList = new InitializedAlphabet();
        myVocab = new Vocabulary();
        LetterPractice();
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void KanaPractice()
    {
        bulletsInPool = new List<GameObject>();

        for (int i = 0; i < poolCapacity; i++)
        {
            obj = Instantiate(bulletForPool);
            obj.SetActive(false);
            obj.transform.parent = this.gameObject.transform;
            
            //gives back a kana that ends with a vowel or n
            List<char> gojuon = new List<char> { 'a', 'e', 'i', 'o', 'u', 'n'};
            int rndNum;
            do
            {
                // Candidates are entries 0 to 102, since the integer Random.Range excludes 103; an
                // entry is kept only when its last letter is a vowel or n.
                rndNum = Random.Range(0, 103);
                if(gojuon.Contains(myKanaList.jAlphabet[rndNum].tailNode.letter))//check to see if the last node is a contained vowel 
                {
                    obj.GetComponentInChildren<Enemy>().myWord = myKanaList.jAlphabet[rndNum];
                }
            }while(!(gojuon.Contains(myKanaList.jAlphabet[rndNum].tailNode.letter)));
            
            bulletsInPool.Add(obj);
            currentLetterSpawner.lettersInPool.Add(obj);
            
        }
    }

    public void LetterPractice()
    {
        List<string> startingLetters = new List<string>() { "a", "e", "i", "o", "u", "k" };
        bulletsInPool = new List<GameObject>();

        for (int i = 0; i < poolCapacity; i++)
        {
            obj = Instantiate(bulletForPool);
            obj.SetActive(false);
            obj.transform.parent = this.gameObject.transform;
            // Pickup i receives startingLetters[i], so with poolCapacity 3 the pickups get a, e
            // and i.
            obj.GetComponentInChildren<LetterPickup>().value = (startingLetters[i]);
            bulletsInPool.Add(obj);
        }
    }

    //for picking out of the pool when spawning
    public GameObject GetPooledObject()
    {
        int rndNum = Random.Range(0, bulletsInPool.Count);
        
        // A single random slot is checked; an active slot or spawnAmnt at 0 falls through to
        // growth, which adds an instance without counting against spawnAmnt.
        if (!bulletsInPool[rndNum].activeInHierarchy && spawnAmnt > 0)
        {
            spawnAmnt--;
            return bulletsInPool[rndNum];
        }
        if(growth)
        {
            GameObject temp = Instantiate(bulletForPool);
            bulletsInPool.Add(temp);
            return temp;
        }
        return null;


    }
}

/*
 * Keeps a pool of inactive enemy objects, each given a kana from the alphabet list, and places one
 * at a spawn point whenever an enemy-spawned event is broadcast. Every frame it compares the
 * player's current word with the words of active enemies, marking matches as fleeing and the rest
 * as attacking, which EnemyHealth then displays. KanaPractice builds the pool list in Start,
 * before any Update reads it, and GetPooledObject hands members out while spawnAmnt allows.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemySpawnPool : MonoBehaviour
{
    public Sumi sumi;
    public EnemySpawnPool currentPool;
    public GameObject bulletForPool;
    public Transform target;
    public int poolCapacity;
    public int spawnAmnt;
    public int spawnMax;
    public bool growth;
    private GameObject obj;
    public EnemySpawnManager mySpawner;

    private List<GameObject> enemiesInPool;
    public InitializedAlphabet myKanaList;
    public Vocabulary myVocab;
    public string currGroupName = "Colors"; //allows for dynamic switching
   
    void Awake()
    {
        // Awake builds the alphabet and vocabulary so that KanaPractice, called from Start, can
        // read them.
        currentPool = this;
        myKanaList = new InitializedAlphabet();
        myVocab = new Vocabulary();
    }

    private void OnEnable()
    {
        DelegateDelivery.EnemySpawnedEvent += SpawnEnemy;
    }

    private void OnDisable()
    {
        DelegateDelivery.EnemySpawnedEvent -= SpawnEnemy;
    }

    /// <summary>
    /// Takes a pooled enemy and puts it, active, at the broadcast spawn point. Nothing is placed
    /// when the pool gives null.
    /// </summary>
    public void SpawnEnemy(Transform place, float timeRate)
    {
        GameObject enemy = GetPooledObject();
        if (enemy == null)
        {
            return;
        }
        enemy.transform.position = place.position;
        enemy.transform.rotation = place.rotation;
        enemy.SetActive(true);
    }

    void Update()
    {
        // Only a non-empty player word triggers the comparison, so statuses keep their last values
        // while nothing is typed.
        if(sumi.GetPlayerWord() != "" && sumi.GetPlayerWord() != null)
        {
            WordCompare();
        }
        
        EnemyCount();
    }

    // Start is called before the first frame update
    void Start()
    {
        KanaPractice();
    }

    private void EnemyCount()
    {
        int enemyCount = 0;
        foreach(var enemy in enemiesInPool)
        {
            if(enemy.activeInHierarchy)
            {
                enemyCount++;
            }
        }
    }

    public void KanaPractice()
    {
        enemiesInPool = new List<GameObject>();

        for (int i = 0; i < poolCapacity; i++)
        {
            obj = Instantiate(bulletForPool);
            obj.SetActive(false);
            obj.transform.parent = this.gameObject.transform;

            List<char> gojuon = new List<char> {'a', 'e', 'i', 'o', 'u', 'k'};
            int rndNum;
            do
            {
                // Random.Range with ints excludes the upper bound, so candidates are jAlphabet
                // entries 0 to 8; the loop repeats until the entry's last letter is one of the six
                // listed, and only then assigns it.
                rndNum = Random.Range(0, 9);
                if(gojuon.Contains(myKanaList.jAlphabet[rndNum].tailNode.letter))//check to see if the last node is a contained vowel 
                {
                    obj.GetComponentInChildren<Enemy>().myWord = myKanaList.jAlphabet[rndNum];
                }
            }while(!(gojuon.Contains(myKanaList.jAlphabet[rndNum].tailNode.letter)));
            enemiesInPool.Add(obj);
        }
    }

    private void WordCompare()
    {
        foreach(var enemyObj in enemiesInPool)
        {
            // Every pool member is written on each pass: an active enemy whose word equals the
            // player's word exactly becomes FLEEING, and every other member, active or not, is set
            // back to ATTACKING.
            if (enemyObj != null && enemyObj.activeInHierarchy && (string.Equals(sumi.GetPlayerWord(), enemyObj.GetComponent<Enemy>().myWord.GetWord())))
            {
                enemyObj.GetComponent<EnemyHealth>().myStatus = EnemyHealth.enemyStatus.FLEEING;
            }
            else
            {
                if (enemyObj != null)
                {
                    enemyObj.GetComponent<EnemyHealth>().myStatus = EnemyHealth.enemyStatus.ATTACKING;
                }
                
            }
        }
    }

    public void VocabPractice()
    {
        enemiesInPool = new List<GameObject>();
        foreach(Vocabulary.VocabularyWord word in myVocab.myVocabulary.Values)
        {
            if (word.GroupName == currGroupName)
            {
                foreach(KanaLetter wordPart in word.Word)
                {
                    // For each word in the current group, one batch of poolCapacity enemies is
                    // made per kana part; a group with words of 3 and 2 parts and poolCapacity 5
                    // yields 25 enemies, each with a random kana from entries 0 to 102 ending in a
                    // vowel or n.
                    for (int i = 0; i < poolCapacity; i++)
                    {
                        obj = Instantiate(bulletForPool);
                        obj.SetActive(false);
                        obj.transform.parent = this.gameObject.transform;

                        List<char> gojuon = new List<char> { 'a', 'e', 'i', 'o', 'u', 'n' };
                        int rndNum;
                        do
                        {
                            rndNum = Random.Range(0, 103);
                            if (gojuon.Contains(myKanaList.jAlphabet[rndNum].tailNode.letter))//check to see if the last node is a contained vowel 
                            {
                                obj.GetComponentInChildren<Enemy>().myWord = myKanaList.jAlphabet[rndNum];
                            }
                        } while (!(gojuon.Contains(myKanaList.jAlphabet[rndNum].tailNode.letter)));
                        enemiesInPool.Add(obj);
                    }
                }
            }
           
            
        }

    }
    public GameObject GetPooledObject()
    {
        // Only one random slot is tried: if it is already active or spawnAmnt has reached 0, no
        // other slot is searched.
        int rndNum = Random.Range(0, enemiesInPool.Count);
        
        if (enemiesInPool[rndNum] != null && !enemiesInPool[rndNum].activeInHierarchy && spawnAmnt > 0)
        {
            spawnAmnt--;
            return enemiesInPool[rndNum];
        }
        // With growth set, a fresh instance is made and added to the list, and this path does not
        // consume spawnAmnt.
        if(growth)
        {
            GameObject temp = Instantiate(bulletForPool);
            enemiesInPool.Add(temp);
            return temp;
        }
        return null;
    }
}

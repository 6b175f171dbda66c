using UnityEngine;

public class LetterSpawnPoint : MonoBehaviour
{
    public Transform _spawnFrom;

    private void OnEnable()
    {
        // Every spawn point receives every PickupSpawnedEvent, and SpawnLetter then filters by the
        // transform passed in.
        DelegateDelivery.PickupSpawnedEvent += SpawnLetter;
    }

    private void OnDisable()
    {
        DelegateDelivery.PickupSpawnedEvent -= SpawnLetter;
    }

    private float _nextFire;
    public bool vacant = true;
    public GameObject myBulletPool;

    public LetterSpawnPoint(Transform newTransform)
    {
        _spawnFrom = newTransform;
        vacant = true; 
    }

    private void Awake()
    {
        // _spawnFrom is this object's own transform, so a spawn request is handled only when it
        // names this point.
        _spawnFrom = this.gameObject.GetComponent<Transform>();
        vacant = true;
    }

    public void SpawnLetter(Transform place, float rateOFire)
    {
        //when this is the requested spawn point, takes a letter pickup from the pool and places it here
        if (_spawnFrom == place)
        {
            _nextFire = Time.time + rateOFire;//sets _nextFire = to Time.time + rateOfFire(amount of time it takes to fire a shot)
            GameObject tempBullet = myBulletPool.GetComponent<LetterSpawnPool>().currentPool.GetPooledObject();

            // When the pool has nothing free and cannot grow, nothing is placed and vacant stays
            // unchanged.
            if (tempBullet == null)
            {
                return;//No valid bullet in pool
            }
            tempBullet.transform.position = _spawnFrom.position;
            tempBullet.transform.rotation = _spawnFrom.rotation;

            tempBullet.SetActive(true);

            // vacant turns false only after a pickup has actually been placed here.
            vacant = false;
        }
    }
}

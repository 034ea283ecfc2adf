/*
 * Counts a coin when any collider enters this trigger, then destroys or hides the parent object;
 * when the parent is hidden, it is reactivated after ReSpawnAfter seconds.
 */
using UnityEngine;

public class CollectCoin : MonoBehaviour
{
    public int ReSpawnAfter = 90;
    // Start is called before the first frame update
    void Start()
    {

    }
    void DestroyCompletely()
    {
        Destroy(transform.parent.gameObject);
    }
    void SleepCoin()
    {
        Debug.Log("Sleep");
        transform.parent.gameObject.SetActive(false);


    }
    void AwakeAfterRespawnTime()
    {
        // Invoke takes its delay in seconds, so the default of 90 brings the coin back after 90
        // seconds.
        Invoke("AwakeAgain", ReSpawnAfter);

    }
    void AwakeAgain()
    {
        Debug.Log("Awake");
        transform.parent.gameObject.SetActive(true);
    }
    void AddCoin()
    {
        FindObjectOfType<GameplayManager>().CoinCollected();
    }
    private void OnTriggerEnter(Collider col)
    {
        AddCoin();
        // A negative value means the coin never returns. Zero or more hides it and schedules the
        // respawn.
        if(ReSpawnAfter<0)
        {
            DestroyCompletely();
        }
        else
        {
            SleepCoin();
            AwakeAfterRespawnTime();

        }
        
        Debug.Log("Coin Collected");

    }
    // Update is called once per frame
    void Update()
    {
        
    }
}

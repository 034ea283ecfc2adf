/*
 * Opens one of three panels when the player enters this trigger, choosing by the level stored in
 * PlayerPrefs under SelectedLevel; public methods close two of them.
 */
using UnityEngine;

public class DestinationPoint : MonoBehaviour
{
    public GameObject PetPurchase, QuestionDialogue, GoldCanvas;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        // Colliders tagged either Player or PlayerCollider count as the player.
        if(other.CompareTag("Player")||other.CompareTag("PlayerCollider"))
        {
            Debug.Log("Pakistan");
            // GetInt returns 0 when the key is missing, and any value other than 1, 2 or 3 opens
            // nothing. For example, a stored 2 shows PetPurchase.
            int selectedLevel = PlayerPrefs.GetInt("SelectedLevel");
            Debug.Log("Pakistan" + selectedLevel);

            if (selectedLevel == 1)
            {
                Debug.Log("AP chuss ho");
                QuestionDialogue.SetActive(true);
            }
            else if(selectedLevel == 2)
            {
                PetPurchase.SetActive(true);
            }

            else if (selectedLevel == 3)
            {

                GoldCanvas.SetActive(true);
            }

        }
    }
    /// <summary>
    /// GoldCanvas has no matching close method in this class.
    /// </summary>
    public void CloseDialogue()
    {
        QuestionDialogue.SetActive(false);
    }

     public void ClosePetDialogue()
    {
        PetPurchase.SetActive(false);
    }
}

/*
 * Tracks the player's health and carried letters. Each TextMesh in wordGroup is one letter slot:
 * PickedUpLetter fills slots from the front, DropLetter empties them from the back, and
 * GetPlayerWord joins them. Touching an Enemy-tagged trigger costs one health, and reaching zero
 * loads the losePage scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using System.Text;

public class Sumi : MonoBehaviour {
    public int health = 3;

    public List<TextMesh> wordGroup = new List<TextMesh>(); // string value of the displayed letter(s)
    public List<string> currentWord = new List<string>(); // current formed word with all previously collected letters

    protected virtual void OnEnable() {
        DelegateDelivery.PickupCollectedEvent += PickedUpLetter;
        DelegateDelivery.PickupDropRequestEvent += DropLetter;
    }

    protected virtual void OnDisable() {
        DelegateDelivery.PickupCollectedEvent -= PickedUpLetter;
        DelegateDelivery.PickupDropRequestEvent -= DropLetter;
    }

    /// <summary>
    /// Fills the first empty slot. When every slot holds text, the letter is discarded with no
    /// signal.
    /// </summary>
    public void PickedUpLetter(string letter) {
        for (int i = 0; i < wordGroup.Count; i++) {
            if (wordGroup[i].text == "" || wordGroup[i].text == null) {
                wordGroup[i].text = letter;
                return;
            }
        }
    }

    public void DropLetter() {
        // Clears the last filled slot, broadcasting its letter as PICKUP_DROPPED_EVENT before the
        // text is erased. With no filled slot, nothing is broadcast.
        for (int i = wordGroup.Count - 1; i != -1; i--) {
            if (wordGroup[i].text != "" && wordGroup[i].text != null) {
                DelegateDelivery.BroadcastUIEvent(EventType.PICKUP_DROPPED_EVENT, new DelegateDelivery.EventInfo { letter = wordGroup[i].text });
                wordGroup[i].text = "";
                return;
            }
        }
    }

    public void ResetWord() {
        for (int i = wordGroup.Count - 1; i != -1; i--) {
            wordGroup[i].text = "";
        }
    }

    public string GetPlayerWord() {
        StringBuilder PlayerWord = new StringBuilder();

        // Stops at the first empty slot, so letters after a gap are left out: slots holding a,
        // nothing, b give "a".
        for (int i = 0; i < wordGroup.Count; i++) {
            if (wordGroup[i].text != "" && wordGroup[i].text != null) {
                PlayerWord.Append(wordGroup[i].text);
            }
            else {
                break;
            }
        }
        return PlayerWord.ToString();
    }

    private void OnTriggerEnter2D(Collider2D other) {
        if (other.tag == "Enemy") {
            if (health > 0) {
                health--;
            }
            // Health is clamped at zero. Deactivating the object runs OnDisable, which removes the
            // event handlers before the scene loads.
            if (health <= 0) {
                health = 0;
                this.gameObject.SetActive(false);
                SceneManager.LoadScene("losePage");
            }
        }
        if (other.tag == "Letter") {
            LetterPickup myLetter = other.GetComponent<LetterPickup>();
            // The loop only checks whether any slot is empty. If all slots are full, the pickup
            // stays in place and no removal is broadcast.
            for (int i = 0; i < wordGroup.Count; i++) {
                if (wordGroup[i].text == "" || wordGroup[i].text == null) {
                    PickedUpLetter(myLetter.value);
                    myLetter.HidePickup();
                    DelegateDelivery.BroadcastUIEvent(EventType.PICKUP_REMOVED_EVENT);
                    return;
                }
            }
        }
    }

}

/*
 * Keeps an input field focused, mirrors its text into inputtedWord, and on Space or Return
 * broadcasts the word for validation and clears the field; the reset event clears it as well.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputManager : MonoBehaviour
{ 

    public string inputtedWord = "";
    int currentLength;
    public InputField input;
   



    private void OnEnable()
    {
        DelegateDelivery.WordValidationResetEvent += Reset;
    }
    private void OnDisable()
    {
        DelegateDelivery.WordValidationResetEvent -= Reset;
    }

    // Start is called before the first frame update
    void Start()
    {
       input = this.gameObject.GetComponent<InputField>(); 
    }

    public void FixedUpdate()
    {
        input.ActivateInputField();

        // currentLength moves one step per physics frame, but whenever it differs from the text
        // length, inputtedWord copies the whole current text.
        if (input.text.Length > currentLength)
        {
            currentLength++;
            inputtedWord = input.text;
        }
        else if (input.text.Length < currentLength)
        {
            currentLength--;
            inputtedWord = input.text;
        }

        // GetKey is true while the key is held, so a held key sends on every physics step; after
        // the first send the word is empty, and later sends only reset.
        if (Input.GetKey(KeyCode.Space) || Input.GetKey(KeyCode.Return))
        {
            updateSend(inputtedWord);
            Reset();
        }
    }

    public void Reset()
    {
        input.text = "";
        currentLength = 0;
        inputtedWord = input.text;
    }

    public void updateSend(string word)
    {
        if (inputtedWord.Equals(" ") || inputtedWord.Equals(""))
        {
            Reset();
        }
        else
        {
            if (inputtedWord != null)
            {
                DelegateDelivery.BroadcastUIEvent(EventType.WORD_VALIDATION_CHECK_EVENT, new DelegateDelivery.EventInfo { word = inputtedWord });
            }

        }


    }
}

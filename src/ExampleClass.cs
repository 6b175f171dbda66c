using System.Collections.Generic;
using UnityEngine;
using Random = System.Random;


/// <summary>
/// Demo component: on Start it builds the alphabet and vocabulary and prints the vocabulary to the
/// console.
/// </summary>
public class ExampleClass : MonoBehaviour
{
    InitializedAlphabet myKanaList;
    Vocabulary myVocabCreator;

    // Start is called before the first frame update
    void Start()
    {
        myKanaList = new InitializedAlphabet();
        myVocabCreator = new Vocabulary();
        
        Debug.Log("==================================================");
        Debug.Log("==================PRINT Colors Vocabulary List================");
        myVocabCreator.Print();//Print initialized Vocab List
    }
}

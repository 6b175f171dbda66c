/*
 * Builds a fixed table of English color words, each mapped to a group name and to the queue of
 * kana letters that spells the Japanese word. The collection initializer creates every entry with
 * an empty queue. Each word's letters are then enqueued in reading order, taken from an
 * InitializedAlphabet by casting a KanaIndex value to int. Orange and pink then go through
 * DisplayKatakana, and Print writes the whole table to the Unity log.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Vocabulary {

    public Dictionary<string, VocabularyWord> myVocabulary;

    public Queue<KanaLetter> Word;

    /// <summary>
    /// Field initializers run before the constructor body, so the alphabet already exists when the
    /// constructor reads jAlphabet.
    /// </summary>
    private InitializedAlphabet myKanaList = new InitializedAlphabet();
    
    public Vocabulary() {
        // The collection initializer calls Add for each pair, so a repeated key would throw at
        // construction. The indexer lookups below throw KeyNotFoundException for any word missing
        // from this list.
        myVocabulary = new Dictionary<string, VocabularyWord> {
            { "color", new VocabularyWord{GroupName = "Colors", Word = new Queue<KanaLetter>()} },
            { "yellow", new VocabularyWord{GroupName = "Colors", Word = new Queue<KanaLetter>()} },
            { "blue", new VocabularyWord{GroupName = "Colors", Word = new Queue<KanaLetter>()} },
            { "red", new VocabularyWord{GroupName = "Colors", Word = new Queue<KanaLetter>()} },
            { "black", new VocabularyWord{GroupName = "Colors", Word = new Queue<KanaLetter>()} },
            { "purple", new VocabularyWord{GroupName = "Colors", Word = new Queue<KanaLetter>()} },
            { "white", new VocabularyWord{GroupName = "Colors", Word = new Queue<KanaLetter>()} },
            { "gray", new VocabularyWord{GroupName = "Colors", Word = new Queue<KanaLetter>()} },
            { "gold", new VocabularyWord{GroupName = "Colors", Word = new Queue<KanaLetter>()} },
            { "orange", new VocabularyWord{GroupName = "Colors", Word = new Queue<KanaLetter>()} },
            { "green", new VocabularyWord{GroupName = "Colors", Word = new Queue<KanaLetter>()} },
            { "brown", new VocabularyWord{GroupName = "Colors", Word = new Queue<KanaLetter>()} },
            { "pink", new VocabularyWord{GroupName = "Colors", Word = new Queue<KanaLetter>()} },
            { "silver", new VocabularyWord{GroupName = "Colors", Word = new Queue<KanaLetter>()} },
            { "bronze", new VocabularyWord{GroupName = "Colors", Word = new Queue<KanaLetter>()} },
            { "rainbow", new VocabularyWord{GroupName = "Colors", Word = new Queue<KanaLetter>()} }
        };

        //color - iro - いろ
        myVocabulary["color"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.I]);
        // Enqueue appends at the tail, so call order is spelling order. Each (int)KanaIndex value
        // is used directly as the index into jAlphabet, so every enum value must land on the
        // letter it names.
        myVocabulary["color"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.RO]);

        //yellow - kiiro - きいろ
        myVocabulary["yellow"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.KI]);
        myVocabulary["yellow"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.I]);
        myVocabulary["yellow"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.RO]);

        //blue  あお ao
        myVocabulary["blue"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.A]);
        myVocabulary["blue"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.O]);

        //red あか aka
        myVocabulary["red"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.A]);
        myVocabulary["red"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.KA]);

        // black - kuro - くろ
        myVocabulary["black"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.KU]);
        myVocabulary["black"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.RO]);

        // purple - murasaki - むらさき
        myVocabulary["purple"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.MU]);
        myVocabulary["purple"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.RA]);
        myVocabulary["purple"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.SA]);
        myVocabulary["purple"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.KI]);

        //white - shiro - しろ
        myVocabulary["white"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.SHI]);
        myVocabulary["white"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.RO]);

        //gray - haiiro - はいいろ
        myVocabulary["gray"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.HA]);
        myVocabulary["gray"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.I]);
        // A queue keeps duplicates, so the same letter enqueued twice gives this word four
        // letters.
        myVocabulary["gray"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.I]);
        myVocabulary["gray"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.RO]);

        //gold - kiniro - きんいろ
        myVocabulary["gold"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.KI]);
        myVocabulary["gold"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.N]);
        myVocabulary["gold"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.I]);
        myVocabulary["gold"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.RO]);

        //orange - orenji - オレンジ
        myVocabulary["orange"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.O]);
        myVocabulary["orange"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.RE]);
        myVocabulary["orange"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.N]);
        myVocabulary["orange"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.JI]);
        // DisplayKatakana runs after the word's last letter is enqueued. Letters added after the
        // call would keep their hiragana flag.
        DisplayKatakana(myVocabulary["orange"].Word);
        
        //green - midori - みどり
        myVocabulary["green"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.MI]);
        myVocabulary["green"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.DO]);
        myVocabulary["green"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.RI]);

        //brown - chairo - ちゃいろ
        myVocabulary["brown"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.CHA]);
        myVocabulary["brown"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.I]);
        myVocabulary["brown"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.RO]);

        //pink - pinku - ピンク [katakana]
        myVocabulary["pink"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.PI]);
        myVocabulary["pink"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.N]);
        myVocabulary["pink"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.KU]);
        // Only orange and pink are converted. Every other word keeps the letters exactly as taken
        // from jAlphabet.
        DisplayKatakana(myVocabulary["pink"].Word);

        //silver - giniro - ぎんいろ
        myVocabulary["silver"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.GI]);
        myVocabulary["silver"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.N]);
        myVocabulary["silver"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.I]);
        myVocabulary["silver"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.RO]);

        //bronze - buronzuiro - ぶろんずいろ
        myVocabulary["bronze"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.BU]);
        myVocabulary["bronze"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.RO]);
        myVocabulary["bronze"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.N]);
        myVocabulary["bronze"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.ZU]);
        myVocabulary["bronze"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.I]);
        myVocabulary["bronze"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.RO]);

        //rainbow - niji - にじ
        myVocabulary["rainbow"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.NI]);
        myVocabulary["rainbow"].Word.Enqueue(myKanaList.jAlphabet[(int)KanaIndex.JI]);
    }

    /// <summary>
    /// Marks a word's letters as katakana by putting a katakana copy of each letter in its place,
    /// so other words holding the same KanaLetter objects keep their hiragana.
    /// </summary>
    public void DisplayKatakana(Queue<KanaLetter> myWord) {
        // The count is read once before any dequeue. Each pass takes the head and appends its copy
        // at the tail, so after Count passes every letter is replaced once in its original order.
        // For example, [O, RE, N, JI] becomes [RE, N, JI, O'] and ends as [O', RE', N', JI']. An
        // empty queue is left as it is.
        for (int i = myWord.Count; i > 0; i--) {
            var kLetter = myWord.Dequeue();
            // The copy gets only the listed fields, with isHiragana set to false. Any other
            // KanaLetter member takes its default value.
            myWord.Enqueue(new KanaLetter { headNode = kLetter.headNode, tailNode = kLetter.tailNode,
                hiraSprite = kLetter.hiraSprite, kataSprite = kLetter.kataSprite, word = kLetter.word, isHiragana = false });
        }
    }
    
    public void Print() {
        // Words come out in the Dictionary's enumeration order, which the type does not promise to
        // match insertion order. foreach over a queue reads head to tail without dequeuing, so
        // printing leaves every word intact.
        foreach(var word in myVocabulary) {
            Debug.Log("______" + word.Key + "______=============================");
            foreach(var letter in word.Value.Word) {
                letter.KanaPrint();
                // A separate "+" entry is logged after every letter, including the last.
                Debug.Log("+");
            }
        }
    }
    
    /// <summary>
    /// Pairs a group label, "Colors" for every entry built here, with the letter queue. The public
    /// Word setter allows the whole queue to be replaced.
    /// </summary>
    public class VocabularyWord {
        public string GroupName { get; set; }
        public Queue<KanaLetter> Word { get; set; }
    }
}

/*
 * Tests the parts of the kana game that need no level: InitializedAlphabet's table of spellings
 * and sprites, Vocabulary's word list, KanaLetter's linked chain of CharacterNode letters,
 * ExampleClass's console output and the static DelegateDelivery event hub. Each test that
 * subscribes to a hub event removes its handler right after the broadcast, so a handler never
 * leaks into another test. ExampleClass is the only test here that runs a frame, and it swaps
 * Console.Out to capture what is printed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The hub's events and the stand-in's scene are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The alphabet, the vocabulary, KanaLetter's chain, ExampleClass and the event hub: the jobs that
/// need no scene.
/// </summary>
public class KanaTests
{
    [Fact]
    public void The_alphabet_holds_104_spellings_in_row_order_each_with_its_own_sprites()
    {
        InitializedAlphabet alphabet = new InitializedAlphabet();

        Assert.Equal(104, alphabet.jAlphabet.Count);
        // Spot-checks six indices spread across the table, from the first spelling to the last at
        // 103.
        Assert.Equal(new[] { "a", "shi", "tsu", "n", "ja", "pyo" }, new[] { 0, 11, 17, 45, 95, 103 }.Select(i => alphabet.jAlphabet[i].GetWord()));
        for (int k = 0; k < 104; k++)
        {
            Assert.Same(alphabet.hiraSprites[k], alphabet.jAlphabet[k].getHiraSprite());
            Assert.Same(alphabet.kataSprites[k], alphabet.jAlphabet[k].getKataSprite());
            // Sprite names are the zero-padded index, an underscore and the spelling, so index 11
            // gives "011_shi".
            Assert.Equal(k.ToString("000") + "_" + alphabet.jAlphabet[k].GetWord(), alphabet.jAlphabet[k].getKataSprite().name);
        }
    }

    [Fact]
    public void The_vocabulary_spells_each_word_in_reading_order()
    {
        // Each reading lists the spellings of a word's kana separated by spaces, so "ki i ro"
        // means yellow is made of three KanaLetters.
        Dictionary<string, string> readings = new Dictionary<string, string> {
            { "color", "i ro" }, { "yellow", "ki i ro" }, { "blue", "a o" }, { "red", "a ka" },
            { "black", "ku ro" }, { "purple", "mu ra sa ki" }, { "white", "shi ro" }, { "gray", "ha i i ro" },
            { "gold", "ki n i ro" }, { "orange", "o re n ji" }, { "green", "mi do ri" }, { "brown", "cha i ro" },
            { "pink", "pi n ku" }, { "silver", "gi n i ro" }, { "bronze", "bu ro n zu i ro" }, { "rainbow", "ni ji" } };

        Vocabulary vocabulary = new Vocabulary();

        // Both key sets are sorted so they are compared as sets, independent of dictionary
        // enumeration order.
        Assert.Equal(readings.Keys.OrderBy(k => k), vocabulary.myVocabulary.Keys.OrderBy(k => k));
        foreach (KeyValuePair<string, Vocabulary.VocabularyWord> word in vocabulary.myVocabulary)
        {
            Assert.Equal("Colors", word.Value.GroupName);
            // Joining the chain's spellings with spaces gives the same form as the expected
            // reading.
            Assert.Equal(readings[word.Key], string.Join(" ", word.Value.Word.Select(k => k.GetWord())));
        }
    }

    [Fact]
    public void Katakana_words_leave_the_letters_they_share_with_other_words_in_hiragana()
    {
        Dictionary<string, Vocabulary.VocabularyWord> words = new Vocabulary().myVocabulary;

        // Every kana of orange and pink has isHiragana false.
        Assert.All(words["orange"].Word.Concat(words["pink"].Word), k => Assert.False(k.isHiragana));
        // gold shares n with them and rainbow shares ji.
        Assert.All(words["gold"].Word.Concat(words["rainbow"].Word), k => Assert.True(k.isHiragana));
    }

    [Fact]
    public void AddToEnd_appends_after_the_last_letter_and_moves_the_tail()
    {
        KanaLetter kana = new KanaLetter();
        // Each AddToEnd links after tailNode, so the order of insertion is the reading order.
        kana.AddToEnd('k');
        kana.AddToEnd('y');
        kana.AddToEnd('o');

        Assert.Equal("kyo", kana.GetWord());
        // The head keeps the first letter while the tail moves on to each new one.
        Assert.Equal('k', kana.headNode.letter);
        Assert.Equal('o', kana.tailNode.letter);
    }

    [Fact]
    public void AddSorted_keeps_char_order_and_puts_an_equal_letter_after()
    {
        KanaLetter kana = new KanaLetter();
        // The first 'c' node is kept so its place can be checked after an equal letter is
        // inserted.
        kana.AddSorted('c');
        CharacterNode firstC = kana.headNode;
        kana.AddSorted('c');
        kana.AddSorted('a');
        kana.AddSorted('d');
        kana.AddSorted('b');

        Assert.Equal("abccd", kana.GetWord());
        // The head is 'a', then 'b', then the first 'c', so the second 'c' went after it.
        Assert.Same(firstC, kana.headNode.next.next);
    }

    [Fact]
    public void AddToBeginning_puts_the_letter_first_and_an_empty_chain_reads_empty()
    {
        KanaLetter kana = new KanaLetter();
        // A new KanaLetter has no nodes, and GetWord returns the empty string.
        Assert.Equal("", kana.GetWord());

        kana.AddToBeginning('a');
        // Each AddToBeginning goes in front, so adding 'a' and then 'k' reads "ka".
        kana.AddToBeginning('k');

        Assert.Equal("ka", kana.GetWord());
    }

    [Fact]
    public void ExampleClass_prints_the_vocabulary_when_it_starts()
    {
        // The scene is cleared first, so the frame starts only ExampleClass.
        Engine.Reset("");
        new GameObject("ExampleClass").AddComponent<ExampleClass>();
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            // ExampleClass prints the vocabulary during this frame, while the console output is
            // being captured.
            Engine.Frame();
        }
        finally
        {
            // Console.Out is restored in finally so later tests write to the real console even if
            // the frame throws.
            Console.SetOut(console);
        }

        Assert.Contains("______yellow______", output.ToString());
        // A chain prints one letter per line, each between bars and followed by an arrow.
        Assert.Contains("|k|->" + Environment.NewLine + "|i|->", output.ToString());
    }

    [Fact]
    public void An_event_reaches_its_subscriber_with_its_data()
    {
        string checkedWord = null;
        DelegateDelivery.WordValidationCheckEventHandler check = word => checkedWord = word;
        DelegateDelivery.WordValidationCheckEvent += check;

        // The word travels in EventInfo.word and reaches the handler unchanged.
        DelegateDelivery.BroadcastUIEvent(EventType.WORD_VALIDATION_CHECK_EVENT, new DelegateDelivery.EventInfo { word = "shi" });
        // Unsubscribing before the assertion keeps the static event clean even if the assertion
        // fails.
        DelegateDelivery.WordValidationCheckEvent -= check;

        Assert.Equal("shi", checkedWord);
    }

    [Fact]
    public void An_event_that_carries_data_is_not_raised_without_info()
    {
        bool raised = false;
        DelegateDelivery.PickupDroppedEventHandler dropped = letter => raised = true;
        DelegateDelivery.PickupDroppedEvent += dropped;

        // Broadcasting PICKUP_DROPPED_EVENT with no EventInfo must not reach a handler that
        // expects a letter.
        DelegateDelivery.BroadcastUIEvent(EventType.PICKUP_DROPPED_EVENT);
        DelegateDelivery.PickupDroppedEvent -= dropped;

        Assert.False(raised);
    }
}

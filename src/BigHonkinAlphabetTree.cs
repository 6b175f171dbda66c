/*
 * Keeps each kana as a singly linked chain of CharacterNode letters, together with one hiragana
 * sprite and one katakana sprite, and rebuilds its spelling by walking the chain. KanaLetter owns
 * headNode and tailNode. Its add methods either prepend, append by walking to the last node, or
 * hand ordered insertion to CharacterNode.AddSorted, which recurses node by node.
 */
using UnityEngine;
using System.Text;

public class KanaLetter{
    public CharacterNode headNode;
    public CharacterNode tailNode;
    public UnityEngine.Sprite hiraSprite;
    public UnityEngine.Sprite kataSprite;
    public string word;
    /// <summary>
    /// Scratch cursors shared by AddToEnd and GetWord. Each call overwrites them, so they carry
    /// nothing from one call to the next.
    /// </summary>
    private CharacterNode tempNode;
    private CharacterNode currNode;

    public bool isHiragana { get; set; }

    public KanaLetter(){
        headNode = null;
        tailNode = headNode;
        hiraSprite = null;
        kataSprite = null;
        isHiragana = true;
    }
    public void setHiraSprite(UnityEngine.Sprite newSprite){
        this.hiraSprite = newSprite;
    }

    public void setKataSprite(UnityEngine.Sprite newSprite){
        this.kataSprite = newSprite;
    }

    public UnityEngine.Sprite getHiraSprite(){
        return this.hiraSprite;
    }

    public UnityEngine.Sprite getKataSprite(){
        return this.kataSprite;
    }
    /// <summary>
    /// Appends by walking from headNode to the last node instead of jumping to tailNode, so the
    /// cost grows with chain length. On an empty chain the first letter becomes both head and tail.
    /// </summary>
    public void AddToEnd(char kana){
        if (headNode == null) {
            headNode = new CharacterNode(kana);
            tailNode = headNode;
            headNode.next = null; //no nexts at this point
            return;
        }
        tempNode = new CharacterNode(kana);
        currNode = headNode;
        while (currNode.next != null) {
            currNode = currNode.next;
        }
        currNode.next = tempNode;
        tailNode = tempNode;
    }

    //chain call to sorted add
    public void AddSorted(char kana) {
        if (headNode == null) {
            headNode = new CharacterNode(kana);
            tailNode = headNode;
            return;
        }
        // Only a strictly smaller letter is prepended. An equal letter falls through and lands
        // after its match, so for a chain a->c, adding 'a' gives a->a->c.
        if(kana < headNode.letter) {
            AddToBeginning(kana);
            return;
        }
        headNode.AddSorted(kana);
        // A letter that went in after the tail is the new tail.
        if (tailNode.next != null) {
            tailNode = tailNode.next;
        }
    }
    /// <summary>
    /// Prepending to a non-empty chain leaves tailNode where it was.
    /// </summary>
    public void AddToBeginning(char kana) {
        if (headNode == null) {
            headNode = new CharacterNode(kana);
            tailNode = headNode;
            return;
        }
        CharacterNode tempNode = new CharacterNode(kana);
        tempNode.next = headNode;
        headNode = tempNode;
    }
    //returns word for pronounciation
    public string GetWord(){
        // Letters come out in chain order, so the chain k->a yields "ka". With no nodes the loop
        // body never runs.
        StringBuilder sb = new StringBuilder();
        currNode = headNode;
        while(currNode != null){
            sb.Append(currNode.letter);
            currNode = currNode.next;
        }
        return sb.ToString();
    }

    public void KanaPrint() {
        if (headNode != null) {
            headNode.Print();
        }
    }
}


public class CharacterNode {

    public char letter;
    public CharacterNode next;
    /// <summary>
    /// Set only by CharacterNode.AddToEnd, on the node that was last at the time, and it points at
    /// the node just appended.
    /// </summary>
    public CharacterNode tail;
    public CharacterNode(char kana) {
        this.letter = kana;
        this.next = null;
    }

    public void Print(){
        Debug.Log("|"+letter+"|->");
        if (next != null) {
            next.Print();
        }
        return;
    }

    /// <summary>
    /// Inserts before the first later node whose letter is greater, or at the end if there is none.
    /// For b-&gt;d, adding 'c' compares 'c' with 'd' and links b-&gt;c-&gt;d.
    /// </summary>
    public void AddSorted(char kana) {
        if(next == null) {
            next = new CharacterNode(kana);
            return;
        }
        //if next is smaller char order
        if(kana < next.letter) {
            CharacterNode tempNode = new CharacterNode(kana);
            tempNode.next = next;
            next = tempNode;
            return;
        }
        next.AddSorted(kana);
    }

    public void AddToEnd(char kana){
        if (next == null) {
            next = new CharacterNode(kana);
            tail = next;
            return;
        }
        next.AddToEnd(kana);
    }
}

/*
 * Builds a list of 104 KanaLetter entries, each spelling one kana in Latin letters and paired with
 * the hiragana and katakana sprites at the same index. The two sprite arrays are filled by
 * Resources.LoadAll in field initializers, which run before the constructor body, so every step of
 * the constructor can already index them. Each entry is made the same way: AddToBeginning puts the
 * first letter on an empty chain, AddToEnd appends the rest in call order, both sprites are set,
 * and the entry is added to jAlphabet. Because entries go in with sprite indices 0 through 103 in
 * sequence, jAlphabet[i] holds hiraSprites[i] and kataSprites[i].
 */
using System.Collections.Generic;
using UnityEngine;

public class InitializedAlphabet
{
    /// <summary>
    /// Resources.LoadAll returns every Sprite found under the named Resources folder path. The
    /// constructor reads indices up to 103, so each array needs at least 104 sprites, otherwise an
    /// IndexOutOfRangeException stops construction partway. Both loads run again for every new
    /// InitializedAlphabet, and as Unity asset loads they have to happen on the main thread.
    /// </summary>
    public UnityEngine.Sprite[] hiraSprites = Resources.LoadAll<Sprite>("hiragana");
    public UnityEngine.Sprite[] kataSprites = Resources.LoadAll<Sprite>("katakana");
    /// <summary>
    /// Filled only by the constructor. An entry's position in this list equals the sprite index it
    /// was given, so code holding a list index can read the matching sprites from either the entry
    /// or the arrays.
    /// </summary>
    public List<KanaLetter> jAlphabet;

    public InitializedAlphabet()
    {
        jAlphabet = new List<KanaLetter>();

        // The first five entries, indices 0 to 4, are the single vowels a, i, u, e and o. Each
        // chain has exactly one node, so headNode and tailNode are the same node and GetWord
        // returns that one letter.
        KanaLetter tempA = new KanaLetter();
        // AddToBeginning on an empty chain takes its headNode == null branch, which gives the same
        // result AddToEnd would give. Starting a chain with either call therefore makes no
        // difference anywhere in this constructor.
        tempA.AddToBeginning('a');
        tempA.setHiraSprite(hiraSprites[0]);
        tempA.setKataSprite(kataSprites[0]);
        jAlphabet.Add(tempA);

        KanaLetter tempB = new KanaLetter();
        tempB.AddToBeginning('i');
        tempB.setHiraSprite(hiraSprites[1]);
        tempB.setKataSprite(kataSprites[1]);
        jAlphabet.Add(tempB);

        KanaLetter tempC = new KanaLetter();
        tempC.AddToBeginning('u');
        tempC.setHiraSprite(hiraSprites[2]);
        tempC.setKataSprite(kataSprites[2]);
        jAlphabet.Add(tempC);

        KanaLetter tempG = new KanaLetter();
        tempG.AddToBeginning('e');
        tempG.setHiraSprite(hiraSprites[3]);
        tempG.setKataSprite(kataSprites[3]);
        jAlphabet.Add(tempG);

        KanaLetter tempM = new KanaLetter();
        tempM.AddToBeginning('o');
        tempM.setHiraSprite(hiraSprites[4]);
        tempM.setKataSprite(kataSprites[4]);
        jAlphabet.Add(tempM);

        // Indices 5 to 9 pair 'k' with each vowel in turn. For index 5, AddToEnd('a') finds that
        // 'k' has no next node, links 'a' after it and moves tailNode to 'a', so GetWord returns
        // "ka".
        KanaLetter tempO = new KanaLetter();
        tempO.AddToBeginning('k');
        // AddToEnd never sorts, so the chain keeps call order. Here 'a' ends up after 'k' even
        // though it is the smaller character.
        tempO.AddToEnd('a');
        tempO.setHiraSprite(hiraSprites[5]);
        tempO.setKataSprite(kataSprites[5]);
        jAlphabet.Add(tempO);

        KanaLetter tempP = new KanaLetter();
        tempP.AddToBeginning('k');
        tempP.AddToEnd('i');
        tempP.setHiraSprite(hiraSprites[6]);
        tempP.setKataSprite(kataSprites[6]);
        jAlphabet.Add(tempP);

        KanaLetter tempR = new KanaLetter();
        tempR.AddToBeginning('k');
        tempR.AddToEnd('u');
        tempR.setHiraSprite(hiraSprites[7]);
        tempR.setKataSprite(kataSprites[7]);
        jAlphabet.Add(tempR);

        KanaLetter tempV = new KanaLetter();
        tempV.AddToBeginning('k');
        tempV.AddToEnd('e');
        tempV.setHiraSprite(hiraSprites[8]);
        tempV.setKataSprite(kataSprites[8]);
        jAlphabet.Add(tempV);

        KanaLetter tempW = new KanaLetter();
        tempW.AddToBeginning('k');
        tempW.AddToEnd('o');
        tempW.setHiraSprite(hiraSprites[9]);
        tempW.setKataSprite(kataSprites[9]);
        jAlphabet.Add(tempW);

        // The 's' group covers indices 10 to 14. Indices 10, 12, 13 and 14 pair 's' with a, u, e
        // and o, while index 11 is spelled with three letters.
        KanaLetter tempX = new KanaLetter();
        tempX.AddToBeginning('s');
        tempX.AddToEnd('a');
        tempX.setHiraSprite(hiraSprites[10]);
        tempX.setKataSprite(kataSprites[10]);
        jAlphabet.Add(tempX);

        // Index 11 spells "shi". AddToEnd('h') links after 's', then AddToEnd('i') walks past 's'
        // to reach 'h' and links 'i', leaving the chain s->h->i with tailNode on 'i'.
        KanaLetter tempY = new KanaLetter();
        tempY.AddToBeginning('s');
        tempY.AddToEnd('h');
        tempY.AddToEnd('i');
        tempY.setHiraSprite(hiraSprites[11]);
        tempY.setKataSprite(kataSprites[11]);
        jAlphabet.Add(tempY);

        KanaLetter tempZ = new KanaLetter();
        tempZ.AddToBeginning('s');
        tempZ.AddToEnd('u');
        tempZ.setHiraSprite(hiraSprites[12]);
        tempZ.setKataSprite(kataSprites[12]);
        jAlphabet.Add(tempZ);

        KanaLetter tempAA = new KanaLetter();
        tempAA.AddToBeginning('s');
        tempAA.AddToEnd('e');
        tempAA.setHiraSprite(hiraSprites[13]);
        tempAA.setKataSprite(kataSprites[13]);
        jAlphabet.Add(tempAA);

        KanaLetter tempAB = new KanaLetter();
        tempAB.AddToBeginning('s');
        tempAB.AddToEnd('o');
        tempAB.setHiraSprite(hiraSprites[14]);
        tempAB.setKataSprite(kataSprites[14]);
        jAlphabet.Add(tempAB);

        // Index 15 is "ta". The next two entries break the 't' pattern with c->h->i and t->s->u,
        // and indices 18 and 19 return to it with "te" and "to".
        KanaLetter tempAC = new KanaLetter();
        tempAC.AddToBeginning('t');
        tempAC.AddToEnd('a');
        tempAC.setHiraSprite(hiraSprites[15]);
        tempAC.setKataSprite(kataSprites[15]);
        jAlphabet.Add(tempAC);

        // The three-letter chain c->h->i sits at index 16. Its first letter is not 't', but its
        // place in the list is set by the sprite index and not by alphabetical order.
        KanaLetter tempAD = new KanaLetter();
        tempAD.AddToBeginning('c');
        tempAD.AddToEnd('h');
        tempAD.AddToEnd('i');
        tempAD.setHiraSprite(hiraSprites[16]);
        tempAD.setKataSprite(kataSprites[16]);
        jAlphabet.Add(tempAD);

        // Index 17 is t->s->u. Since AddSorted is never called here, 's' stays after 't' exactly
        // as appended; sorted insertion would have put it first.
        KanaLetter tempAE = new KanaLetter();
        tempAE.AddToBeginning('t');
        tempAE.AddToEnd('s');
        tempAE.AddToEnd('u');
        tempAE.setHiraSprite(hiraSprites[17]);
        tempAE.setKataSprite(kataSprites[17]);
        jAlphabet.Add(tempAE);

        KanaLetter tempAF = new KanaLetter();
        tempAF.AddToBeginning('t');
        tempAF.AddToEnd('e');
        tempAF.setHiraSprite(hiraSprites[18]);
        tempAF.setKataSprite(kataSprites[18]);
        jAlphabet.Add(tempAF);

        KanaLetter tempAG = new KanaLetter();
        tempAG.AddToBeginning('t');
        tempAG.AddToEnd('o');
        tempAG.setHiraSprite(hiraSprites[19]);
        tempAG.setKataSprite(kataSprites[19]);
        jAlphabet.Add(tempAG);

        // Indices 20 to 24 pair 'n' with a, i, u, e and o. Each chain has two nodes, so GetWord
        // returns two-letter strings such as "na".
        KanaLetter tempAH = new KanaLetter();
        tempAH.AddToBeginning('n');
        tempAH.AddToEnd('a');
        tempAH.setHiraSprite(hiraSprites[20]);
        tempAH.setKataSprite(kataSprites[20]);
        jAlphabet.Add(tempAH);

        KanaLetter tempAI = new KanaLetter();
        tempAI.AddToBeginning('n');
        tempAI.AddToEnd('i');
        tempAI.setHiraSprite(hiraSprites[21]);
        tempAI.setKataSprite(kataSprites[21]);
        jAlphabet.Add(tempAI);

        KanaLetter tempAJ = new KanaLetter();
        tempAJ.AddToBeginning('n');
        tempAJ.AddToEnd('u');
        tempAJ.setHiraSprite(hiraSprites[22]);
        tempAJ.setKataSprite(kataSprites[22]);
        jAlphabet.Add(tempAJ);

        KanaLetter tempAK = new KanaLetter();
        tempAK.AddToBeginning('n');
        tempAK.AddToEnd('e');
        tempAK.setHiraSprite(hiraSprites[23]);
        tempAK.setKataSprite(kataSprites[23]);
        jAlphabet.Add(tempAK);

        KanaLetter tempAL = new KanaLetter();
        tempAL.AddToBeginning('n');
        tempAL.AddToEnd('o');
        tempAL.setHiraSprite(hiraSprites[24]);
        tempAL.setKataSprite(kataSprites[24]);
        jAlphabet.Add(tempAL);

        // The 'h' group fills indices 25, 26, 28 and 29 with a, i, e and o. Index 27 between them
        // starts with a different consonant.
        KanaLetter tempAM = new KanaLetter();
        tempAM.AddToBeginning('h');
        tempAM.AddToEnd('a');
        tempAM.setHiraSprite(hiraSprites[25]);
        tempAM.setKataSprite(kataSprites[25]);
        jAlphabet.Add(tempAM);

        KanaLetter tempAN = new KanaLetter();
        tempAN.AddToBeginning('h');
        tempAN.AddToEnd('i');
        tempAN.setHiraSprite(hiraSprites[26]);
        tempAN.setKataSprite(kataSprites[26]);
        jAlphabet.Add(tempAN);

        // Index 27 is "fu", placed inside the 'h' group. Any code that looks entries up by list
        // position has to use 27 for it, not a slot grouped with other 'f' entries, because there
        // are none.
        KanaLetter tempAO = new KanaLetter();
        tempAO.AddToBeginning('f');
        tempAO.AddToEnd('u');
        tempAO.setHiraSprite(hiraSprites[27]);
        tempAO.setKataSprite(kataSprites[27]);
        jAlphabet.Add(tempAO);

        KanaLetter tempAP = new KanaLetter();
        tempAP.AddToBeginning('h');
        tempAP.AddToEnd('e');
        tempAP.setHiraSprite(hiraSprites[28]);
        tempAP.setKataSprite(kataSprites[28]);
        jAlphabet.Add(tempAP);

        KanaLetter tempAQ = new KanaLetter();
        tempAQ.AddToBeginning('h');
        tempAQ.AddToEnd('o');
        tempAQ.setHiraSprite(hiraSprites[29]);
        tempAQ.setKataSprite(kataSprites[29]);
        jAlphabet.Add(tempAQ);

        // Indices 30 to 34 pair 'm' with all five vowels, so after this block the list holds 35
        // entries.
        KanaLetter tempAR = new KanaLetter();
        tempAR.AddToBeginning('m');
        tempAR.AddToEnd('a');
        tempAR.setHiraSprite(hiraSprites[30]);
        tempAR.setKataSprite(kataSprites[30]);
        jAlphabet.Add(tempAR);

        KanaLetter tempAS = new KanaLetter();
        tempAS.AddToBeginning('m');
        tempAS.AddToEnd('i');
        tempAS.setHiraSprite(hiraSprites[31]);
        tempAS.setKataSprite(kataSprites[31]);
        jAlphabet.Add(tempAS);

        KanaLetter tempAT = new KanaLetter();
        tempAT.AddToBeginning('m');
        tempAT.AddToEnd('u');
        tempAT.setHiraSprite(hiraSprites[32]);
        tempAT.setKataSprite(kataSprites[32]);
        jAlphabet.Add(tempAT);

        KanaLetter tempAU = new KanaLetter();
        tempAU.AddToBeginning('m');
        tempAU.AddToEnd('e');
        tempAU.setHiraSprite(hiraSprites[33]);
        tempAU.setKataSprite(kataSprites[33]);
        jAlphabet.Add(tempAU);

        KanaLetter tempAV = new KanaLetter();
        tempAV.AddToBeginning('m');
        tempAV.AddToEnd('o');
        tempAV.setHiraSprite(hiraSprites[34]);
        tempAV.setKataSprite(kataSprites[34]);
        jAlphabet.Add(tempAV);

        // The 'y' group has only three entries: "ya" at 35, "yu" at 36 and "yo" at 37. With no 'y'
        // plus i or e, the next group starts at 38 rather than 40.
        KanaLetter tempAW = new KanaLetter();
        tempAW.AddToBeginning('y');
        tempAW.AddToEnd('a');
        tempAW.setHiraSprite(hiraSprites[35]);
        tempAW.setKataSprite(kataSprites[35]);
        jAlphabet.Add(tempAW);

        KanaLetter tempAX = new KanaLetter();
        tempAX.AddToBeginning('y');
        tempAX.AddToEnd('u');
        tempAX.setHiraSprite(hiraSprites[36]);
        tempAX.setKataSprite(kataSprites[36]);
        jAlphabet.Add(tempAX);

        KanaLetter tempAY = new KanaLetter();
        tempAY.AddToBeginning('y');
        tempAY.AddToEnd('o');
        tempAY.setHiraSprite(hiraSprites[37]);
        tempAY.setKataSprite(kataSprites[37]);
        jAlphabet.Add(tempAY);

        // Indices 38 to 42 pair 'r' with a, i, u, e and o in the same vowel order as the earlier
        // five-entry groups.
        KanaLetter tempAZ = new KanaLetter();
        tempAZ.AddToBeginning('r');
        tempAZ.AddToEnd('a');
        tempAZ.setHiraSprite(hiraSprites[38]);
        tempAZ.setKataSprite(kataSprites[38]);
        jAlphabet.Add(tempAZ);

        KanaLetter tempBA = new KanaLetter();
        tempBA.AddToBeginning('r');
        tempBA.AddToEnd('i');
        tempBA.setHiraSprite(hiraSprites[39]);
        tempBA.setKataSprite(kataSprites[39]);
        jAlphabet.Add(tempBA);

        KanaLetter tempBB = new KanaLetter();
        tempBB.AddToBeginning('r');
        tempBB.AddToEnd('u');
        tempBB.setHiraSprite(hiraSprites[40]);
        tempBB.setKataSprite(kataSprites[40]);
        jAlphabet.Add(tempBB);

        KanaLetter tempBC = new KanaLetter();
        tempBC.AddToBeginning('r');
        tempBC.AddToEnd('e');
        tempBC.setHiraSprite(hiraSprites[41]);
        tempBC.setKataSprite(kataSprites[41]);
        jAlphabet.Add(tempBC);

        KanaLetter tempBD = new KanaLetter();
        tempBD.AddToBeginning('r');
        tempBD.AddToEnd('o');
        tempBD.setHiraSprite(hiraSprites[42]);
        tempBD.setKataSprite(kataSprites[42]);
        jAlphabet.Add(tempBD);

        // Only two 'w' entries exist: "wa" at 43 and "wo" at 44.
        KanaLetter tempBE = new KanaLetter();
        tempBE.AddToBeginning('w');
        tempBE.AddToEnd('a');
        tempBE.setHiraSprite(hiraSprites[43]);
        tempBE.setKataSprite(kataSprites[43]);
        jAlphabet.Add(tempBE);

        KanaLetter tempBF = new KanaLetter();
        tempBF.AddToBeginning('w');
        tempBF.AddToEnd('o');
        tempBF.setHiraSprite(hiraSprites[44]);
        tempBF.setKataSprite(kataSprites[44]);
        jAlphabet.Add(tempBF);

        // Index 45 is a chain with the single node 'n' and no AddToEnd call. Apart from the five
        // vowels it is the only one-letter entry, so GetWord returns "n" for it.
        KanaLetter tempBG = new KanaLetter();
        tempBG.AddToBeginning('n');
        tempBG.setHiraSprite(hiraSprites[45]);
        tempBG.setKataSprite(kataSprites[45]);
        jAlphabet.Add(tempBG);

        // Indices 46 to 50 pair 'g' with the five vowels, beginning the two-letter groups that
        // follow the single 'n'.
        KanaLetter tempBH = new KanaLetter();
        tempBH.AddToBeginning('g');
        tempBH.AddToEnd('a');
        tempBH.setHiraSprite(hiraSprites[46]);
        tempBH.setKataSprite(kataSprites[46]);
        jAlphabet.Add(tempBH);

        KanaLetter tempBI = new KanaLetter();
        tempBI.AddToBeginning('g');
        tempBI.AddToEnd('i');
        tempBI.setHiraSprite(hiraSprites[47]);
        tempBI.setKataSprite(kataSprites[47]);
        jAlphabet.Add(tempBI);

        KanaLetter tempBJ = new KanaLetter();
        tempBJ.AddToBeginning('g');
        tempBJ.AddToEnd('u');
        tempBJ.setHiraSprite(hiraSprites[48]);
        tempBJ.setKataSprite(kataSprites[48]);
        jAlphabet.Add(tempBJ);

        KanaLetter tempBK = new KanaLetter();
        tempBK.AddToBeginning('g');
        tempBK.AddToEnd('e');
        tempBK.setHiraSprite(hiraSprites[49]);
        tempBK.setKataSprite(kataSprites[49]);
        jAlphabet.Add(tempBK);

        KanaLetter tempBL = new KanaLetter();
        tempBL.AddToBeginning('g');
        tempBL.AddToEnd('o');
        tempBL.setHiraSprite(hiraSprites[50]);
        tempBL.setKataSprite(kataSprites[50]);
        jAlphabet.Add(tempBL);

        // The 'z' group uses indices 51, 53, 54 and 55 with a, u, e and o. Index 52 between them
        // is spelled with a different first letter.
        KanaLetter tempBM = new KanaLetter();
        tempBM.AddToBeginning('z');
        tempBM.AddToEnd('a');
        tempBM.setHiraSprite(hiraSprites[51]);
        tempBM.setKataSprite(kataSprites[51]);
        jAlphabet.Add(tempBM);

        // Index 52 spells "ji" with j->i. Together with indices 95 to 97 it is one of four entries
        // whose chain starts with 'j'.
        KanaLetter tempBN = new KanaLetter();
        tempBN.AddToBeginning('j');
        tempBN.AddToEnd('i');
        tempBN.setHiraSprite(hiraSprites[52]);
        tempBN.setKataSprite(kataSprites[52]);
        jAlphabet.Add(tempBN);

        KanaLetter tempBO = new KanaLetter();
        tempBO.AddToBeginning('z');
        tempBO.AddToEnd('u');
        tempBO.setHiraSprite(hiraSprites[53]);
        tempBO.setKataSprite(kataSprites[53]);
        jAlphabet.Add(tempBO);

        KanaLetter tempBP = new KanaLetter();
        tempBP.AddToBeginning('z');
        tempBP.AddToEnd('e');
        tempBP.setHiraSprite(hiraSprites[54]);
        tempBP.setKataSprite(kataSprites[54]);
        jAlphabet.Add(tempBP);

        KanaLetter tempBQ = new KanaLetter();
        tempBQ.AddToBeginning('z');
        tempBQ.AddToEnd('o');
        tempBQ.setHiraSprite(hiraSprites[55]);
        tempBQ.setKataSprite(kataSprites[55]);
        jAlphabet.Add(tempBQ);

        // Indices 56 to 60 pair 'd' with a, i, u, e and o, so "di" at 57 and "du" at 58 are
        // distinct from "ji" at 52 and "zu" at 53.
        KanaLetter tempBR = new KanaLetter();
        tempBR.AddToBeginning('d');
        tempBR.AddToEnd('a');
        tempBR.setHiraSprite(hiraSprites[56]);
        tempBR.setKataSprite(kataSprites[56]);
        jAlphabet.Add(tempBR);

        KanaLetter tempBS = new KanaLetter();
        tempBS.AddToBeginning('d');
        tempBS.AddToEnd('i');
        tempBS.setHiraSprite(hiraSprites[57]);
        tempBS.setKataSprite(kataSprites[57]);
        jAlphabet.Add(tempBS);

        KanaLetter tempBT = new KanaLetter();
        tempBT.AddToBeginning('d');
        tempBT.AddToEnd('u');
        tempBT.setHiraSprite(hiraSprites[58]);
        tempBT.setKataSprite(kataSprites[58]);
        jAlphabet.Add(tempBT);

        KanaLetter tempBU = new KanaLetter();
        tempBU.AddToBeginning('d');
        tempBU.AddToEnd('e');
        tempBU.setHiraSprite(hiraSprites[59]);
        tempBU.setKataSprite(kataSprites[59]);
        jAlphabet.Add(tempBU);

        KanaLetter tempBV = new KanaLetter();
        tempBV.AddToBeginning('d');
        tempBV.AddToEnd('o');
        tempBV.setHiraSprite(hiraSprites[60]);
        tempBV.setKataSprite(kataSprites[60]);
        jAlphabet.Add(tempBV);

        // Indices 61 to 65 pair 'b' with the five vowels.
        KanaLetter tempBW = new KanaLetter();
        tempBW.AddToBeginning('b');
        tempBW.AddToEnd('a');
        tempBW.setHiraSprite(hiraSprites[61]);
        tempBW.setKataSprite(kataSprites[61]);
        jAlphabet.Add(tempBW);

        KanaLetter tempBX = new KanaLetter();
        tempBX.AddToBeginning('b');
        tempBX.AddToEnd('i');
        tempBX.setHiraSprite(hiraSprites[62]);
        tempBX.setKataSprite(kataSprites[62]);
        jAlphabet.Add(tempBX);

        KanaLetter tempBY = new KanaLetter();
        tempBY.AddToBeginning('b');
        tempBY.AddToEnd('u');
        tempBY.setHiraSprite(hiraSprites[63]);
        tempBY.setKataSprite(kataSprites[63]);
        jAlphabet.Add(tempBY);

        KanaLetter tempBZ = new KanaLetter();
        tempBZ.AddToBeginning('b');
        tempBZ.AddToEnd('e');
        tempBZ.setHiraSprite(hiraSprites[64]);
        tempBZ.setKataSprite(kataSprites[64]);
        jAlphabet.Add(tempBZ);

        KanaLetter tempCA = new KanaLetter();
        tempCA.AddToBeginning('b');
        tempCA.AddToEnd('o');
        tempCA.setHiraSprite(hiraSprites[65]);
        tempCA.setKataSprite(kataSprites[65]);
        jAlphabet.Add(tempCA);

        // Indices 66 to 70 pair 'p' with the five vowels. Index 70, "po", is the last two-letter
        // entry before the three-letter groups.
        KanaLetter tempCB = new KanaLetter();
        tempCB.AddToBeginning('p');
        tempCB.AddToEnd('a');
        tempCB.setHiraSprite(hiraSprites[66]);
        tempCB.setKataSprite(kataSprites[66]);
        jAlphabet.Add(tempCB);

        KanaLetter tempCC = new KanaLetter();
        tempCC.AddToBeginning('p');
        tempCC.AddToEnd('i');
        tempCC.setHiraSprite(hiraSprites[67]);
        tempCC.setKataSprite(kataSprites[67]);
        jAlphabet.Add(tempCC);

        KanaLetter tempCD = new KanaLetter();
        tempCD.AddToBeginning('p');
        tempCD.AddToEnd('u');
        tempCD.setHiraSprite(hiraSprites[68]);
        tempCD.setKataSprite(kataSprites[68]);
        jAlphabet.Add(tempCD);

        KanaLetter tempCE = new KanaLetter();
        tempCE.AddToBeginning('p');
        tempCE.AddToEnd('e');
        tempCE.setHiraSprite(hiraSprites[69]);
        tempCE.setKataSprite(kataSprites[69]);
        jAlphabet.Add(tempCE);

        KanaLetter tempCF = new KanaLetter();
        tempCF.AddToBeginning('p');
        tempCF.AddToEnd('o');
        tempCF.setHiraSprite(hiraSprites[70]);
        tempCF.setKataSprite(kataSprites[70]);
        jAlphabet.Add(tempCF);

        // From index 71, most groups are a consonant, then 'y', then a, u or o. "kya" is 71, "kyu"
        // 72 and "kyo" 73. The second AddToEnd walks two nodes before linking, the same as for
        // index 11.
        KanaLetter tempCG = new KanaLetter();
        tempCG.AddToBeginning('k');
        // Appending 'y' moves tailNode to the 'y' node. The next AddToEnd moves it again to the
        // vowel, so tailNode always ends on the last letter.
        tempCG.AddToEnd('y');
        tempCG.AddToEnd('a');
        tempCG.setHiraSprite(hiraSprites[71]);
        tempCG.setKataSprite(kataSprites[71]);
        jAlphabet.Add(tempCG);

        KanaLetter tempCH = new KanaLetter();
        tempCH.AddToBeginning('k');
        tempCH.AddToEnd('y');
        tempCH.AddToEnd('u');
        tempCH.setHiraSprite(hiraSprites[72]);
        tempCH.setKataSprite(kataSprites[72]);
        jAlphabet.Add(tempCH);

        KanaLetter tempCI = new KanaLetter();
        tempCI.AddToBeginning('k');
        tempCI.AddToEnd('y');
        tempCI.AddToEnd('o');
        tempCI.setHiraSprite(hiraSprites[73]);
        tempCI.setKataSprite(kataSprites[73]);
        jAlphabet.Add(tempCI);

        // Indices 74 to 76 are "sha", "shu" and "sho". They have three letters but no 'y', and
        // they share the s->h start with index 11.
        KanaLetter tempCJ = new KanaLetter();
        tempCJ.AddToBeginning('s');
        tempCJ.AddToEnd('h');
        tempCJ.AddToEnd('a');
        tempCJ.setHiraSprite(hiraSprites[74]);
        tempCJ.setKataSprite(kataSprites[74]);
        jAlphabet.Add(tempCJ);

        KanaLetter tempCK = new KanaLetter();
        tempCK.AddToBeginning('s');
        tempCK.AddToEnd('h');
        tempCK.AddToEnd('u');
        tempCK.setHiraSprite(hiraSprites[75]);
        tempCK.setKataSprite(kataSprites[75]);
        jAlphabet.Add(tempCK);

        KanaLetter tempCL = new KanaLetter();
        tempCL.AddToBeginning('s');
        tempCL.AddToEnd('h');
        tempCL.AddToEnd('o');
        tempCL.setHiraSprite(hiraSprites[76]);
        tempCL.setKataSprite(kataSprites[76]);
        jAlphabet.Add(tempCL);

        // Indices 77 to 79 are "cha", "chu" and "cho", sharing the c->h start with index 16.
        KanaLetter tempCM = new KanaLetter();
        tempCM.AddToBeginning('c');
        tempCM.AddToEnd('h');
        tempCM.AddToEnd('a');
        tempCM.setHiraSprite(hiraSprites[77]);
        tempCM.setKataSprite(kataSprites[77]);
        jAlphabet.Add(tempCM);

        KanaLetter tempCN = new KanaLetter();
        tempCN.AddToBeginning('c');
        tempCN.AddToEnd('h');
        tempCN.AddToEnd('u');
        tempCN.setHiraSprite(hiraSprites[78]);
        tempCN.setKataSprite(kataSprites[78]);
        jAlphabet.Add(tempCN);

        KanaLetter tempCO = new KanaLetter();
        tempCO.AddToBeginning('c');
        tempCO.AddToEnd('h');
        tempCO.AddToEnd('o');
        tempCO.setHiraSprite(hiraSprites[79]);
        tempCO.setKataSprite(kataSprites[79]);
        jAlphabet.Add(tempCO);

        // Indices 80 to 82 are n->y followed by a, u or o. The 'y' keeps them apart from the
        // two-letter 'n' entries at 21 to 24, for example "nya" versus "na".
        KanaLetter tempCP = new KanaLetter();
        tempCP.AddToBeginning('n');
        tempCP.AddToEnd('y');
        tempCP.AddToEnd('a');
        tempCP.setHiraSprite(hiraSprites[80]);
        tempCP.setKataSprite(kataSprites[80]);
        jAlphabet.Add(tempCP);

        KanaLetter tempCQ = new KanaLetter();
        tempCQ.AddToBeginning('n');
        tempCQ.AddToEnd('y');
        tempCQ.AddToEnd('u');
        tempCQ.setHiraSprite(hiraSprites[81]);
        tempCQ.setKataSprite(kataSprites[81]);
        jAlphabet.Add(tempCQ);

        KanaLetter tempCR = new KanaLetter();
        tempCR.AddToBeginning('n');
        tempCR.AddToEnd('y');
        tempCR.AddToEnd('o');
        tempCR.setHiraSprite(hiraSprites[82]);
        tempCR.setKataSprite(kataSprites[82]);
        jAlphabet.Add(tempCR);

        // Indices 83 to 85 are h->y followed by a, u or o.
        KanaLetter tempCS = new KanaLetter();
        tempCS.AddToBeginning('h');
        tempCS.AddToEnd('y');
        tempCS.AddToEnd('a');
        tempCS.setHiraSprite(hiraSprites[83]);
        tempCS.setKataSprite(kataSprites[83]);
        jAlphabet.Add(tempCS);

        KanaLetter tempCT = new KanaLetter();
        tempCT.AddToBeginning('h');
        tempCT.AddToEnd('y');
        tempCT.AddToEnd('u');
        tempCT.setHiraSprite(hiraSprites[84]);
        tempCT.setKataSprite(kataSprites[84]);
        jAlphabet.Add(tempCT);

        KanaLetter tempCU = new KanaLetter();
        tempCU.AddToBeginning('h');
        tempCU.AddToEnd('y');
        tempCU.AddToEnd('o');
        tempCU.setHiraSprite(hiraSprites[85]);
        tempCU.setKataSprite(kataSprites[85]);
        jAlphabet.Add(tempCU);

        // Indices 86 to 88 are m->y followed by a, u or o.
        KanaLetter tempCV = new KanaLetter();
        tempCV.AddToBeginning('m');
        tempCV.AddToEnd('y');
        tempCV.AddToEnd('a');
        tempCV.setHiraSprite(hiraSprites[86]);
        tempCV.setKataSprite(kataSprites[86]);
        jAlphabet.Add(tempCV);

        KanaLetter tempCW = new KanaLetter();
        tempCW.AddToBeginning('m');
        tempCW.AddToEnd('y');
        tempCW.AddToEnd('u');
        tempCW.setHiraSprite(hiraSprites[87]);
        tempCW.setKataSprite(kataSprites[87]);
        jAlphabet.Add(tempCW);

        KanaLetter tempCX = new KanaLetter();
        tempCX.AddToBeginning('m');
        tempCX.AddToEnd('y');
        tempCX.AddToEnd('o');
        tempCX.setHiraSprite(hiraSprites[88]);
        tempCX.setKataSprite(kataSprites[88]);
        jAlphabet.Add(tempCX);

        // Indices 89 to 91 are r->y followed by a, u or o.
        KanaLetter tempCY = new KanaLetter();
        tempCY.AddToBeginning('r');
        tempCY.AddToEnd('y');
        tempCY.AddToEnd('a');
        tempCY.setHiraSprite(hiraSprites[89]);
        tempCY.setKataSprite(kataSprites[89]);
        jAlphabet.Add(tempCY);

        KanaLetter tempCZ = new KanaLetter();
        tempCZ.AddToBeginning('r');
        tempCZ.AddToEnd('y');
        tempCZ.AddToEnd('u');
        tempCZ.setHiraSprite(hiraSprites[90]);
        tempCZ.setKataSprite(kataSprites[90]);
        jAlphabet.Add(tempCZ);

        KanaLetter tempDA = new KanaLetter();
        tempDA.AddToBeginning('r');
        tempDA.AddToEnd('y');
        tempDA.AddToEnd('o');
        tempDA.setHiraSprite(hiraSprites[91]);
        tempDA.setKataSprite(kataSprites[91]);
        jAlphabet.Add(tempDA);

        // Indices 92 to 94 are g->y followed by a, u or o.
        KanaLetter tempDB = new KanaLetter();
        tempDB.AddToBeginning('g');
        tempDB.AddToEnd('y');
        tempDB.AddToEnd('a');
        tempDB.setHiraSprite(hiraSprites[92]);
        tempDB.setKataSprite(kataSprites[92]);
        jAlphabet.Add(tempDB);

        KanaLetter tempDC = new KanaLetter();
        tempDC.AddToBeginning('g');
        tempDC.AddToEnd('y');
        tempDC.AddToEnd('u');
        tempDC.setHiraSprite(hiraSprites[93]);
        tempDC.setKataSprite(kataSprites[93]);
        jAlphabet.Add(tempDC);

        KanaLetter tempDD = new KanaLetter();
        tempDD.AddToBeginning('g');
        tempDD.AddToEnd('y');
        tempDD.AddToEnd('o');
        tempDD.setHiraSprite(hiraSprites[94]);
        tempDD.setKataSprite(kataSprites[94]);
        jAlphabet.Add(tempDD);

        // Indices 95 to 97 are two-letter chains, 'j' with a, u and o, even though they sit among
        // the three-letter groups. Only the count of AddToEnd calls decides an entry's length.
        KanaLetter tempDE = new KanaLetter();
        tempDE.AddToBeginning('j');
        tempDE.AddToEnd('a');
        tempDE.setHiraSprite(hiraSprites[95]);
        tempDE.setKataSprite(kataSprites[95]);
        jAlphabet.Add(tempDE);

        KanaLetter tempDF = new KanaLetter();
        tempDF.AddToBeginning('j');
        tempDF.AddToEnd('u');
        tempDF.setHiraSprite(hiraSprites[96]);
        tempDF.setKataSprite(kataSprites[96]);
        jAlphabet.Add(tempDF);

        KanaLetter tempDG = new KanaLetter();
        tempDG.AddToBeginning('j');
        tempDG.AddToEnd('o');
        tempDG.setHiraSprite(hiraSprites[97]);
        tempDG.setKataSprite(kataSprites[97]);
        jAlphabet.Add(tempDG);

        // Indices 98 to 100 are b->y followed by a, u or o. Index 100 is the first three-digit
        // sprite index.
        KanaLetter tempDH = new KanaLetter();
        tempDH.AddToBeginning('b');
        tempDH.AddToEnd('y');
        tempDH.AddToEnd('a');
        tempDH.setHiraSprite(hiraSprites[98]);
        tempDH.setKataSprite(kataSprites[98]);
        jAlphabet.Add(tempDH);

        KanaLetter tempDI = new KanaLetter();
        tempDI.AddToBeginning('b');
        tempDI.AddToEnd('y');
        tempDI.AddToEnd('u');
        tempDI.setHiraSprite(hiraSprites[99]);
        tempDI.setKataSprite(kataSprites[99]);
        jAlphabet.Add(tempDI);

        KanaLetter tempDJ = new KanaLetter();
        tempDJ.AddToBeginning('b');
        tempDJ.AddToEnd('y');
        tempDJ.AddToEnd('o');
        tempDJ.setHiraSprite(hiraSprites[100]);
        tempDJ.setKataSprite(kataSprites[100]);
        jAlphabet.Add(tempDJ);

        // Indices 101 to 103 are p->y followed by a, u or o, the last group.
        KanaLetter tempDK = new KanaLetter();
        tempDK.AddToBeginning('p');
        tempDK.AddToEnd('y');
        tempDK.AddToEnd('a');
        tempDK.setHiraSprite(hiraSprites[101]);
        tempDK.setKataSprite(kataSprites[101]);
        jAlphabet.Add(tempDK);

        KanaLetter tempDL = new KanaLetter();
        tempDL.AddToBeginning('p');
        tempDL.AddToEnd('y');
        tempDL.AddToEnd('u');
        tempDL.setHiraSprite(hiraSprites[102]);
        tempDL.setKataSprite(kataSprites[102]);
        jAlphabet.Add(tempDL);

        // Index 103, "pyo", is the final entry. It is the highest index either sprite array is
        // read at, and after it jAlphabet.Count is 104.
        KanaLetter tempDM = new KanaLetter();
        tempDM.AddToBeginning('p');
        tempDM.AddToEnd('y');
        tempDM.AddToEnd('o');
        tempDM.setHiraSprite(hiraSprites[103]);
        tempDM.setKataSprite(kataSprites[103]);
        jAlphabet.Add(tempDM);
    }

}

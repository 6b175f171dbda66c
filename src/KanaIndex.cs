/// <summary>
/// Index of a kana in InitializedAlphabet.jAlphabet, for the kana the vocabulary spells with.
/// </summary>
public enum KanaIndex {
    A = 0,
    I = 1,
    O = 4,
    KA = 5,
    KI = 6,
    KU = 7,
    SA = 10,
    SHI = 11,
    NI = 21,
    HA = 25,
    MI = 31,
    MU = 32,
    RA = 38,
    RI = 39,
    RE = 41,
    RO = 42,
    N = 45,
    GI = 47,
    JI = 52,
    ZU = 53,
    DO = 60,
    BU = 63,
    PI = 67,
    CHA = 77
}

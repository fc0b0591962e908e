/*
 * Twenty-two values numbered from 0: Common, Start, then Stage1 to Stage20, so StageN has the
 * value N + 1.
 */
namespace evlera
{
    public enum AudioStageEnums
    {
        Common,
        Start,
        Stage1,
        Stage2,
        Stage3,
        Stage4,
        Stage5,
        Stage6,
        Stage7,
        Stage8,
        Stage9,
        Stage10,
        Stage11,
        Stage12,
        Stage13,
        Stage14,
        Stage15,
        Stage16,
        Stage17,
        Stage18,
        Stage19,
        Stage20
    }
}

/*
 * Serializable containers recording, for each stage ID, how far that stage's hints have been
 * opened.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class HintOpenStatusList
{
    public List<HintOpenStatus> hintOpenStatusList = new List<HintOpenStatus>();
}

[System.Serializable]
public class HintOpenStatus
{
    public int stageId; //ステージのID
    public int stageOpenIndex; //ヒントの開放段階
}
